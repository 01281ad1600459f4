namespace ETModel
{
    public partial class PlayerProfile
    {
        /// <summary>
        /// The relic the role's relic draw aims at (0: none chosen; RelicConfig then takes the one
        /// with the lowest guard value).
        /// </summary>
        public int RelicDrawItem { get => GetInt("rdi"); set => SetInt("rdi", value); }
    }
}
