/*
 * Keeps a unit's battle skills and runs them each battle frame. OnAwake builds one SkillData per
 * configured skill id, skipping ids with no config, picks the first IsHandle skill as MainSkill
 * and subscribes to the frame update. Each frame, while the unit is alive, in battle and not
 * controlled, every skill advances its cooldown by one frame and is released when its automatic
 * check passes. The other release methods handle the main skill, a shape skill, a skill by id
 * (added on demand) and skills bound to a trigger type. Disposal unsubscribes and disposes every
 * skill.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The skills of a unit (its UnitConfig Skills). Each frame their cooldowns run and every skill
    /// whose trigger says so is released; the main skill (the first hand skill) can also be
    /// released on demand (player input).
    /// </summary>
    public class UnitSkillComponent : BattleComponent
    {
        private readonly List<SkillData> m_Skills = new List<SkillData>();

        /// <summary>
        /// The owning unit, taken from the parent BasicUnit's Unit; null when there is no parent or
        /// that unit is not a SubUnit.
        /// </summary>
        public SubUnit SubUnit => GetParent<BasicUnit>()?.Unit as SubUnit;

        /// <summary>
        /// Set only in OnAwake, to the first configured skill whose config IsHandle, and cleared on
        /// dispose; for skills [A, B, C] with B and C handle skills, B is the main one.
        /// </summary>
        public SkillData MainSkill { get; private set; }

        public bool ExistMain => MainSkill != null;

        /// <summary>
        /// Scans the skills on each read; true as soon as one has the Active release type.
        /// </summary>
        public bool ExistActive
        {
            get
            {
                for (int i = 0; i < m_Skills.Count; i++)
                {
                    if (m_Skills[i].Config.SkillReleaseType == SkillReleaseType.Active)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the live list itself, so a caller's change alters this component's skills.
        /// </summary>
        public List<SkillData> Skills => m_Skills;

        protected override void OnAwake()
        {
            SubUnit unit = SubUnit;
            // A missing unit or RefData leaves the component with no skills, but it still
            // subscribes below.
            int[] skills = unit?.RefData?.Skills;
            if (skills != null)
            {
                foreach (int skillId in skills)
                {
                    UnitSkillConfig config = UnitSkillConfigCategory.Instance.GetSkill(skillId);
                    // Ids without a skill config are skipped, so Skills can hold fewer entries
                    // than the unit's config lists.
                    if (config == null)
                    {
                        continue;
                    }
                    SkillData skill = AddSkill(config);
                    if (MainSkill == null && config.IsHandle)
                    {
                        MainSkill = skill;
                    }
                }
            }
            // Removed again in OnDisposed; without that the frame timer would go on calling this
            // component after disposal.
            BattleField.FrameTimer.BattleFrameUpdate += OnBattleUpdate;
        }

        private SkillData AddSkill(UnitSkillConfig config)
        {
            // The skill joins the list before Init runs on it.
            SkillData skill = Create<SkillData>(BattleField, this);
            m_Skills.Add(skill);
            skill.Init(SubUnit, config);
            return skill;
        }

        public SkillData GetSkillData(int skillId)
        {
            for (int i = 0; i < m_Skills.Count; i++)
            {
                if (m_Skills[i].SkillID == skillId)
                {
                    return m_Skills[i];
                }
            }
            return null;
        }

        private void OnBattleUpdate()
        {
            SubUnit unit = SubUnit;
            // The whole frame is skipped in these cases, so cooldowns do not advance while the
            // unit is controlled or out of battle.
            if (unit == null || unit.IsDie || !BattleField.InBattle || unit.BuffComponent?.IsControlled == true)
            {
                return;
            }
            // Frame length from milliseconds to seconds; a 50 ms frame gives a delta of 0.05.
            Fix64 delta = Fix64.New(BattleFrameTimerComponent.FrameMs) / 1000;
            // Loops over a copy because AddSkill appends to the list and OnDisposed clears it, and
            // either can happen during a release.
            SkillData[] skills = m_Skills.ToArray();
            for (int i = 0; i < skills.Length; i++)
            {
                SkillData skill = skills[i];
                // Skills disposed by an earlier release in the same frame are passed over.
                if (skill.IsDisposed)
                {
                    continue;
                }
                skill.Update(delta);
                if (skill.CheckSkill(true))
                {
                    skill.ReleaseSkill(skill.GetPosition());
                }
                // A release can kill the unit or dispose this component; the remaining skills then
                // get no update this frame.
                if (IsDisposed || unit.IsDie)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Releases the main skill by hand when its trigger allows; false when it did not fire.
        /// </summary>
        public bool ReleaseSkill(bool isAuto, bool isHandle)
        {
            SkillData skill = MainSkill;
            // isAuto goes to CheckSkill; with no main skill or a failed check nothing is released.
            if (skill == null || !skill.CheckSkill(isAuto))
            {
                return false;
            }
            skill.ReleaseSkill(skill.GetPosition(), isHandle, false);
            return true;
        }

        /// <summary>
        /// Releases the skill skillId at position whatever its trigger says (a buff's kill skill).
        /// </summary>
        public void ReleaseSkill(int skillId, Fix3 position)
        {
            SkillData skill = GetSkillData(skillId);
            // An id the unit lacks is created from its config and kept, so later frames update and
            // auto-release it like a configured skill.
            if (skill == null)
            {
                UnitSkillConfig config = UnitSkillConfigCategory.Instance.GetSkill(skillId);
                if (config == null)
                {
                    return;
                }
                skill = AddSkill(config);
            }
            // No CheckSkill here, so the skill fires whatever its trigger or cooldown says.
            skill.ReleaseSkill(position, false, true);
        }

        /// <summary>
        /// Releases a shape (castle) skill when its trigger allows.
        /// </summary>
        public bool ReleaseShapeSkill(SkillData skill, bool isAuto, bool isHandle)
        {
            if (skill == null || !skill.CheckSkill(isAuto))
            {
                return false;
            }
            // Published before the release, so subscribers see the skill before it fires.
            BattleField.MsgManager.Publish("BattleCheckStartShapeSkill", skill);
            skill.ReleaseSkill(skill.GetPosition(), isHandle, false);
            return true;
        }

        /// <summary>
        /// Releases the skills bound to a moment of the unit's life (RefTriggerType, e.g. just
        /// before it dies).
        /// </summary>
        public void OnTriggerSkill(RefTriggerType triggerType, SubUnit from, SubUnit target)
        {
            // Works on a copy, as a release can change the list; each matching skill fires at the
            // unit's own position.
            SkillData[] skills = m_Skills.ToArray();
            for (int i = 0; i < skills.Length; i++)
            {
                if (!skills[i].IsDisposed && skills[i].Config.RefTriggerType == triggerType)
                {
                    skills[i].ReleaseSkill(SubUnit.Position, false, true);
                }
            }
        }

        protected override void OnDisposed()
        {
            // The battle field or its frame timer may already be gone when this component is
            // disposed.
            if (BattleField?.FrameTimer != null)
            {
                BattleField.FrameTimer.BattleFrameUpdate -= OnBattleUpdate;
            }
            // The list is emptied before the skills are disposed, so it holds none of them during
            // their disposal.
            SkillData[] skills = m_Skills.ToArray();
            m_Skills.Clear();
            for (int i = 0; i < skills.Length; i++)
            {
                skills[i].Dispose();
            }
            MainSkill = null;
        }
    }
}
