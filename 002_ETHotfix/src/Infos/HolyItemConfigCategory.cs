using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 圣物: one HolyItemConfig row per unit that owns a holy item (the row id is the unit id, as
    /// the role's HolyItemContainer keys its HolyItemEns).
    /// </summary>
    [Config(AppType.AllServer)]
    public class HolyItemConfigCategory : ACategory<HolyItemConfig>
    {
        public static HolyItemConfigCategory Instance;

        /// <summary>
        /// The units that own a holy item.
        /// </summary>
        public HashSet<int> HolyItemOwners { get; private set; } = new HashSet<int>();

        protected override void OnInitialized()
        {
            base.OnInitialized();
            HolyItemOwners = new HashSet<int>(dict.Keys);
        }

        /// <summary>
        /// The highest level of the unit's holy item; 0 for a unit without one.
        /// </summary>
        public int GetHolyItemMaxLevelForUnit(int unitId)
        {
            return Get(unitId)?.MaxLevel ?? 0;
        }

        public override Type ConfigType => typeof(HolyItemConfig);

        public override string ConfigFile => "HolyItemConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
