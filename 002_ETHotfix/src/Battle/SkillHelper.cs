using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Skill rules shared by triggers and nodes: which units a skill's site and requirement take,
    /// putting a skill's buff on a unit, and a charge's move and hits.
    /// </summary>
    public class SkillHelper : SingleComponent<SkillHelper>
    {
        /// <summary>
        /// The id of a skill at a level: the skill number followed by the level in two digits
        /// (11001 at level 5 is 1100105).
        /// </summary>
        public static int GetSkillId(int skillId, int level)
        {
            return skillId * 100 + level;
        }

        /// <summary>
        /// The death of a unit whose death shows nothing (a split unit).
        /// </summary>
        public readonly Action EmptyDie = () => { };

        /// <summary>
        /// The unit stands at the skill's site, seen from self.
        /// </summary>
        public bool IsSatisfySite(SubUnit self, SkillSite site, SubUnit unit)
        {
            if (unit?.UnitData == null)
            {
                return false;
            }
            switch (site)
            {
                case SkillSite.Land:
                    return unit.UnitData.Site == UnitSite.Land;
                case SkillSite.Air:
                    return unit.UnitData.Site == UnitSite.Air;
                case SkillSite.Self:
                    return unit == self;
                case SkillSite.Castle:
                    return unit.IsCastle;
                case SkillSite.Army:
                case SkillSite.MainArmy:
                    return unit.UnitData.IsMainArmy;
                case SkillSite.Hero:
                    return unit.UnitData.IsHero;
                case SkillSite.Guard:
                    return unit.IsGuard;
                case SkillSite.Leader:
                    return unit.IsCharger;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The unit meets the skill's requirement (SkillRequire).
        /// </summary>
        public bool IsSatisfyRequire(SkillData data, SubUnit unit)
        {
            if (unit?.UnitData == null)
            {
                return false;
            }
            switch (data.Config.SkillRequire)
            {
                case SkillRequire.ExcludeSelf:
                    return unit != data.Unit;
                case SkillRequire.Summon:
                    return unit.IsSummon;
                case SkillRequire.Monster:
                    return unit.UnitType == UnitType.Monster;
                case SkillRequire.LowHpPercent:
                    return unit.HpPercent * Fix64.hundred <= data.Config.TriggerValue;
                case SkillRequire.ExcludeBossAndCastle:
                    return !unit.IsBoss && !unit.IsCastle;
                case SkillRequire.Mutiny:
                    return unit.BuffComponent != null && unit.BuffComponent.ExistBuff(BuffType.Mutiny);
                case SkillRequire.AllFire:
                    return unit.RefData.UnitAttr == UnitAttr.Fire;
                case SkillRequire.ExcludeElectric:
                    return unit.RefData.UnitAttr != UnitAttr.Electric;
                case SkillRequire.ExistActive:
                    return unit.SkillComponent != null && unit.SkillComponent.ExistActive;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Puts the skill's buff (config Buffs) on the unit.
        /// </summary>
        public BuffData AddBuff(SkillData data, SubUnit unit)
        {
            return AddBuff(data, unit, false, 0, false, false);
        }

        /// <summary>
        /// Puts the skill's buff on the unit (on the caster with isSelf) for the release releaseId;
        /// with ignoreDead a dead unit takes it too.
        /// </summary>
        public BuffData AddBuff(SkillData data, SubUnit unit, bool isSelf, long releaseId, bool ignoreDead, bool isSon)
        {
            int buffId = data?.Config?.Buffs ?? 0;
            SubUnit target = isSelf ? data?.Unit : unit;
            if (buffId <= 0 || target == null)
            {
                return null;
            }
            UnitBuffConfig config = UnitBuffConfigCategory.Instance.Get(buffId);
            if (config == null)
            {
                return null;
            }
            BuffData buff = BuffData.Create(config, null);
            buff.FromSkillID = data.SkillID;
            buff.FromSkillRelease = releaseId;
            BuffData added = SingleComponent<BuffHelper>.Instance.AddBuff(buff, target, data.Unit, ignoreDead);
            if (added != buff)
            {
                buff.Dispose();
            }
            return added;
        }

        /// <summary>
        /// Gives a node's buff the next buff id of the run (MainID * 100 + 1 onward).
        /// </summary>
        public void InitBuffId(ETRuntimeTree tree, SingleBuffData buffData)
        {
            if (tree?.SkillConfig == null || buffData == null)
            {
                return;
            }
            if (tree.UniquId == 0)
            {
                tree.UniquId = tree.SkillConfig.MainID * 100;
            }
            tree.UniquId++;
            buffData.Id = tree.UniquId;
        }

        /// <summary>
        /// Moves the charging unit Area forward at Speed (back again with IsBack, after StayTime),
        /// then runs onDone.
        /// </summary>
        public async ETTask DoMoveTask(ETRuntimeTree tree, MoveData data, Action onDone, SubUnit unit)
        {
            BaseBattleField battleField = tree.BattleField;
            int dir = data.IsFixDir ? 1 : tree.SubUnit?.Forward ?? 1;
            Fix64 speed = data.Speed > 0 ? (Fix64)data.Speed : Fix64.New(10);
            Fix64 step = speed * Fix64.New(BattleFrameTimerComponent.FrameMs) / 1000;
            Fix64 start = unit.Position.x;
            await Move(battleField, unit, start + (Fix64)data.Area * dir, step);
            if (data.StayTime > 0)
            {
                await battleField.FrameTimer.WaitAsync(FixHelper.MicroSec(data.StayTime));
            }
            if (data.IsBack && !unit.IsDie)
            {
                onDone?.Invoke();
                await Move(battleField, unit, start, step);
            }
            onDone?.Invoke();
        }

        private async ETTask Move(BaseBattleField battleField, SubUnit unit, Fix64 toX, Fix64 step)
        {
            while (!unit.IsDie && !unit.IsDisposed && battleField.InBattle)
            {
                Fix3 pos = unit.Position;
                Fix64 dx = toX - pos.x;
                if (Fix64.Abs(dx) <= step)
                {
                    pos.x = battleField.ClampX(toX, unit.FullBodyWidth);
                    unit.Position = pos;
                    return;
                }
                pos.x = battleField.ClampX(pos.x + (dx > Fix64.zero ? step : -step), unit.FullBodyWidth);
                unit.Position = pos;
                if (!await battleField.FrameTimer.WaitAsync(0))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// One frame of a charge for one unit on the field: an enemy of the charger within
        /// CheckWeight of it is hit for DamagePercent, gets the charge's buffs and is knocked back
        /// (again only after CheckInteval; once without one).
        /// </summary>
        public void MoveUpdateAction(ETRuntimeTree tree, MoveData data, SubUnit unit, NPGetSkillTarget select, Dictionary<long, Fix64> hits)
        {
            SubUnit charger = tree.SubUnit;
            if (charger == null || unit == null || unit.IsDie || unit.RealCamp == charger.RealCamp || unit.CantSelected)
            {
                return;
            }
            Fix64 width = data.CheckWeight > 0 ? (Fix64)data.CheckWeight : Fix64.one;
            if (Fix64.Abs(unit.Position.x - charger.Position.x) > width / 2 + unit.FullBodyWidth)
            {
                return;
            }
            Fix64 now = tree.BattleField.FrameTimer.FixedTime;
            if (hits.TryGetValue(unit.Id, out Fix64 last) && (data.CheckInteval <= 0 || now - last < (Fix64)data.CheckInteval))
            {
                return;
            }
            hits[unit.Id] = now;
            if (data.DamagePercent > 0)
            {
                int damage = charger.GetDamage(unit.Id, (Fix64)data.DamagePercent / Fix64.hundred);
                unit.Damage(damage, false, charger.Id, tree.ReleaseId, tree.SkillData?.GetSkillKind() ?? 0);
            }
            if (data.BuffList != null)
            {
                foreach (SingleBuffData buff in data.BuffList)
                {
                    SingleComponent<BuffHelper>.Instance.AddBuff(buff.BuffId, unit, charger, tree.ReleaseId);
                }
            }
            if (data.HitBack > 0)
            {
                unit.MoveComponent?.PlayHitBack(data.HitBack, charger.Forward, charger.Id);
            }
        }
    }
}
