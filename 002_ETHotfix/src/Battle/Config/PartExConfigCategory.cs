using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The part-ex table (Unit/PartExConfig): which units are part-ex parts. Partial: other parts
    /// add their own lookups.
    /// </summary>
    [Config(-1073741568)]
    public partial class PartExConfigCategory : ACategory<PartExConfig>
    {
        public static PartExConfigCategory Instance;

        public override Type ConfigType => typeof(PartExConfig);

        public override string ConfigFile => "Unit/PartExConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        /// <summary>
        /// A row of the table is the unit's.
        /// </summary>
        public bool IsPartExId(int unitId)
        {
            foreach (PartExConfig config in dict.Values)
            {
                if (config.UnitId == unitId)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
