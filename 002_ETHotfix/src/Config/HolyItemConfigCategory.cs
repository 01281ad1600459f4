using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 圣物: one row per unit that owns a holy item (Id = the unit id), with the top level of its
    /// holy item. No data file ships, so no unit owns one.
    /// </summary>
    [Config(-1073741568)]
    public class HolyItemConfigCategory : ACategory<HolyItemConfig>
    {
        public static HolyItemConfigCategory Instance;

        public HashSet<int> HolyItemOwners { get; private set; } = new HashSet<int>();

        public override Type ConfigType => typeof(HolyItemConfig);

        public override string ConfigFile => "HolyItemConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            HolyItemOwners = new HashSet<int>(dict.Keys);
        }

        /// <summary>
        /// The top level of the unit's holy item; 0 for a unit that owns none.
        /// </summary>
        public int GetHolyItemMaxLevelForUnit(int unitId)
        {
            return Get(unitId)?.MaxLevel ?? 0;
        }
    }
}
