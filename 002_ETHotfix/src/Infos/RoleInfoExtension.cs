namespace ETHotfix
{
    /// <summary>
    /// The role's steps of other plays that its rules call (no model of these is there).
    /// </summary>
    public static class RoleInfoExtension
    {
        /// <summary>
        /// Run on the role's new day for the destiny arena.
        /// </summary>
        public static void OnUpdateDailyDestinyArena(this Role self)
        {
        }

        /// <summary>
        /// The legion activity an item 1032 gives.
        /// </summary>
        public static void AddLegionActive(this Role self, int amount, string logFrom)
        {
        }
    }
}
