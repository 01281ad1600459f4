namespace ETHotfix
{
    public static class UnitTypeExtension
    {
        /// <summary>
        /// The castle's parts: turret, armor and the plain part.
        /// </summary>
        public static bool IsPart(this UnitType type)
        {
            return type == UnitType.Turret || type == UnitType.Armor || type == UnitType.Part;
        }

        public static bool IsHero(this UnitType type)
        {
            return type == UnitType.Hero;
        }
    }
}
