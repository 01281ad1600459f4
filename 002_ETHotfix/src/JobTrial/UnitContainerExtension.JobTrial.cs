using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class UnitContainerExtension
    {
        /// <summary>
        /// The iids of the role's units of the kind whose class is not among unitIds.
        /// </summary>
        public static List<long> GetPartIIDs(this UnitContainer self, UnitType type, List<int> unitIds)
        {
            List<long> iids = new List<long>();
            foreach (UnitEns unit in self.Values)
            {
                if (unit.Config()?.UnitType == type && (unitIds == null || !unitIds.Contains(unit.UnitId)))
                {
                    iids.Add(unit.IID);
                }
            }
            return iids;
        }
    }
}
