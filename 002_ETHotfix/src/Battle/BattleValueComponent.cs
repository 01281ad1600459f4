using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Shared values of the battle code: the buff lists skill tips name (electrified, abnormal),
    /// the special buffs that stand for a removable buff kind, and cached key strings.
    /// </summary>
    public class BattleValueComponent : SingleComponent<BattleValueComponent>
    {
        private readonly Dictionary<int, string> m_IntStrs = new Dictionary<int, string>();
        private readonly Dictionary<long, string> m_LongStrs = new Dictionary<long, string>();

        /// <summary>
        /// Buff types and ids counted as electrified (感电).
        /// </summary>
        public HashSet<int> GanDianList { get; } = new HashSet<int> { (int)BuffType.LastElectric, (int)BuffType.ElectricReturn };

        /// <summary>
        /// Buff types and ids counted as abnormal states (异常状态).
        /// </summary>
        public HashSet<int> YiChangList { get; } = new HashSet<int>
        {
            (int)BuffType.Fire, (int)BuffType.Poison, (int)BuffType.AllReduce, (int)BuffType.SkillFire, (int)BuffType.SkillPoison,
        };

        /// <summary>
        /// The removable buff kinds that are lists (the skill editor's 10001 electrified and 10099
        /// abnormal): the ids they stand for.
        /// </summary>
        public Dictionary<int, IEnumerable<int>> SpecialBuffs { get; } = new Dictionary<int, IEnumerable<int>>();

        public BattleValueComponent()
        {
            SpecialBuffs[10001] = GanDianList;
            SpecialBuffs[10099] = YiChangList;
        }

        public string Int2Str(int value)
        {
            if (!m_IntStrs.TryGetValue(value, out string str))
            {
                str = value.ToString();
                m_IntStrs[value] = str;
            }
            return str;
        }

        public string Long2Str(long value)
        {
            if (!m_LongStrs.TryGetValue(value, out string str))
            {
                str = value.ToString();
                m_LongStrs[value] = str;
            }
            return str;
        }
    }
}
