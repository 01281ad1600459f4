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

        /// <summary>
        /// A slot's kind takes a unit of the kind: the same kind, or a hero kind for Hero.
        /// </summary>
        public static bool Is(this UnitType self, UnitType other)
        {
            return self == other || (self == UnitType.Hero && (other == UnitType.Guard || other == UnitType.Charger));
        }

        /// <summary>
        /// Guards and chargers are the heroes (as UnitConfig.IsHero), and the Hero kind itself.
        /// </summary>
        public static bool IsHero(this UnitType type)
        {
            return type == UnitType.Hero || type == UnitType.Guard || type == UnitType.Charger;
        }
    }
}
