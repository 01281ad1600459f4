using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Helpers around battle checks (partial: the game side's queries live beside).
    /// </summary>
    public static partial class BattleHelper
    {
        /// <summary>
        /// The tactics switches of a tactics string ("1,1,0,1,…", in TacticsSet order).
        /// </summary>
        public static List<int> GetTacticsList(string tactics)
        {
            List<int> list = new List<int>();
            if (string.IsNullOrEmpty(tactics))
            {
                return list;
            }
            foreach (string item in tactics.Split(','))
            {
                list.Add(int.TryParse(item.Trim(), out int value) ? value : 0);
            }
            return list;
        }

        /// <summary>
        /// The tactics string of a switch list (what GetTacticsList reads back).
        /// </summary>
        public static string GetTacticsLog(List<int> tactics)
        {
            return tactics == null ? string.Empty : string.Join(",", tactics);
        }
    }
}
