using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. It keeps what the zone last
    /// told each role of the destiny arena cup's vote (17210), by role guid.
    /// </summary>
    public partial class DestinyArenaCupMatchComponent : SingleComponent<DestinyArenaCupMatchComponent>
    {
        public readonly DData Votes = new DData();
    }

    /// <summary>
    /// The game side of the destiny arena cup. The first commit holds only the handler of 17210
    /// (命运对决 下次投票开始时间): the role's entry takes the zone's arguments.
    /// </summary>
    public static partial class DestinyArenaCupMatchSystem
    {
        public static async ETTask<DData> CMD_CS2G_ZONEDESTINYARENACUP_VOTE(this DestinyArenaCupMatchComponent self, Role role, string me, DData args)
        {
            self.Votes.Set(me, args);
            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }
    }
}
