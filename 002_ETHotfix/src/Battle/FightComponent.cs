/*
 * Chooses and keeps each unit's target and runs normal attacks once a frame. Three dictionaries
 * keyed by unit id hold the shared state: forced (taunt) targets, current enemies and the time of
 * each unit's next attack. GetEnemyUnit looks for a target first among the forced ones, then the
 * remembered enemy, then the nearest by x distance. When a new pick differs from the old one, it
 * fires ChgAtkTarget buffs. Update walks the units, calls GetEnemyUnit, checks InRange and the
 * cooldown, then Attack. ForceUpdateUnitEnemy lets other code write the forced and current
 * targets.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Who fights whom. Each unit takes the nearest living enemy it can see (a taunt forces one)
    /// and, standing in attack range, hits it once every 1/AtkSpeed seconds for its attack, with a
    /// chance to crit.
    /// </summary>
    public class FightComponent : BattleComponent
    {
        /// <summary>
        /// Unit id to the enemy id it fights. Entries stay after that enemy dies and are checked
        /// again on each lookup.
        /// </summary>
        private readonly Dictionary<long, long> m_Enemies = new Dictionary<long, long>();
        /// <summary>
        /// Unit id to its taunt target. The entry is dropped once that target is no longer a valid
        /// enemy or is cleared with enemyId 0.
        /// </summary>
        private readonly Dictionary<long, long> m_ForceTargets = new Dictionary<long, long>();
        /// <summary>
        /// Unit id to the frame time of its next allowed attack. A unit without an entry may attack
        /// at once.
        /// </summary>
        private readonly Dictionary<long, Fix64> m_NextAttack = new Dictionary<long, Fix64>();

        /// <summary>
        /// The unit's enemy now (0 when it has none).
        /// </summary>
        public long GetEnemyUnitId(long unitId)
        {
            return GetEnemyUnit(unitId, false)?.Id ?? 0;
        }

        /// <summary>
        /// The unit's enemy: the forced one while it lives, else the one it fights while that lives,
        /// else the nearest enemy (refresh: always look again).
        /// </summary>
        public SubUnit GetEnemyUnit(long unitId, bool refresh)
        {
            SubUnit unit = BattleField.GetUnit(unitId, true);
            if (unit == null || unit.IsDie)
            {
                return null;
            }
            if (m_ForceTargets.TryGetValue(unitId, out long forceId))
            {
                SubUnit force = BattleField.GetUnit(forceId, true);
                if (IsEnemyTarget(unit, force))
                {
                    return force;
                }
                // A forced target that died, became unselectable or shares the unit's camp is
                // forgotten, and the normal choice applies.
                m_ForceTargets.Remove(unitId);
            }
            if (!refresh && m_Enemies.TryGetValue(unitId, out long enemyId))
            {
                SubUnit enemy = BattleField.GetUnit(enemyId, true);
                if (IsEnemyTarget(unit, enemy))
                {
                    return enemy;
                }
            }
            SubUnit near = FindNearest(unit);
            // The previous pick is read before it is overwritten, so only a change of target fires
            // ChgAtkTarget.
            long oldId = m_Enemies.TryGetValue(unitId, out long old) ? old : 0;
            if (near == null)
            {
                // No enemy is left, so the old one is forgotten and the next call searches again.
                m_Enemies.Remove(unitId);
                return null;
            }
            m_Enemies[unitId] = near.Id;
            if (oldId != near.Id)
            {
                unit.BuffComponent?.ReleaseBuff(MethodTriggerType.ChgAtkTarget, near);
            }
            return near;
        }

        private static bool IsEnemyTarget(SubUnit unit, SubUnit target)
        {
            return target != null && !target.IsDisposed && !target.IsDie && !target.CantSelected && target.BattleCamp != unit.BattleCamp;
        }

        private SubUnit FindNearest(SubUnit unit)
        {
            SubUnit near = null;
            Fix64 nearDist = Fix64.zero;
            foreach (SubUnit target in BattleField.BattleUnit.GetUnits())
            {
                // Only the nearest search requires the target to have HP. A remembered enemy
                // passes with IsEnemyTarget alone.
                if (!IsEnemyTarget(unit, target) || !target.UnitData.ExistHp)
                {
                    continue;
                }
                // Only the x distance counts. Rows are ignored, so an enemy on another row at the
                // same x is as near as one ahead.
                Fix64 dist = Fix64.Abs(target.Position.x - unit.Position.x);
                if (near == null || dist < nearDist)
                {
                    near = target;
                    nearDist = dist;
                }
            }
            return near;
        }

        /// <summary>
        /// Makes enemyId the unit's target (force: kept while it lives, a taunt); 0 lets it choose
        /// again.
        /// </summary>
        public void ForceUpdateUnitEnemy(SubUnit unit, long enemyId, bool force = false)
        {
            if (unit == null)
            {
                return;
            }
            if (enemyId == 0)
            {
                m_ForceTargets.Remove(unit.Id);
                m_Enemies.Remove(unit.Id);
                return;
            }
            if (force)
            {
                m_ForceTargets[unit.Id] = enemyId;
            }
            m_Enemies[unit.Id] = enemyId;
        }

        public long GetUnitForceTarget(SubUnit unit)
        {
            return unit != null && m_ForceTargets.TryGetValue(unit.Id, out long id) ? id : 0;
        }

        /// <summary>
        /// The target stands within the unit's attack area widened by the target's body width
        /// (FightTargetTrigger's rule).
        /// </summary>
        public bool InRange(SubUnit unit, SubUnit target)
        {
            Fix64 dist = Fix64.Abs(target.Position.x - unit.Position.x);
            Fix64 bodyWidth = target.RefData.BodyWidth;
            // Example: AtkArea 3 and a target BodyWidth of 1.5 reach up to 4.5. A width of zero or
            // below adds nothing.
            return dist <= unit.UnitData.AtkArea + (bodyWidth > 0 ? bodyWidth : Fix64.zero);
        }

        /// <summary>
        /// One frame of normal attacks.
        /// </summary>
        public void Update()
        {
            Fix64 now = BattleField.FrameTimer.FixedTime;
            // A copy is walked, so units added or removed by attacks this frame do not change the
            // sequence being iterated.
            List<SubUnit> units = new List<SubUnit>(BattleField.BattleUnit.GetUnits());
            foreach (SubUnit unit in units)
            {
                // An attack may end the battle, and then the remaining units do not act this
                // frame.
                if (!BattleField.InBattle)
                {
                    return;
                }
                if (unit.IsDie || unit.UnitData == null || unit.InCustomAI || unit.UnitData.Attack <= 0 || unit.UnitData.AtkSpeed <= Fix64.zero)
                {
                    continue;
                }
                if (unit.BuffComponent == null || unit.BuffComponent.IsControlled)
                {
                    continue;
                }
                SubUnit target = GetEnemyUnit(unit.Id, false);
                if (target == null || !InRange(unit, target))
                {
                    continue;
                }
                if (m_NextAttack.TryGetValue(unit.Id, out Fix64 next) && now < next)
                {
                    continue;
                }
                // The cooldown is set before the hit. Example: AtkSpeed 2 at time 10 allows the
                // next attack at 10.5.
                m_NextAttack[unit.Id] = now + Fix64.one / unit.UnitData.AtkSpeed;
                Attack(unit, target);
            }
        }

        private void Attack(SubUnit unit, SubUnit target)
        {
            unit.SetUnitState(UnitState.Attack);
            unit.BattleData.AtkNums++;
            BattleField.MsgManager.Publish("Check_StartAttack", unit);
            unit.BuffComponent?.ReleaseBuff(MethodTriggerType.BeforeAttack, target);
            bool isCrit = unit.GetIsCrit(target.Id, 1);
            int damage = unit.GetDamage(target.Id, Fix64.one);
            if (isCrit)
            {
                // Example: damage 100 with CritDamage 1.5 gives 150. int_value drops any fraction.
                damage = (damage * unit.UnitData.CritDamage).int_value;
                unit.BuffComponent?.ReleaseBuff(MethodTriggerType.Crit, target);
            }
            target.Damage(damage, isCrit, unit.Id, 1, (int)SkillEventType.NormalAtk);
            // If the attacker died during the hit, no Attack buffs fire and its state is not reset
            // to Idle.
            if (!unit.IsDie)
            {
                unit.BuffComponent?.ReleaseBuff(MethodTriggerType.Attack, target, damage);
                unit.SetUnitState(UnitState.Idle);
            }
        }
    }
}
