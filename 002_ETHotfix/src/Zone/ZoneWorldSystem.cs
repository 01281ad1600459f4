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

        public static async ETTask Unload(this ZoneWorldComponent self)
        {
            if (self.World != null)
                await self.World.FlushAsync();
            Log.Info("ZoneWorldComponent Unload");
        }
    }
}
