using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The data platform's reports of the Game role; the start adds it to Game.Scene.
    /// </summary>
    public class DataPlatformComponent : SingleComponent<DataPlatformComponent>
    {
    }

    /// <summary>
    /// DA's part that App_Unload calls (the Log* parts are in DA.cs and others' DA.*.cs).
    /// </summary>
    public static partial class DA
    {
        public static async ETTask Unload(DataPlatformComponent self)
        {
            Log.Info("DataPlatformComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
