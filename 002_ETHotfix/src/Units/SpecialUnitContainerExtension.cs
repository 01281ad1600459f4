using System.Collections.Generic;

namespace ETHotfix
{
    public static class SpecialUnitContainerExtension
    {
        /// <summary>
        /// The loaded special units read the quality they do not store from their class config.
        /// </summary>
        public static void Awake(SpecialUnitContainer self)
        {
            UnitEns.ConfigQuality = UnitContainerExtension.ConfigQuality;
        }

        /// <summary>
        /// The special units added as the kind.
        /// </summary>
        public static List<UnitEns> GetUnitEnsList(this SpecialUnitContainer self, UnitEnsType type)
        {
            return self.Values.FindAll(unit => unit.EnsType == (int)type);
        }
    }
}
