using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. It holds the zone's
    /// world domain, loaded first at Init and saved last at Unload.
    /// </summary>
    public partial class ZoneWorldComponent : SingleComponent<ZoneWorldComponent>
    {
        public ZoneWorld World;
    }

    public static partial class ZoneWorldSystem
    {
        public static async ETTask Init(this ZoneWorldComponent self)
        {
            ZoneWorld world = new ZoneWorld("zone" + App.AppId);
            world.Restore(await world.LoadAsync());
            self.World = world;
            Log.Info($"ZoneWorldComponent Init: {world.DomainKey}");
        }

        /// <summary>
        /// A game server's open time: the zone's first open time is the earliest of its game
        /// servers', its last open time the latest.
        /// </summary>
        public static async ETTask SyncOpenTime(this ZoneWorldComponent self, int dist, long time)
        {
            ZoneWorldProfile profile = self.World.Profile;
            if (time <= 0)
                return;
            if (profile.ZoneFirstTime == 0 || time < profile.ZoneFirstTime)
                profile.ZoneFirstTime = time;
            if (time > profile.ZoneLastTime)
                profile.ZoneLastTime = time;
            await self.World.FlushAsync();
            Log.Info($"dist {dist} opens at {DateMgr.Game.GetTimeDesc(time, "yyyy-MM-dd HH:mm:ss")}: zone open days {profile.ZoneFirstDays}, last {profile.ZoneLastDays}");
        }

        public static async ETTask Unload(this ZoneWorldComponent self)
        {
            if (self.World != null)
                await self.World.FlushAsync();
            Log.Info("ZoneWorldComponent Unload");
        }
    }
}
