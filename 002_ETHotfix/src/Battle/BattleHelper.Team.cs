using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class BattleHelper
    {
        /// <summary>
        /// The slots of a config team (its Other "SlotInfos"), each at level lv (the team's own
        /// Level when lv is 0).
        /// </summary>
        public static List<DData> ExchangeDb(TeamConfig teamConfig, int lv)
        {
            List<DData> slots = new List<DData>();
            List<DData> infos = teamConfig?.Other?.QueryDataList("SlotInfos");
            if (infos == null)
            {
                return slots;
            }
            int level = lv > 0 ? lv : teamConfig.Level;
            foreach (DData info in infos)
            {
                DData slot = new DData(info);
                if (level > 0)
                {
                    slot.SetInt("Level", level);
                }
                slots.Add(slot);
            }
            return slots;
        }
    }
}
