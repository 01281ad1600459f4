namespace ETModel
{
    /// <summary>
    /// The role's records the theme plays read (made by CreateThemeInfos in the constructor).
    /// </summary>
    public partial class Role
    {
        public GodFallInfo GodFallInfo { get; private set; }

        public CampWarInfo CampWarInfo { get; private set; }

        public PowerChipInfo PowerChip { get; private set; }

        private void CreateThemeInfos()
        {
            GodFallInfo = new GodFallInfo(this);
            CampWarInfo = new CampWarInfo(this);
            PowerChip = new PowerChipInfo(this);
        }
    }
}
