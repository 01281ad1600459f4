/*
 * Turns a skill's releases into effects on the battle. CreateReleaseData registers a release's
 * data in the battle's SkillRelease holding one reference. DeploySkill uses the targets or
 * position locked beforehand through LockTarget, LockTargets or LockSkillPos, else picks targets
 * with GetSelectTargets, then clears the locks and starts the async Deploy. Deploy damages or
 * cures each target, adds buffs, stores the totals on the release data and runs the skill's
 * behaviour tree. Its finally block then disposes the targets and drops that reference, so locks
 * last for one deploy only.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Carries out a skill's releases. A release is a DData in the battle's SkillRelease (SkillData,
    /// Config, Position, Wave, …). Deploying it picks the targets (locked ones, else those at the
    /// skill's site and side within its Area of the release position), deals DamagePercent of the
    /// unit's attack to them (damage skills) or heals them by it (cure skills), puts the skill's
    /// buff on them and runs the skill's behaviour tree on them.
    /// </summary>
    public class SkillDeployer
    {
        private readonly SkillData m_Skill;
        /// <summary>
        /// Shared between the lock calls and the next DeploySkill, which consumes and clears them;
        /// SkillData's disposal clears them too.
        /// </summary>
        private readonly List<long> m_LockTargets = new List<long>();
        private Fix3? m_LockPos;

        public SkillDeployer(SkillData skill)
        {
            m_Skill = skill;
        }

        private BaseBattleField BattleField => m_Skill.BattleField;

        /// <summary>
        /// Makes the release data of releaseId (parentId: the release it comes from, 0 for none).
        /// </summary>
        public DData CreateReleaseData(long releaseId, long parentId, SubUnit target = null)
        {
            DData data = new DData();
            data.Set(DataKey.SkillData, m_Skill);
            data.Set("Config", m_Skill.Config);
            data.SetLong("ReleaseID", releaseId);
            data.SetLong("ParentID", parentId);
            // The caster's position at creation is only a default; ReleaseSkill overwrites it with
            // the aim position, and it is zero when the skill has no unit.
            data.Set(DataKey.Position, m_Skill.Unit?.Position ?? Fix3.zero);
            if (target != null)
            {
                data.SetLong("Target", target.Id);
            }
            // Add sets the reference count to 1 even if the id already existed; the caller owns
            // that reference, dropped by Deploy's finally or by ReleaseSkill when a listener takes
            // the release over.
            BattleField.SkillRelease.Add(releaseId, data);
            return data;
        }

        public void LockTarget(SubUnit unit)
        {
            m_LockTargets.Clear();
            if (unit != null)
            {
                m_LockTargets.Add(unit.Id);
            }
        }

        /// <summary>
        /// Locks these targets for the next release; the array is taken over (disposed here).
        /// </summary>
        public void LockTargets(LongArray targets)
        {
            m_LockTargets.Clear();
            if (targets?.Array != null)
            {
                m_LockTargets.AddRange(targets.Array);
                targets.Dispose();
            }
        }

        public void LockSkillPos(Fix3 pos)
        {
            m_LockPos = pos;
        }

        public void Clear()
        {
            m_LockTargets.Clear();
            m_LockPos = null;
        }

        /// <summary>
        /// The units a release would hit: the skill's site and side, within Area of the release
        /// position (0: the whole field), nearest first. Null when the release is gone.
        /// </summary>
        public LongArray GetSelectTargets(long releaseId)
        {
            DData data = BattleField.SkillRelease.Get(releaseId);
            if (data == null)
            {
                return null;
            }
            SubUnit self = m_Skill.Unit;
            UnitSkillConfig config = m_Skill.Config;
            LongArray array = LongArray.Create();
            // Self and Target sites return at once, so camp, requirement, Area and TargetNum never
            // filter them; Target gives an empty array when the unit has no living fight target.
            if (config.SkillSite == SkillSite.Self)
            {
                array.Add(self.Id);
                return array;
            }
            if (config.SkillSite == SkillSite.Target)
            {
                SubUnit target = BattleField.FightComponent.GetEnemyUnit(self.Id, false);
                if (target != null && !target.IsDie)
                {
                    array.Add(target.Id);
                }
                return array;
            }
            Fix3 pos = data.Query<Fix3>(DataKey.Position);
            List<SubUnit> found = new List<SubUnit>();
            foreach (SubUnit unit in BattleField.BattleUnit.GetUnits())
            {
                if (unit.IsDie || unit.CantSelected || !m_Skill.CheckCamp(unit.TeamData))
                {
                    continue;
                }
                if (!SingleComponent<SkillHelper>.Instance.IsSatisfySite(self, config.SkillSite, unit))
                {
                    continue;
                }
                if (config.SkillRequire > 0 && !SingleComponent<SkillHelper>.Instance.IsSatisfyRequire(m_Skill, unit))
                {
                    continue;
                }
                // Distance is on x only, widened by the unit's body width: with Area 3 and width
                // 1, a unit 3.5 from pos is kept and one 4.5 away is dropped; Area 0 or less skips
                // the check.
                if (config.Area > Fix64.zero && Fix64.Abs(unit.Position.x - pos.x) > config.Area + unit.FullBodyWidth)
                {
                    continue;
                }
                found.Add(unit);
            }
            // Equal distances are ordered by Id, so the same units give the same order every time.
            found.Sort((a, b) =>
            {
                int c = Fix64.Abs(a.Position.x - pos.x).CompareTo(Fix64.Abs(b.Position.x - pos.x));
                return c != 0 ? c : a.Id.CompareTo(b.Id);
            });
            // The cap is applied after sorting, so the nearest are kept: five found with TargetNum
            // 2 gives the two nearest; 0 or a missing key means no cap.
            int count = config.Other.QueryInt("TargetNum", 0);
            for (int i = 0; i < found.Count && (count <= 0 || i < count); i++)
            {
                array.Add(found[i].Id);
            }
            return array;
        }

        /// <summary>
        /// Carries out the release; its data goes when the behaviour tree is done with it.
        /// </summary>
        public void DeploySkill(long releaseId, bool isHandle = false)
        {
            DData data = BattleField.SkillRelease.Get(releaseId);
            if (data == null)
            {
                return;
            }
            if (m_LockPos.HasValue)
            {
                // Set before target selection, so an area pick centres on the locked position.
                data.Set(DataKey.Position, m_LockPos.Value);
            }
            LongArray targets;
            if (m_LockTargets.Count > 0)
            {
                targets = LongArray.Create(m_LockTargets);
            }
            else
            {
                // The fallback keeps targets non-null, since Deploy loops over it and disposes it.
                targets = GetSelectTargets(releaseId) ?? LongArray.Create();
            }
            // Cleared before deploying so the locks cannot leak into a later release.
            Clear();
            // Runs without being awaited: DeploySkill returns before the behaviour tree has
            // finished.
            Deploy(releaseId, data, targets).Coroutine();
        }

        private async ETTask Deploy(long releaseId, DData data, LongArray targets)
        {
            SubUnit self = m_Skill.Unit;
            UnitSkillConfig config = m_Skill.Config;
            int skillKind = m_Skill.GetSkillKind();
            BaseBattleField battleField = BattleField;
            try
            {
                // SkillRelease buff triggers fire once per release, before any hit, even when
                // there are no targets.
                self.BuffComponent?.ReleaseBuff(MethodTriggerType.SkillRelease, self);
                long causeDamage = 0;
                long originCure = 0;
                for (int i = 0; i < targets.Count; i++)
                {
                    // A target may have died or gone between selection and now; it is skipped.
                    SubUnit target = battleField.GetUnit(targets[i], true);
                    if (target == null || target.IsDie)
                    {
                        continue;
                    }
                    if (config.IsDamageSkill && config.DamagePercent > Fix64.zero)
                    {
                        bool isCrit = self.GetIsCrit(target.Id, config.SkillCrit);
                        // DamagePercent is a percentage: 150 passes a factor of 1.5; a crit then
                        // multiplies by CritDamage and truncates, e.g. 200 at 1.5 gives 300.
                        int damage = self.GetDamage(target.Id, config.DamagePercent / Fix64.hundred);
                        if (isCrit)
                        {
                            damage = (damage * self.UnitData.CritDamage).int_value;
                        }
                        // Sums what Damage reports, which may differ from the damage passed in.
                        causeDamage += target.Damage(damage, isCrit, self.Id, releaseId, skillKind);
                        self.BuffComponent?.ReleaseBuff(MethodTriggerType.SkillHit, target);
                    }
                    else if (config.IsCureSkill && config.DamagePercent > Fix64.zero && target.LifeComponent != null)
                    {
                        // The cure depends on the caster's attack only: attack 400 at 25 percent
                        // cures 100; originCure keeps this asked amount while causeDamage adds
                        // what DoCure reports.
                        int cure = (self.UnitData.Attack * (config.DamagePercent / Fix64.hundred)).int_value;
                        originCure += cure;
                        causeDamage += target.LifeComponent.DoCure(cure, self, "Skill", false, skillKind, releaseId);
                    }
                    // The buff is added to every living target, whether or not it was damaged or
                    // cured.
                    if (config.Buffs > 0)
                    {
                        SingleComponent<BuffHelper>.Instance.AddBuff(config.Buffs, target, self, releaseId);
                    }
                }
                // Stored before the tree runs so its nodes can read the totals.
                data.SetLong(DataKey.CauseSkillDamage, causeDamage);
                data.SetLong(DataKey.OriginCure, originCure);
                NPBehave.NPBehaveData behaveData = BattleDataSystem.GetBehaveData(config.BehaviorId);
                if (behaveData != null)
                {
                    ETRuntimeTree tree = new ETRuntimeTree(battleField, m_Skill, releaseId, behaveData);
                    await tree.Run(targets);
                }
                battleField.MsgManager.Publish("AfterReleaseSkill", releaseId);
            }
            finally
            {
                targets.Dispose();
                // Runs even if the tree throws; the release data goes now unless something else
                // retained it.
                battleField.SkillRelease.RefRelease(releaseId);
            }
        }
    }
}
