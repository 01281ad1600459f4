using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Hive data reports of the Game role; the start adds it to Game.Scene.
    /// </summary>
    public class HiveDataComponent : SingleComponent<HiveDataComponent>
    {
    }

    public static partial class HA
    {
        public static async ETTask Unload(HiveDataComponent self)
        {
            Log.Info("HiveDataComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
