/*
 * Turns battle events into releases of one configured skill. Init reads the check type, use cap,
 * interval and subtype from the skill's extra config and subscribes at most one handler; every
 * handler runs PreCheck and then TriggerSkill. PreCheck and the HP-change helper share mutable
 * state: a use counter that resets each interval window and disables the release data once it
 * reaches the cap, and per-unit HP accumulators. Init must run before any event arrives, and
 * Dispose drops that state. Trigger always returns false, so this skill fires only through the
 * subscriptions.
 */
using System.Collections.Generic;
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 检查触发BUFF
    /// </summary>
    public class BattleCheckTrigger : ATrigger
    {
        SkillData m_SkillData;
        /// <summary>
        /// Uses counted so far; PreCheck resets it to zero whenever a new interval window starts.
        /// </summary>
        int m_Count;
        /// <summary>
        /// Use cap taken from TriggerValue; zero or less means unlimited.
        /// </summary>
        int m_MaxCount;
        /// <summary>
        /// Length of a counting window from BattleCheckInteval; zero or less turns off the windowed
        /// reset.
        /// </summary>
        Fix64 m_Inteval;
        /// <summary>
        /// Index of the current window, floor(FixedTime / m_Inteval); with an interval of 5, time
        /// 12 gives window 2.
        /// </summary>
        Fix64 m_IntevalTime;
        string m_CheckType;
        /// <summary>
        /// For HP-change checks, picks how changes are counted (0 any change, 1 accumulated
        /// percentage); for Check_HeroControlResisted, a positive value is the only marker id
        /// accepted.
        /// </summary>
        int m_SubType;
        /// <summary>
        /// Percentage of max HP that subtype 1 uses as its threshold.
        /// </summary>
        Fix64 m_SubTypeValue;
        /// <summary>
        /// Carry-over HP per unit id for subtype 1, created on first use.
        /// </summary>
        Dictionary<long, Fix64> m_SubTypeRecords;
        public override bool IsInstant { get { return false; } }

        /// <summary>
        /// Returns a new instance on each call, so each caller gets its own counters and records.
        /// </summary>
        public override ATrigger GetObj()
        {
            return new BattleCheckTrigger();
        }

        public override void Init(SkillData data)
        {
            m_SkillData = data;
            m_Count = 0;
            m_MaxCount = data.Config.TriggerValue.int_value;

            m_CheckType = data.Other.QueryString("BattleCheckType");
            m_SubType = data.Other.QueryInt("BattleCheckSubType", 0);
            m_SubTypeValue = data.Other.QueryFix64("BattleCheckSubTypeValue");
            // With no check type, no handler is subscribed and the skill can never fire; the
            // interval is also left at zero.
            if (string.IsNullOrEmpty(m_CheckType)) {
                Log.Error($"{data.SkillID} 技能未配置检查时机点");
                return;
            }
            m_Inteval = data.Other.QueryFix64("BattleCheckInteval");
            if (m_Inteval > Fix64.zero)
            {
                // Seeds the window index with the current time, so the counter resets only after
                // time moves into a later window.
                m_IntevalTime = Fix64.Floor(m_SkillData.BattleField.FrameTimer.FixedTime / m_Inteval);
            }

            // Most types subscribe to a message of the same name. Some cases map to a differently
            // named message. Any type not listed goes through the shared BattleUnitCheck message,
            // and the handler filters it by key.
            switch (m_CheckType)
            {
                case "BattleCheckStartMainSkill": // 释放主动技能
                    BattleMsgExtend.Subscribe<SkillData>((BattleComponent)data, m_CheckType, OnStartMainSkill);
                    break;
                case "AfterReleaseSkill": // 释放完主动技能
                    BattleMsgExtend.Subscribe<long>((BattleComponent)data, m_CheckType, OnAfterMainSkill);
                    break;
                case "BattleCheckStartShapeSkill": // 释放变身技能
                    BattleMsgExtend.Subscribe<SkillData>((BattleComponent)data, m_CheckType, OnStartShapeSkill);
                    break;
                case "BattleCheckAfterSummon": // 召唤物进场时
                    BattleMsgExtend.Subscribe<SkillData, SubUnit>((BattleComponent)data, m_CheckType, OnAfterSummon);
                    break;
                case "AfterSummon": // 召唤技能释放时
                    BattleMsgExtend.Subscribe<SkillData>((BattleComponent)data, "ReleaseSummonSkill", OnReleaseSummonSkill);
                    break;
                case "BattleCheckBeforeHeroDie": // 英雄死亡前
                    BattleMsgExtend.Subscribe<SubUnit, SubUnit>((BattleComponent)data, m_CheckType, OnBeforeHeroDie);
                    break;
                case "Check_StartAttack": // 开始普攻
                    BattleMsgExtend.Subscribe<SubUnit>((BattleComponent)data, m_CheckType, OnStartNormalAttack);
                    break;
                case "Check_ChangeHp": // 角色受到治疗、伤害
                    BattleMsgExtend.Subscribe<SubUnit, SubUnit, int, int>((BattleComponent)data, "BattleUnitHpChangeCheck", OnBattleUnitHpChangeCheck);
                    break;
                case "Check_ResistControl": // 充能首次满层
                    BattleMsgExtend.Subscribe<long, int>((BattleComponent)data, "RefreshResistControl", OnRefreshResistControl);
                    break;
                case "Check_HeroControlResisted": // 英雄身上的控制免疫
                    BattleMsgExtend.Subscribe<long, int>((BattleComponent)data, "HeroControlResisted", OnHeroControlResisted);
                    break;
                default:
                    BattleMsgExtend.Subscribe<SubUnit, SubUnit, string>((BattleComponent)data, "BattleUnitCheck", OnBattleUnitCheck);
                    break;
            }
        }


        /// <summary>
        /// Drops the skill reference and the HP records; m_Count is set back to zero by the next
        /// Init.
        /// </summary>
        public override void Dispose(SkillData data)
        {
            base.Dispose(data);
            m_SkillData = null;
            m_CheckType = null;
            m_SubTypeRecords?.Clear();
            m_SubTypeRecords = null;
        }
        //检查消耗次数，位置限制，血量限制，概率
        bool PreCheck(SubUnit target, SubUnit from = null)
        {
            if (!BaseTrigger(m_SkillData)) return false;

            // Moving into a later window clears the use counter, so the cap applies per window:
            // with interval 5, a call at time 15.2 gives window 3 > 2, and m_Count goes back to 0.
            if(m_Inteval > Fix64.zero)
            {
                if(m_SkillData.BattleField?.FrameTimer != null)
                {
                    var time = Fix64.Floor(m_SkillData.BattleField.FrameTimer.FixedTime / m_Inteval);
                    if(time > m_IntevalTime)
                    {
                        m_IntevalTime = time;
                        m_Count = 0;
                    }
                }
            }

            // Once the cap is reached, every later event in the same window is rejected.
            if (m_MaxCount > 0)
                if (m_Count >= m_MaxCount)
                    return false;

            if (!CheckFromUnit(m_SkillData, from)) return false;
            if (!CheckToUnit(m_SkillData, target)) return false;

            // CheckLowHpLimit is a percentage: 30 needs the target below 30% HP (HpPercent < 0.3);
            // zero or absent skips this test.
            var minHp = m_SkillData.Other.QueryFix64("CheckLowHpLimit");
            if(minHp > Fix64.zero)
            {
                if (target.HpPercent >= minHp / Fix64.hundred)
                    return false;
            }

            if (!CheckProp(m_SkillData)) return false;

            // A use is counted only after all checks pass, so rejected events cost nothing; the
            // last allowed use also sets Disable on the release data.
            if (m_MaxCount > 0)
            {
                m_Count++;
                if (m_Count >= m_MaxCount)
                    m_SkillData.GetReleaseData().SetBoolean("Disable", true);
            }
            return true;
        }

        /// <summary>
        /// With no trigger unit, the skill is aimed at the unit and released at its position.
        /// Otherwise a new release is built for the unit, tagged with the trigger unit's id (and
        /// the other unit's id when given), placed at the unit's position and deployed.
        /// </summary>
        void TriggerSkill(SubUnit unit, SubUnit triggerUnit = null, SubUnit otherUnit = null)
        {
            if (triggerUnit == null)
            {
                m_SkillData.Deployer.LockTarget(unit);
                m_SkillData.ReleaseSkill(unit.Position);
            }
            else
            {
                m_SkillData.ResetTime();
                var uiid = m_SkillData.BattleField.IDGenerater.Get();
                var data = m_SkillData.Deployer.CreateReleaseData(uiid, 0, unit);
                data.SetLong("CheckTriggerId", triggerUnit.Id);
                if (otherUnit != null)
                    data.SetLong("CheckTargetId", otherUnit.Id);
                data.Set("Position", unit.Position);
                m_SkillData.Deployer.DeploySkill(uiid);
            }
        }

        // 释放主动技能
        void OnStartMainSkill(SkillData skillData)
        {
            var unit = skillData.Unit;
            if (!PreCheck(unit)) return;
            TriggerSkill (unit, unit);
        }

        // 释放完主动技能
        void OnAfterMainSkill(long releaseID)
        {
            // Only a release id arrives, so the skill and its unit are looked up; unavailable
            // releases, missing data and disposed units are ignored.
            var bf = m_SkillData?.BattleField;
            if (bf == null || bf.UnAvailableSkill(releaseID)) return;
            var skillData = bf.SkillRelease.Get(releaseID)?.Query<SkillData>("SkillData");
            var unit = skillData?.Unit;
            if (unit == null || unit.IsDisposed)
                return;
            if (!PreCheck(unit)) return;
            TriggerSkill(unit, unit);
        }

        // 释放变身技能
        void OnStartShapeSkill(SkillData skillData)
        {
            var unit = skillData.Unit;
            if (!PreCheck(unit)) return;
            TriggerSkill(unit, unit);
        }

        // 召唤物进场时
        void OnAfterSummon(SkillData skillData, SubUnit unit)
        {
            // The summoned unit is the target; the summoner is the source for PreCheck and also
            // the trigger unit.
            if (!PreCheck(unit, skillData.Unit)) return;
            TriggerSkill(unit, skillData.Unit);
        }

        // 召唤技能释放时
        void OnReleaseSummonSkill(SkillData skillData)
        {
            var unit = skillData?.Unit;
            if (unit == null || unit.IsDisposed) return;
            // The summoner is checked as both target and source.
            if (!PreCheck(unit, unit)) return;
            TriggerSkill(unit, unit);
        }

        // 英雄死亡前
        void OnBeforeHeroDie(SubUnit fromUnit, SubUnit unit)
        {
            // The dying hero is the target; fromUnit is checked as the source and tagged as the
            // trigger unit.
            if(!PreCheck(unit, fromUnit))return;
            TriggerSkill(unit, fromUnit);
        }

        void OnStartNormalAttack(SubUnit unit)
        {
            if(!PreCheck(unit))return;
            TriggerSkill(unit, unit);
        }

        /// <summary>
        /// Shared handler for every check type not matched in Init; messages carrying another key
        /// are ignored.
        /// </summary>
        void OnBattleUnitCheck(SubUnit fromUnit, SubUnit toUnit, string key)
        {
            if (key != m_CheckType) return;

            var isEnemy = m_SkillData.Config.IsEnemy;
            var revertCheckSource = m_SkillData.Other.QueryBoolean("RevertCheckSource");
            if (revertCheckSource)
            { //检查的触发来源是发起者，影响自己封装BATTLEUNIT触发的
                var temp = toUnit;
                toUnit = fromUnit;
                fromUnit = temp;
            }
            SubUnit triggerUnit = null;
            SubUnit otherUnit = null;
            // Receiver-side keys make the receiving unit the trigger unit; all other keys make the
            // source the trigger unit. The swaps then leave toUnit as the trigger unit when
            // IsEnemy is false, and as the other unit when it is true. Example: Check_Hited from A
            // to B targets B, or targets A when IsEnemy is set.
            switch (key)
            {
                case "Check_Shielded":
                case "Check_Hited":
                case "Check_ShapeHited":
                case "Check_AnyHited":
                case "Check_AnySkillHited":
                case "Check_PreHeroSkillHited":
                case "Check_Cured":
                    triggerUnit = toUnit;
                    otherUnit = fromUnit;
                    if (isEnemy)
                    {
                        var temp = toUnit;
                        toUnit = fromUnit;
                        fromUnit = temp;
                    }
                    break;
                default:
                    triggerUnit = fromUnit;
                    otherUnit = toUnit;
                    if (!isEnemy)
                    {
                        var temp = toUnit;
                        toUnit = fromUnit;
                        fromUnit = temp;
                    }
                    break;
            }
            // The camp check is on the trigger unit and runs before PreCheck, so events it rejects
            // consume no use.
            if (!CheckTriggerUnitCamp(m_SkillData, triggerUnit)) return;
            if (!PreCheck(toUnit, fromUnit)) return;
            TriggerSkill(toUnit, triggerUnit, otherUnit);
        }

        void OnBattleUnitHpChangeCheck(SubUnit fromUnit, SubUnit toUnit, int changeHp, int originChgHp)
        {
            var isEnemy = m_SkillData.Config.IsEnemy;
            // operUnit and oppUnit keep the original receiver and source from before the swap. The
            // receiver is the one camp-checked and tagged; the swap only changes whom the skill
            // targets, which is the source when IsEnemy is set.
            var operUnit = toUnit;
            var oppUnit = fromUnit;
            if (operUnit == null) return;
            if (isEnemy)
            {
                var temp = toUnit;
                toUnit = fromUnit;
                fromUnit = temp;
            }
            if (!CheckTriggerUnitCamp(m_SkillData, operUnit)) return;
            var count = GetBattleCheckSubTypeTriggerCount(operUnit, changeHp, originChgHp);
            if (count <= 0) return;
            // Each count is one release, and PreCheck runs on every pass, so the cap can stop the
            // loop partway: with 3 counts and one use left, only one release happens.
            for (int i = 0; i < count; i++)
            {
                if (!PreCheck(toUnit, fromUnit)) return;
                TriggerSkill(toUnit, operUnit, oppUnit);
            }
        }

        void OnRefreshResistControl(long unitId, int count)
        {
            // Only a positive count triggers.
            if (count <= 0) return;

            var unit = m_SkillData?.BattleField?.GetUnit(unitId, false);
            if (unit == null) return;
            if (!CheckTriggerUnitCamp(m_SkillData, unit)) return;
            if (!PreCheck(unit, unit)) return;
            TriggerSkill(unit, unit);
        }

        void OnHeroControlResisted(long unitId, int markerId)
        {
            // A positive subtype limits this to one marker id; zero accepts every marker.
            if (m_SubType > 0 && m_SubType != markerId)
                return;

            var unit = m_SkillData?.BattleField?.GetUnit(unitId, false);
            if (unit == null) return;
            if (!CheckTriggerUnitCamp(m_SkillData, unit)) return;
            if (!PreCheck(unit, unit)) return;
            TriggerSkill(unit, unit);
        }

        /// <summary>
        /// Subtype 0 and any unknown subtype fire once for any nonzero change, whatever its sign.
        /// </summary>
        int GetBattleCheckSubTypeTriggerCount(SubUnit unit, int changeHp, int originChgHp)
        {
            switch (m_SubType)
            {
                case 0:
                    return changeHp == 0 ? 0 : 1; // 当前受到或恢复Hp
                case 1:
                    return GetAccCostHpPercentTriggerCount(unit, changeHp); // 累计消耗Hp上限百分比
                default:
                    return changeHp == 0 ? 0 : 1;
            }
        }

        /// <summary>
        /// Adds positive HP changes per unit and returns how many whole thresholds (m_SubTypeValue
        /// percent of max HP) were reached, storing the remainder. Example: MaxHp 1000 with value
        /// 10 gives a threshold of 100; a stored 30 plus a change of 250 makes 280, so 2 triggers
        /// and 80 is stored.
        /// </summary>
        int GetAccCostHpPercentTriggerCount(SubUnit unit, int changeHp)
        {
            // Dead units, zero or negative changes and a non-positive percentage never count, and
            // the record is left unchanged.
            if (unit == null || unit.IsDie || unit.MaxHp <= 0 || changeHp <= 0 || m_SubTypeValue <= Fix64.zero)
                return 0;

            if (m_SubTypeRecords == null)
                m_SubTypeRecords = new Dictionary<long, Fix64>();

            var accHp = m_SubTypeRecords.TryGetValue(unit.Id, out var hp) ? hp : Fix64.zero;
            accHp += changeHp;

            var triggerHp = unit.MaxHp * m_SubTypeValue / Fix64.hundred;
            // If the threshold comes out at zero or below, the total is still stored but nothing
            // triggers.
            if (triggerHp <= Fix64.zero)
            {
                m_SubTypeRecords[unit.Id] = accHp;
                return 0;
            }

            var count = Fix64.Floor(accHp / triggerHp).int_value;
            if (count <= 0)
            {
                m_SubTypeRecords[unit.Id] = accHp;
                return 0;
            }

            m_SubTypeRecords[unit.Id] = accHp - count * triggerHp;
            return count;
        }

        /// <summary>
        /// The polling path never fires this trigger; releases come only from the subscribed
        /// handlers.
        /// </summary>
        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
