using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Damage statistics of one unit in a result (stat.self / stat.enemy): UnitId is the unit's
    /// config id.
    /// </summary>
    public class DamageInfo : DData
    {
        public int UnitId { get => QueryInt("UnitId"); set => SetInt("UnitId", value); }
        public long Damage { get => QueryLong("Damage"); set => SetLong("Damage", value); }
        public long Suffer { get => QueryLong("Suffer"); set => SetLong("Suffer", value); }
        public long Cure { get => QueryLong("Cure"); set => SetLong("Cure", value); }
        public bool IsDie { get => QueryBoolean("IsDie"); set => SetBoolean("IsDie", value); }
    }

    /// <summary>
    /// The battle's statistics: damage dealt, damage suffered and healing done per unit, and the
    /// level each enemy kind is shown with.
    /// </summary>
    public class DamageCount
    {
        private readonly Dictionary<long, DamageInfo> m_Infos = new Dictionary<long, DamageInfo>();
        private readonly Dictionary<long, BattleCamp> m_Camps = new Dictionary<long, BattleCamp>();
        private readonly Dictionary<int, int> m_ShowLv = new Dictionary<int, int>();

        public void SaveShowLv(int unitId, int lv)
        {
            m_ShowLv[unitId] = lv;
        }

        public int GetShowLv(int unitId)
        {
            return m_ShowLv.TryGetValue(unitId, out int lv) ? lv : 0;
        }

        private DamageInfo Get(SubUnit unit)
        {
            if (!m_Infos.TryGetValue(unit.Id, out DamageInfo info))
            {
                info = new DamageInfo { UnitId = unit.UnitId };
                m_Infos[unit.Id] = info;
                m_Camps[unit.Id] = unit.RealCamp;
            }
            return info;
        }

        /// <summary>
        /// kind 0: from dealt value to unit (damage and suffer); kind 2: from healed value.
        /// </summary>
        public void Add(SubUnit from, SubUnit unit, long value, int kind)
        {
            if (kind == 2)
            {
                if (from != null)
                {
                    Get(from).Cure += value;
                }
                return;
            }
            if (from != null)
            {
                Get(from).Damage += value;
            }
            if (unit != null)
            {
                Get(unit).Suffer += value;
            }
        }

        public void SetDie(SubUnit unit, bool isDie)
        {
            Get(unit).IsDie = isDie;
        }

        /// <summary>
        /// The statistics of one side, in the order the units were first counted.
        /// </summary>
        public List<DamageInfo> Export(BattleCamp camp)
        {
            List<DamageInfo> infos = new List<DamageInfo>();
            foreach (KeyValuePair<long, DamageInfo> pair in m_Infos)
            {
                if (m_Camps[pair.Key] == camp)
                {
                    infos.Add(pair.Value);
                }
            }
            return infos;
        }
    }
}
