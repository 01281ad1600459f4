using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The factors of a hero's grow attributes (HeroDataExtensions.GetConfigAttr).
    /// </summary>
    public partial class UnitHelper
    {
        /// <summary>
        /// What the unit's quality adds to an attribute. No table of quality factors ships
        /// (UnitQualityConfig holds only Quality and MaxLevel), so there is none: zero, which
        /// HeroData reads as a factor of 1.
        /// </summary>
        public Fix64 GetQualityFactor(UnitType unitType, int unitId, int quality, string type)
        {
            return Fix64.zero;
        }

        /// <summary>
        /// The grow table's coefficient of an attribute at the level and step (the row's Hp, Atn,
        /// Int, Def, Res, HitValue or DodgeValue; with second the Hp2…Res2 columns); 0 for any
        /// other attribute.
        /// </summary>
        public Fix64 GetGrowFactor(UnitType unitType, int level, int levelStep, string type, bool second)
        {
            UnitGrowFactorConfig config = UnitGrowFactorConfigCategory.Instance.GetConfig(level, levelStep);
            if (config == null)
            {
                return Fix64.zero;
            }
            int value = type switch
            {
                "Hp" => second ? config.Hp2 : config.Hp,
                "Atn" => second ? config.Atn2 : config.Atn,
                "Int" => second ? config.Int2 : config.Int,
                "Def" => second ? config.Def2 : config.Def,
                "Res" => second ? config.Res2 : config.Res,
                "HitValue" => config.HitValue,
                "DodgeValue" => config.DodgeValue,
                _ => 0,
            };
            return (Fix64)value;
        }

        /// <summary>
        /// A grow attribute: the hero's own value plus its growth times the level coefficient,
        /// scaled by the quality factor.
        /// </summary>
        public Fix64 GetConfigAttr(string type, Fix64 heroConfigValue, Fix64 growConfigValue, Fix64 qualityFactor, Fix64 growFactor)
        {
            return (heroConfigValue + growConfigValue * growFactor) * qualityFactor;
        }
    }
}
