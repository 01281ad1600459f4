using ETModel;

namespace ETHotfix
{
    public partial class LegionWarComponent
    {
        /// <summary>
        /// The zone legion war's match as the zone last sent it (7301).
        /// </summary>
        public DData ZoneMatch;
    }

    /// <summary>
    /// The zone part of the game side's legion war. The first commit holds only the handler of
    /// 7301 (CMD_CS2G_ZONE_LEGIONWAR_MATCH): the game server keeps the match the zone sends.
    /// </summary>
    public static partial class LegionWarComponentSystem
    {
        public static async ETTask<DData> CMD_CS2G_ZONE_LEGIONWAR_MATCH(this LegionWarComponent self, DData args)
        {
            self.ZoneMatch = args;
            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }
    }
}
