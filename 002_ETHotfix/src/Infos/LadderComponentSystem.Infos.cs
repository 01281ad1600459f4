namespace ETHotfix
{
    public static partial class LadderComponentSystem
    {
        /// <summary>
        /// The role's pvp power changed (Figure.PvpPower holds it).
        /// </summary>
        public static void UpdatePower(this LadderComponent self, Role role, long power)
        {
        }
    }
}
