using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. It holds the legion
    /// cup's records (loaded at Init and kept: the cup is never unloaded) and the season's timer
    /// (made at Ready).
    /// </summary>
    public class ZoneLegionCupComponent : SingleComponent<ZoneLegionCupComponent>
    {
        public ZoneLegionCup Data;

        public ChainTimer Timer;
    }

    [ObjectSystem]
    public class ZoneLegionCupComponentAwakeSystem : AwakeSystem<ZoneLegionCupComponent>
    {
        public override void Awake(ZoneLegionCupComponent self)
        {
            self.Awake();
        }
    }
}
