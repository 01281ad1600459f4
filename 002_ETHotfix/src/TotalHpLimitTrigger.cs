/*
 * Watches team HP updates and releases the skill each time the team's HP fraction crosses the
 * configured line, once on entering the range and once on leaving it. The crossing state is kept
 * in the owner's BattleData under the skill id as text. TriggerSkillAdd is set to show which
 * direction was crossed before each release.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 队伍总血量限制触发的技能
    /// </summary>
    public class TotalHpLimitTrigger : CommonTrigger
    {
        private SkillData m_SkillData;
        private TeamData m_TeamData;

        public override bool IsInstant => false;

        /// <summary>
        /// Returns a fresh object on each call, because every instance stores its own SkillData.
        /// </summary>
        public override ATrigger GetObj()
        {
            return new TotalHpLimitTrigger();
        }

        public override void Init(SkillData data)
        {
            m_SkillData = data;
            m_TeamData = data.Unit.TeamData;
            data.Subscribe("UpdateTotalHp", (TeamData teamData) => { OnUpdateTotalHp(teamData); }, true);
        }

        private void OnUpdateTotalHp(TeamData teamData)
        {
            if (!m_SkillData.CheckCamp(teamData)) return;
            Fix64 value = m_SkillData.Config.TriggerValue / Fix64.hundred;
            BattleData battleData = m_SkillData.Unit.BattleData;
            bool isHighLimit = m_SkillData.Other.QueryBoolean("IsHighLimit");
            string strTId = SingleComponent<BattleValueComponent>.Instance.Int2Str(m_SkillData.SkillID);
            var (hp, maxHp) = teamData.GetHp();
            // Teams with no max HP are ignored before BaseTrigger is checked.
            if (maxHp <= 0)
            {
                return;
            }
            //判断技能触发条件
            if (!BaseTrigger(m_SkillData, true)) return;
            Fix64 per = Fix64.New(hp * 1f / maxHp);
            bool release = false;
            // IsHighLimit switches the test from at-or-below to at-or-above. For example,
            // TriggerValue 50 gives 0.5, and a team at 400 of 1000 HP gives 0.4, which releases
            // only in low-limit mode.
            if (isHighLimit)
            {
                release = per >= value;
            }
            else
            {
                release = per <= value;
            }
            Fix64 oldVal = battleData.QueryFix64(strTId);
            if (release)
            {
                // A stored 0 means not yet triggered. Setting it to 1 stops further updates inside
                // the range from firing again.
                if (oldVal <= 0)
                {
                    battleData.SetOther(strTId, Fix64.one);
                    battleData.SetBoolean("TriggerSkillAdd", true);
                    m_SkillData.ReleaseSkill();
                    m_SkillData.BattleField.BattleInfo.AddLog($"{SingleComponent<UnitHelper>.Instance.GetUnitFullName(m_SkillData.Unit.UnitId)}] 队伍总血量满足[{value.Format(4)}%]: 当前比例{per.Format(4)}%, 释放技能", m_SkillData.Unit.IsEnemy, false);
                }
            }
            else
             if (oldVal > 0)
            {
                // Leaving the range after a trigger resets the flag and releases again, with
                // TriggerSkillAdd false.
                battleData.SetOther(strTId, Fix64.zero);
                battleData.SetBoolean("TriggerSkillAdd", false);
                m_SkillData.ReleaseSkill();
                m_SkillData.BattleField.BattleInfo.AddLog($"{SingleComponent<UnitHelper>.Instance.GetUnitFullName(m_SkillData.Unit.UnitId)}] 队伍总血量不满足[{value.Format(4)}%]: 当前比例{per.Format(4)}%, 释放技能", m_SkillData.Unit.IsEnemy, false);
            }
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
