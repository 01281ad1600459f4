/*
 * Holds the loaded biography entries and looks them up by unit and index. Lookups rebuild the
 * packed Id with the same unitId * 1000 + index rule that UnitBiographyConfig uses to split it.
 * The static Instance is assigned only once EndInit has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;


namespace ETHotfix
{
    [Config(-1073741568)]
    public class UnitBiographyConfigCategory : ACategory<UnitBiographyConfig>
    {
        public static UnitBiographyConfigCategory Instance;

        public int GetConfigId(int unitId, int index)
        {
            // This round-trips with UnitBiographyConfig only while index stays in 0..999; unit
            // 1023 with index 5 gives 1023005.
            return unitId * 1000 + index;
        }

        public UnitBiographyConfig GetConfig(int unitId, int index)
        {
            int id = GetConfigId(unitId, index);
            return Get(id);
        }

        public List<UnitBiographyConfig> GetConfigs(int unitId, int count = 3)
        {
            // Scans every entry, keeps only those of the unit, sorts them by Index and returns at
            // most count of them. The list is shorter, or empty, when the unit has fewer entries.
            return GetValues().Where(config => config.UnitId == unitId).OrderBy(config => config.Index).Take(count).ToList();
        }

        public bool HasConfig(int unitId)
        {
            return GetValues().Any(config => config.UnitId == unitId);
        }

        public override Type ConfigType
        {
            get
            {
                return typeof (UnitBiographyConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Unit/UnitBiographyConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
