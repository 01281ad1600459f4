using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The shields on a unit, one per bind id (a shield buff's id), used up in the order they were
    /// put on. A shield that is used up takes its buff off the unit.
    /// </summary>
    public class UnitShield
    {
        private class Entry
        {
            public long BindId;
            public int Remain;
            public int Total;
        }

        private readonly List<Entry> m_Entries = new List<Entry>();

        public int TotalRemainShield
        {
            get
            {
                int total = 0;
                for (int i = 0; i < m_Entries.Count; i++)
                {
                    total += m_Entries[i].Remain;
                }
                return total;
            }
        }

        public int TotalShield
        {
            get
            {
                int total = 0;
                for (int i = 0; i < m_Entries.Count; i++)
                {
                    total += m_Entries[i].Total;
                }
                return total;
            }
        }

        private Entry Find(long bindId)
        {
            for (int i = 0; i < m_Entries.Count; i++)
            {
                if (m_Entries[i].BindId == bindId)
                {
                    return m_Entries[i];
                }
            }
            return null;
        }

        public int GetShield(long bindId)
        {
            return Find(bindId)?.Remain ?? 0;
        }

        /// <summary>
        /// Sets the shield under the bind id to amount (a new one goes last).
        /// </summary>
        public void SetShield(long bindId, int amount)
        {
            Entry entry = Find(bindId);
            if (entry == null)
            {
                entry = new Entry { BindId = bindId };
                m_Entries.Add(entry);
            }
            entry.Remain = amount;
            entry.Total = amount;
        }

        public void RemoveShield(long bindId)
        {
            Entry entry = Find(bindId);
            if (entry != null)
            {
                m_Entries.Remove(entry);
            }
        }

        /// <summary>
        /// The damage left after the shields take what they can. With apply false nothing is used
        /// up (a dry run); with true the shields lose it and the used-up ones are removed.
        /// </summary>
        public int CostShield(int damage, SubUnit unit, SubUnit from, bool apply, long damageType, bool isCrit)
        {
            List<long> emptied = null;
            for (int i = 0; i < m_Entries.Count && damage > 0; i++)
            {
                Entry entry = m_Entries[i];
                int cost = entry.Remain < damage ? entry.Remain : damage;
                damage -= cost;
                if (apply)
                {
                    entry.Remain -= cost;
                    if (entry.Remain <= 0)
                    {
                        (emptied ??= new List<long>()).Add(entry.BindId);
                    }
                }
            }
            RemoveEmptied(emptied, unit);
            return damage;
        }

        /// <summary>
        /// Used-up shields go, and their buffs off the unit.
        /// </summary>
        private void RemoveEmptied(List<long> emptied, SubUnit unit)
        {
            if (emptied == null)
            {
                return;
            }
            for (int i = 0; i < emptied.Count; i++)
            {
                RemoveShield(emptied[i]);
                unit?.BuffComponent?.RemoveBuff(emptied[i]);
            }
        }

        public void ClearShields(SubUnit unit)
        {
            List<Entry> entries = new List<Entry>(m_Entries);
            m_Entries.Clear();
            for (int i = 0; i < entries.Count; i++)
            {
                unit?.BuffComponent?.RemoveBuff(entries[i].BindId);
            }
        }

        /// <summary>
        /// Takes percent (0..1) of every shield's remaining amount away; returns how much went.
        /// </summary>
        public int DirectReduceShieldsByPercent(Fix64 percent, SubUnit unit)
        {
            int destroyed = 0;
            List<long> emptied = null;
            for (int i = 0; i < m_Entries.Count; i++)
            {
                Entry entry = m_Entries[i];
                int cost = (entry.Remain * percent).int_value;
                entry.Remain -= cost;
                destroyed += cost;
                if (entry.Remain <= 0)
                {
                    (emptied ??= new List<long>()).Add(entry.BindId);
                }
            }
            RemoveEmptied(emptied, unit);
            return destroyed;
        }
    }
}
