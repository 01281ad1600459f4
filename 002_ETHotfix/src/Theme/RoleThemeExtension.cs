namespace ETHotfix
{
    /// <summary>
    /// Role members the profile's chapter and level changes call.
    /// </summary>
    public static class RoleThemeExtension
    {
        /// <summary>
        /// Settles the exploration under the role's current chapter and level (PlayerProfileSystem
        /// calls it before and after they change). The first commit keeps no unsettled exploration
        /// output (ExploreInfo holds only the chapter and level explored), so there is nothing to
        /// settle yet.
        /// </summary>
        public static void ExploreBalance(this Role self)
        {
        }
    }
}
