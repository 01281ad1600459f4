namespace ETHotfix
{
    /// <summary>
    /// The daily boss of the Game role; the start adds it to Game.Scene.
    /// </summary>
    public class DailyBossComponent : SingleComponent<DailyBossComponent>
    {
    }

    public static class DailyBossComponentSystem
    {
        /// <summary>
        /// Run on the role's new day.
        /// </summary>
        public static void Sync(this DailyBossComponent self, Role role)
        {
        }
    }
}
