namespace ETHotfix
{
    public static partial class CharacterAttrLogic
    {
        /// <summary>
        /// The attributes of a unit of this config (filled by its groups, HeroDataExtensions).
        /// </summary>
        public static Charater Create(UnitConfig config)
        {
            return new CharacterAttr();
        }

        /// <summary>
        /// The unit's config changed: CharacterAttr keeps nothing of the config itself (its values
        /// come from the groups, which the caller refreshes next), so nothing is redone here.
        /// </summary>
        public static void RefreshData(CharacterAttr attr, UnitConfig config)
        {
        }
    }
}
