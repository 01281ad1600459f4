namespace ETHotfix
{
    /// <summary>
    /// The level's names, which LevelHelper reads (columns Name and LoadName).
    /// </summary>
    public partial class LevelConfig
    {
        public string Name => DB?.QueryString("Name") ?? string.Empty;

        public string LoadName => DB?.QueryString("LoadName") ?? string.Empty;
    }
}
