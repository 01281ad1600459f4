using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The unit table (Unit/UnitConfig). Partial: other parts add their own lookups.
    /// </summary>
    [Config(-1073741568)]
    public partial class UnitConfigCategory : ACategory<UnitConfig>
    {
        public static UnitConfigCategory Instance;

        public override Type ConfigType => typeof(UnitConfig);

        public override string ConfigFile => "Unit/UnitConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        /// <summary>
        /// The part id a channel uses for a unit id; no channel here maps its parts, so every id is
        /// its own.
        /// </summary>
        public static int GetChannelPartId(int unitId)
        {
            return unitId;
        }
    }
}
