namespace ETHotfix
{
    /// <summary>
    /// The secret map's hook when the role's battle level changes (PlayerProfileSystem).
    /// </summary>
    public static class SecretMapUnlockExtension
    {
        /// <summary>
        /// The first commit holds no rule that opens a secret map chapter by battle level (no
        /// table names one), so UnlockChapter stays as it is.
        /// </summary>
        public static void TryUnlockMap(this SecretMapInfo self)
        {
        }
    }
}
