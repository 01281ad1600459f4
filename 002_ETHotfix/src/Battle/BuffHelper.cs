using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Puts buffs on units and reaches the buffs of units by id. A buff made from a config the
    /// unit already carries stacks onto that one (up to MaxCount) and refreshes its time; otherwise
    /// a copy of the given buff joins the unit and is activated.
    /// </summary>
    public class BuffHelper : SingleComponent<BuffHelper>
    {
        /// <summary>
        /// Adds the buff config buffId to unit, from the unit from (releaseId: the skill release it
        /// came from, 0 for none).
        /// </summary>
        public BuffData AddBuff(int buffId, SubUnit unit, SubUnit from, long releaseId)
        {
            UnitBuffConfig config = UnitBuffConfigCategory.Instance.Get(buffId);
            if (config == null)
            {
                Log.Error($"buff config {buffId} not found");
                return null;
            }
            BuffData buff = BuffData.Create(config, null);
            buff.FromSkillRelease = releaseId;
            BuffData added = AddBuff(buff, unit, from, false);
            if (added != buff)
            {
                buff.Dispose();
            }
            return added;
        }

        public BuffData AddBuff(BuffData buffData, SubUnit unit, SubUnit from = null)
        {
            return AddBuff(buffData, unit, from, false);
        }

        /// <summary>
        /// Adds buffData to the unit (a dead unit only with ignoreDead). A buff that belongs to
        /// another (a son or bound buff) is copied, so the original stays with its owner. Returns the
        /// buff on the unit, or null.
        /// </summary>
        public BuffData AddBuff(BuffData buffData, SubUnit unit, SubUnit from, bool ignoreDead)
        {
            if (buffData == null || unit == null || unit.IsDisposed || (unit.IsDie && !ignoreDead))
            {
                return null;
            }
            UnitBuffComponent component = unit.BuffComponent;
            if (component == null)
            {
                return null;
            }
            unit.BuffComponent.ReleaseBuff(MethodTriggerType.BeforeAddBuff, from);
            BuffData exist = component.GetBuff(buffData.Id);
            if (exist == null && buffData.EffectId > 0)
            {
                exist = component.GetBuffByEffect(buffData.EffectId);
            }
            if (exist != null && exist != buffData && !exist.IsDisposed)
            {
                // Stacks onto the buff already there and starts its time again.
                exist.AddCounter();
                if (buffData.LastIntValue > 0)
                {
                    exist.LastIntValue = buffData.LastIntValue;
                }
                if (!exist.IsActive)
                {
                    if (exist.ActiveBuff())
                    {
                        component.OnActive(exist);
                    }
                }
                else
                {
                    exist.RefreshTask();
                    component.OnActive(exist);
                }
                return exist;
            }
            BuffData buff = buffData.Parent != null && !(buffData.Parent is UnitBuffComponent) ? buffData.CopyFull() : buffData;
            component.Add(buff);
            buff.SetUnit(unit, from, buff.Id);
            buff.AddCounter();
            if (buff.ActiveBuff(true))
            {
                component.OnActive(buff);
            }
            return buff.IsDisposed ? null : buff;
        }

        /// <summary>
        /// A new shield buff (config id FloorShield, OverCure type, made active at once); the
        /// caller sets its id, value and time.
        /// </summary>
        public BuffData GetShield(BaseBattleField battleField)
        {
            DData data = new DData();
            data.SetInt("Id", UnitBuffConfig.FloorShield);
            data.Set("BuffType", BuffType.OverCure);
            data.Set("MethodTriggerType", MethodTriggerType.Active);
            data.Set("EffectType", EffectType.Shield);
            UnitBuffConfig config = new UnitBuffConfig();
            config.Build(data);
            BuffData buff = BuffData.Create(config, null);
            buff.BattleField = battleField;
            return buff;
        }

        /// <summary>
        /// Runs the server handler of a buff type; false when the type has none (the caller then
        /// does the buff's generic work).
        /// </summary>
        public bool Invoke(BuffType buffType, BuffData buffData, bool isAdd)
        {
            return false;
        }

        /// <summary>
        /// A buff's own condition for releasing (none besides those BuffData checks).
        /// </summary>
        public bool CustomCheck(BuffData buffData, bool isRelease)
        {
            return buffData != null && buffData.Unit != null && !buffData.Unit.IsDisposed;
        }

        /// <summary>
        /// The damage a buff tick deals to the unit.
        /// </summary>
        public int CheckDamage(BuffData buffData, SubUnit unit, int damage)
        {
            return damage;
        }

        /// <summary>
        /// Removes the buffs with these config ids from the unit.
        /// </summary>
        public void ClearBuff(BaseBattleField battleField, long unitId, int[] buffIds)
        {
            UnitBuffComponent component = battleField?.GetUnit(unitId, true)?.BuffComponent;
            if (component == null || buffIds == null)
            {
                return;
            }
            BuffData[] buffs = component.GetBuffs().ToArray();
            foreach (BuffData buff in buffs)
            {
                if (System.Array.IndexOf(buffIds, buff.BuffId) >= 0)
                {
                    buff.Dispose();
                }
            }
        }

        /// <summary>
        /// Releases the trigger's buffs of the unit fromId against the unit toId.
        /// </summary>
        public void ReleaseBuff(BaseBattleField battleField, long fromId, long toId, MethodTriggerType triggerType, int damage = 0)
        {
            SubUnit from = battleField?.GetUnit(fromId, true);
            if (from == null)
            {
                return;
            }
            from.BuffComponent?.ReleaseBuff(triggerType, battleField.GetUnit(toId, true), damage);
        }
    }
}
