using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The Game role's world (GameWorld.I): the start adds it to Game.Scene, App_Init loads it
    /// first and App_Unload saves it last.
    /// </summary>
    public partial class GameWorldComponent : SingleComponent<GameWorldComponent>
    {
        public World World;
    }

    public static partial class GameWorldSystem
    {
        /// <summary>
        /// Loads this game server's world from the common store. A world without an open time
        /// (a server's first start) opens on the day it starts.
        /// </summary>
        public static async ETTask Init(this GameWorldComponent self)
        {
            World world = new World(World.DOMAIN_PREFIX + App.DistId);
            world.Restore(await world.LoadAsync());
            if (world.Game.OpenTime == 0)
            {
                world.Game.OpenTime = DateMgr.Game.GetDayStartTime();
                await world.FlushAsync();
            }
            self.World = world;
            GameWorld.I = world;
            Log.Info($"GameWorldComponent Init {world.DomainKey} open {DateMgr.Game.GetTimeDesc(world.Game.OpenTime, "yyyy-MM-dd")} day {App.GetOpenDays()}");
        }

        public static async ETTask Unload(this GameWorldComponent self)
        {
            if (self.World != null)
                await self.World.FlushAsync();
            Log.Info("GameWorldComponent Unload");
        }
    }
}
