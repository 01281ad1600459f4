namespace ETHotfix
{
    /// <summary>
    /// Partial: other areas add the abyss's daily and weekly steps in their own files.
    /// </summary>
    public static partial class AbyssInfoExtension
    {
        public static void UpdateMonth(this AbyssInfo self)
        {
        }
    }
}
