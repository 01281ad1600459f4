using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The buffs on a unit. A buff is kept here from BuffHelper.AddBuff until it is disposed (its
    /// time runs out, it is removed, or its unit goes); while it is active its effects count
    /// (UnitData.GetBuffValue, control, shields).
    /// </summary>
    public class UnitBuffComponent : BattleComponent
    {
        private readonly List<BuffData> m_Buffs = new List<BuffData>();

        public SubUnit SubUnit => GetParent<BasicUnit>()?.Unit as SubUnit;

        public List<BuffData> GetBuffs()
        {
            return m_Buffs;
        }

        /// <summary>
        /// Keeps the buff (it becomes this component's child).
        /// </summary>
        public void Add(BuffData buff)
        {
            buff.Parent = this;
            m_Buffs.Add(buff);
        }

        public bool ExistBuff(BuffType buffType)
        {
            return GetBuff(buffType) != null;
        }

        /// <summary>
        /// A buff of the type (by number) or with that config id.
        /// </summary>
        public bool ExistBuffEx(int buffType)
        {
            for (int i = 0; i < m_Buffs.Count; i++)
            {
                if ((int)m_Buffs[i].Config.BuffType == buffType || m_Buffs[i].BuffId == buffType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The buff with that id (the id a shield binds to, or a shared id).
        /// </summary>
        public BuffData GetBuff(long id)
        {
            for (int i = 0; i < m_Buffs.Count; i++)
            {
                if (m_Buffs[i].Id == id)
                {
                    return m_Buffs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The first active buff of the type.
        /// </summary>
        public BuffData GetBuff(BuffType buffType)
        {
            for (int i = 0; i < m_Buffs.Count; i++)
            {
                if (m_Buffs[i].Config.BuffType == buffType && m_Buffs[i].IsActive)
                {
                    return m_Buffs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The buff made from that config (what AddBuff stacks onto).
        /// </summary>
        public BuffData GetBuffByEffect(int effectId)
        {
            for (int i = 0; i < m_Buffs.Count; i++)
            {
                if (m_Buffs[i].EffectId == effectId)
                {
                    return m_Buffs[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Ids of the buffs of the type.
        /// </summary>
        public List<long> GetBuffList(BuffType buffType)
        {
            List<long> list = null;
            for (int i = 0; i < m_Buffs.Count; i++)
            {
                if (m_Buffs[i].Config.BuffType == buffType)
                {
                    (list ??= new List<long>()).Add(m_Buffs[i].Id);
                }
            }
            return list;
        }

        /// <summary>
        /// Held by an active hard control (stun, freeze, prison, …) or knocked up.
        /// </summary>
        public bool IsControlled
        {
            get
            {
                for (int i = 0; i < m_Buffs.Count; i++)
                {
                    if (m_Buffs[i].IsActive && m_Buffs[i].IsLimitControl)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool SlowDown => ExistBuff(BuffType.Slow);

        /// <summary>
        /// A buff keeps the unit dead (no relive).
        /// </summary>
        public bool UnableRelive
        {
            get
            {
                for (int i = 0; i < m_Buffs.Count; i++)
                {
                    if (m_Buffs[i].KeepDead)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Releases every buff that fires on the trigger (with the target and damage it carries).
        /// </summary>
        public void ReleaseBuff(MethodTriggerType triggerType, SubUnit target = null, int damage = 0)
        {
            BuffData[] buffs = m_Buffs.ToArray();
            for (int i = 0; i < buffs.Length; i++)
            {
                BuffData buff = buffs[i];
                if (!buff.IsDisposed && buff.TriggerType == triggerType)
                {
                    if (buff.ReleaseBuff(triggerType, target, damage))
                    {
                        OnActive(buff);
                    }
                }
            }
        }

        /// <summary>
        /// A buff became active: a shield buff puts its shield on the unit.
        /// </summary>
        public void OnActive(BuffData buff)
        {
            if (buff.ShieldBuff && SubUnit?.UnitData != null)
            {
                int amount = buff.LastIntValue > 0 ? buff.LastIntValue : buff.Value.int_value;
                SubUnit.UnitData.Shield.SetShield(buff.Id, amount);
                SubUnit.BuffComponent?.ReleaseBuff(MethodTriggerType.AddShield);
            }
        }

        public void RemoveBuff(long id)
        {
            GetBuff(id)?.Dispose();
        }

        public void RemoveBuffByType(BuffType buffType)
        {
            BuffData[] buffs = m_Buffs.ToArray();
            for (int i = 0; i < buffs.Length; i++)
            {
                if (buffs[i].Config.BuffType == buffType)
                {
                    buffs[i].Dispose();
                }
            }
        }

        /// <summary>
        /// Forgets a buff that is going (its effects go with it); with dispose it is also disposed.
        /// </summary>
        public void RemoveBuffEx(BuffData buff, bool dispose)
        {
            if (!m_Buffs.Remove(buff))
            {
                return;
            }
            RemoveBuffEffect(buff);
            if (dispose)
            {
                buff.Dispose();
            }
        }

        /// <summary>
        /// Takes a buff's effects off the unit (its time ran out, or it goes).
        /// </summary>
        public void RemoveBuffEffect(BuffData buff)
        {
            SubUnit unit = SubUnit;
            if (unit?.UnitData == null)
            {
                return;
            }
            if (buff.ShieldBuff && unit.UnitData.Shield.GetShield(buff.Id) > 0)
            {
                unit.UnitData.Shield.RemoveShield(buff.Id);
                unit.BuffComponent?.ReleaseBuff(MethodTriggerType.RemoveShield);
            }
        }

        /// <summary>
        /// Shows or hides a buff's effect (a client's job).
        /// </summary>
        public void ShowEffect(bool isShow, BuffData buff)
        {
        }

        protected override void OnDisposed()
        {
            BuffData[] buffs = m_Buffs.ToArray();
            m_Buffs.Clear();
            for (int i = 0; i < buffs.Length; i++)
            {
                buffs[i].Dispose();
            }
        }
    }
}
