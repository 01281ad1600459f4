using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameArea (Region) role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class AreaThemeComponent : SingleComponent<AreaThemeComponent>
    {
    }

    public static partial class AreaThemeComponentSystem
    {
        public static void Ready(this AreaThemeComponent self)
        {
            Log.Info("AreaThemeComponent Ready");
        }
    }
}
