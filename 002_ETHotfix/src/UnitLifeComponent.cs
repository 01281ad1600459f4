/*
 * Tracks a battle unit's health as HP lost rather than HP left, so current HP is max HP minus that
 * loss and follows any change to max HP. Healing runs through GetRealCure, which scales the amount
 * by bonus and reduction ratios and gives part of it to life-steal buffs. DoCure then applies the
 * heal, stores overheal, updates team totals, fires buffs and publishes messages. DoDamage applies
 * a camp-based reduction, lets shields absorb first, keeps protected units at 1 HP and caps the
 * loss at max HP. For units with a life time, a self-rescheduling SurviveTask started at battle
 * start drains HP each tick until the unit dies, the battle ends or it is cancelled.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 战斗体生命负责组件
    /// </summary>
    [HideInHierarchy]
    public class UnitLifeComponent : BattleComponent
    {
        /// <summary>
        /// DoCure clamps it at 0 and DoDamage caps it at MaxHp; each change is copied to
        /// UnitData.TempCostHp.
        /// </summary>
        private int m_CostHp = 0; //已损失血量
        /// <summary>
        /// Set by RefreshShow; only a shown unit gets the survive drain started at battle start.
        /// </summary>
        private bool m_IsShow;
        private SubUnit m_Unit;
        /// <summary>
        /// Cancellation source of the running SurviveTask, null when none runs; DoSurviveTask
        /// replaces it and StopSurviveTask cancels and clears it.
        /// </summary>
        private BattleCancellationTokenSource m_SurviveCancel;
        
        public int CurHp
        {
            // Example: MaxHp 1000 and m_CostHp 250 give 750; if MaxHp rises to 1200 the same loss
            // gives 950.
            get { return this.MaxHp - m_CostHp; }
        }

        public int MaxHp
        {
            get { return this.m_Unit.UnitData.Hp; }
        }

        public int CurShield
        {
            get { return m_Unit.UnitData.Shield.TotalRemainShield; }
        }

        public int MaxShield
        {
            get { return m_Unit.UnitData.Shield.TotalShield; }
        }

        public Fix64 HpPercent
        {
            get
            {
                // A zero or negative maximum returns zero instead of dividing by it.
                if (this.MaxHp <= 0)
                {
                    return Fix64.zero;
                }

                // A fraction, not a percent: 750 of 1000 gives 0.75, which GetRealCure multiplies
                // by 100 before comparing with LowHpLine.
                return Fix64.New(this.CurHp) / MaxHp;
            }
        }

        public Fix64 ShieldPercent
        {
            get
            {
                // Same zero guard as HpPercent, applied to shields.
                if (this.MaxShield <= 0)
                {
                    return Fix64.zero;
                }

                return Fix64.New(this.CurShield) / MaxShield;
            }
        }

        /// <summary>
        /// HP actually restored by the latest DoCure, after clamping at full health.
        /// </summary>
        public int LastCureHp { get; private set; }

        /// <summary>
        /// Skill kind passed to the latest DoCure.
        /// </summary>
        public int LastCureSkillKind { get; private set; }

        /// <summary>
        /// Raw damage passed to the latest DoDamage, before camp reduction, shields or clamping.
        /// </summary>
        public int LastCostHp { get; private set; }

        /// <summary>
        /// Running total of HP actually restored since awake or the last FillHp.
        /// </summary>
        public int CureHp { get; private set; }

        public int CostHp
        {
            get { return m_CostHp; }
        }

        protected override void OnAwake()
        {
            // Registers itself on the unit so other code reaches it through LifeComponent;
            // OnDisposed clears that link.
            m_Unit = GetParent<BasicUnit>().Unit as SubUnit;
            m_Unit.LifeComponent = this;
            CureHp = 0;
            LastCureHp = 0;
            m_CostHp = 0;
            // The bar is shown only for non-castle units that have HP and are not invincible, and
            // bosses only when they are summons; the NoShowLife flag in the unit's config can
            // still hide it.
            bool isShow = !m_Unit.IsCastle && m_Unit.UnitData.ExistHp && !m_Unit.UnitData.IsInvincible &&
                          (!m_Unit.IsBoss || m_Unit.IsSummon);
            isShow = isShow && !m_Unit.RefData.Other.QueryBoolean("NoShowLife");
            RefreshShow(isShow);
        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        public void RefreshShow(bool isShow)
        {
            m_IsShow = isShow;

            // A hidden unit subscribes to nothing, so its survive drain never starts.
            if (m_IsShow)
            {
                // In a non-PVE battle already running, StartBattle has already been published, so
                // the drain starts at once instead of waiting.
                if (m_Unit.BattleType != BattleType.PVE && m_Unit.BattleField.InBattle)
                {
                    OnStartBattle();
                    return;
                }

                this.Subscribe("StartBattle", OnStartBattle);
            }
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            // Stops the drain before m_Unit is cleared, because each SurviveTask step reads
            // m_Unit.
            StopSurviveTask();
            m_Unit.LifeComponent = null;
            m_Unit = null;
        }

        private void OnStartBattle()
        {
            DoSurviveTask();
        }

        /// <summary>
        /// 获取治疗减免计算
        /// </summary>
        public int GetRealCure(int cureHp, SubUnit fromUnit, string cureType = "None",
            long sourceReleaseId = -1, BuffData sourceBuff = null, BattleAnalyticsEvent sourceEvent = null)
        {
            // A NoCure buff zeroes the heal before any ratio is computed.
            if (m_Unit.BuffComponent.ExistBuff(BuffType.NoCure))
            {
                return 0;
            }

            //加成
            Fix64 plusPercentage = m_Unit.UnitData.CurePercent;

            // Buff value 629 is added unless the healer has UnitId 12001 and the target's buff
            // value 628 is nonzero.
            if (fromUnit == null || fromUnit.UnitId != 12001 || m_Unit.UnitData.GetBuffValue(628) == Fix64.zero)
            {
                plusPercentage += m_Unit.UnitData.GetBuffValue(629);
            }
            Fix64 plus = m_Unit.UnitData.GetBuffValue(670); //已损失气血加成
            // The bonus applies only while the target's HP percent is at or below the CuredAppend
            // buff's LowHpLine; with HpPercent 0.3 and LowHpLine 40, 30 is at most 40, so plus is
            // added.
            if (plus > 0)
            {
                BuffData buffData = m_Unit.BuffComponent.GetBuff(BuffType.CuredAppend);
                plusPercentage += HpPercent * 100f <= buffData.Other.QueryFix64("LowHpLine").int_value
                    ? plus
                    : Fix64.zero;
            }

            // Healer-side bonuses are added only when a healer with data is given.
            if (fromUnit?.UnitData != null)
            {
                plusPercentage += fromUnit.UnitData.CureTarget;
                //附加
                plusPercentage += fromUnit.UnitData.GetBuffValue(671);
                plusPercentage += fromUnit.UnitData.GetExtAttrValue(fromUnit.UnitAttr, "ExtCureTarget", m_Unit.UnitData);
                Fix64 plus2 = fromUnit.UnitData.GetBuffValue(670); //已损失气血加成
                if (plus2 > 0)
                {
                    BuffData buffData = fromUnit.BuffComponent.GetBuff(BuffType.CuredAppend);
                    plusPercentage += HpPercent * 100f <= buffData.Other.QueryFix64("LowHpLine").int_value
                        ? plus2
                        : Fix64.zero;
                }

                // A heal on oneself is lowered by the target's CureSelfDec attribute.
                if (fromUnit == m_Unit) //自己操作
                {
                    plusPercentage -= m_Unit.UnitAttr.Get("CureSelfDec");
                }
            }

            // Reductions from target and healer are summed into one divisor.
            Fix64 desPercentage = m_Unit.UnitData.CureDec;

            if (fromUnit?.UnitData != null)
            {
                desPercentage += fromUnit.UnitData.CureTargetDec;
            }

            // The divisor is floored at 1, so reductions never raise the heal and never divide by
            // zero or a negative; the correction is logged only when battle logging is on.
            if (desPercentage < Fix64.one)
            {
                if (GlobalConstant.PrintBattleLog)
                {
                    Log.Error($"{m_Unit.GetName()}  治疗减免比例异常 {desPercentage}，已修正为1");
                }

                desPercentage = Fix64.one;
            }

            var finalCureEx = m_Unit.UnitAttr.Get("FinalCureEx");
            var finalCureDecEx = m_Unit.UnitAttr.Get("FinalCureDecEx");
            var finalCureRatio = Fix64.one + finalCureEx - finalCureDecEx;

            // Example: cureHp 100, plus 1.5, des 1.25, FinalCureEx 0.2 and FinalCureDecEx 0.1 give
            // 100 × 1.2 × 1.1, about 132.
            cureHp = ((cureHp * (plusPercentage / desPercentage))* finalCureRatio).int_value;

            // Each active LootLife buff passes a share of the scaled heal to its source unit, or
            // to the unit named by CustomTargetId when that is above 0.
            var lootList = m_Unit.BuffComponent?.GetBuffList(BuffType.LootLife);
            if (lootList != null)
            {
                var totalLootValue = 0;
                for (var i = 0; i < lootList.Count; i++)
                {
                    var lootBuff = m_Unit.BuffComponent?.GetBuff(lootList[i]);
                    if (lootBuff != null && lootBuff.IsActive)
                    {
                        var toUnit = lootBuff.FromUnit;
                        var target = lootBuff.Other.QueryLong("CustomTargetId");
                        if (target > 0)
                        {
                            toUnit = BattleField.GetUnit(target);
                        }

                        if( toUnit?.LifeComponent!=null && toUnit.BattleData !=null)
                        {
                            var prevLootTime = toUnit.BattleData.QueryFix64("LootTime");
                            // Each receiver gets loot at most once per 1 unit of
                            // FrameTimer.FixedTime, tracked by LootTime in its BattleData; a
                            // skipped buff diverts nothing.
                            if (BattleField.FrameTimer.FixedTime - prevLootTime < Fix64.one) continue;
                            toUnit.BattleData.SetOther("LootTime", (Fix64)BattleField.FrameTimer.FixedTime);
                            // Value is a percent: a value of 20 with cureHp 132 gives about 26.
                            var lootValue = (lootBuff.Value / Fix64.hundred * cureHp).int_value;
                            totalLootValue += lootValue;
                            // isReal is left false, so the receiver runs its own GetRealCure and
                            // scales this amount again.
                            toUnit.LifeComponent.DoCure(lootValue, fromUnit, "Loot",
                                sourceReleaseId: sourceReleaseId, sourceBuff: sourceBuff,
                                sourceEvent: sourceEvent);
                        }
                    }
                }

                // Subtracts the computed loot shares, not what the receivers ended up healing.
                cureHp -= totalLootValue;
            }
            return cureHp;
        }

        /// <summary>
        /// 执行治疗，isReal 是否是真实治疗量
        /// </summary>
        public int DoCure(int cureHp, SubUnit fromUnit, string cureType = "None", bool isReal = false,
            int skillKind = 0,
            long sourceReleaseId = -1, BuffData sourceBuff = null, BattleAnalyticsEvent sourceEvent = null)
        {
            // No healing once the battle is over or for a dead unit.
            if (BattleField.IsOver || m_Unit.IsDie)
            {
                return 0;
            }

            // Custom cures bypass NoCure and OffField and are kept out of DamageCount at the end.
            bool isCustomCure = cureType == "Custom";
            if (!isCustomCure && m_Unit.BuffComponent.ExistBuff(BuffType.NoCure))
            {
                return 0;
            }

            if (!isCustomCure && m_Unit.BuffComponent.ExistBuff(BuffType.OffField))
            {
                return 0;
            }

            // isReal true means the caller already passes a final amount, so scaling and loot are
            // skipped.
            if (!isReal)
            {
                cureHp = GetRealCure(cureHp, fromUnit, cureType, sourceReleaseId, sourceBuff, sourceEvent);
            }

            // The event's source falls back to the unit itself when no healer is given.
            var eventRef = BattleField.BattleInfo.Analytics?.Begin(
                fromUnit ?? m_Unit,
                m_Unit,
                sourceReleaseId,
                sourceBuff,
                sourceEvent);
            if (eventRef != null)
            {
                eventRef.eventType = "heal";
                eventRef.cureType = cureType;
                // Overheal is the part beyond the current loss: lost 50 and heal 80 give 30.
                eventRef.overheal = Math.Max(0, (long) cureHp - m_CostHp);
                eventRef.splitAvailable = true;
            }

            int lastCostHp = m_CostHp;
            m_CostHp -= cureHp;
            BuffData saveOverCureBuff = m_Unit.BuffComponent.GetBuff(BuffType.SaveOverCure);
            // LastIntValue is set by the first heal seen while SaveOverCure exists, whether or not
            // it overflows, so only that heal can store overheal.
            if (saveOverCureBuff != null && saveOverCureBuff.LastIntValue == 0)
            {
                saveOverCureBuff.LastIntValue = 1;
                // Must run before the clamp at 302, because the negative loss is the overflow:
                // lost 50 and heal 80 store 30 in an OverCure child with trigger AnyHited, held in
                // a BindBuff using the source buff's LastTime.
                if (m_CostHp < 0)
                {
                    DData bindData = new DData();
                    // Ids come from the source BuffId shifted 8 bits left, with +1 for the child:
                    // BuffId 3 gives 768 and 769.
                    bindData.SetInt("Id", saveOverCureBuff.BuffId << 8);
                    bindData.Set("BuffType", BuffType.BindBuff);
                    bindData.SetFix64("LastTime", saveOverCureBuff.LastTime);
                    UnitBuffConfig bindConfig = new UnitBuffConfig();
                    bindConfig.Build(bindData);
                    BuffData bindBuffData = BuffData.Create(bindConfig, null);

                    DData subData = new DData();
                    subData.SetInt("Id", (saveOverCureBuff.BuffId << 8) + 1);
                    subData.Set("BuffType", BuffType.OverCure);
                    subData.Set("MethodTriggerType", MethodTriggerType.AnyHited);
                    subData.SetFix64("Value", Fix64.New(-m_CostHp));
                    UnitBuffConfig subConfig = new UnitBuffConfig();
                    subConfig.Build(subData);
                    BuffData subBuffData = BuffData.Create(subConfig, null);

                    bindBuffData.AddSonBuff(subBuffData, false, false);
                    SingleComponent<BuffHelper>.Instance.AddBuff(bindBuffData, m_Unit);
                }
            }

            m_CostHp = Mathf.Max(0, m_CostHp);

            // With lost 50 and heal 80, m_CostHp goes -30, is clamped to 0, and lastCostHp becomes
            // 50.
            lastCostHp -= m_CostHp;

            CureHp += lastCostHp;
            LastCureHp = lastCostHp;
            LastCureSkillKind = skillKind;
            m_Unit.UnitData.TempCostHp = m_CostHp;
            // Team HP changes only for non-summon enemies: in Against battles only castle targets
            // and chargers, at GongFa kinds or above only castles, in all other kinds always.
            if (m_Unit.UnitData.IsEnemy && !m_Unit.UnitData.IsSummon)
            {
                //宗门战血量特殊处理
                bool shouldPassTeam = true;
                if (m_Unit.BattleField.BattleKind == BattleKind.Against)
                {
                    if (!m_Unit.UnitData.IsCastleTarget && !m_Unit.UnitData.IsCharger)
                    {
                        shouldPassTeam = false;
                    }
                }
                else if (m_Unit.BattleField.BattleKind >= BattleKind.GongFa)
                {
                    if (!m_Unit.IsCastle)
                    {
                        shouldPassTeam = false;
                    }
                }

                if (shouldPassTeam)
                {
                    BattleField.RefreshTeamHp(m_Unit.TeamData, -lastCostHp);
                }
            }

            // Triggers run in order: the target's ChangeHp and Cure buffs, then the healer's
            // CureTarget buffs.
            m_Unit.BuffComponent?.ReleaseBuff(MethodTriggerType.ChangeHp);
            m_Unit.BuffComponent?.ReleaseBuff(MethodTriggerType.Cure);
            if (fromUnit?.UnitData != null)
            {
                SingleComponent<BuffHelper>.Instance.ReleaseBuff(BattleField, fromUnit.Id, m_Unit.Id,
                    MethodTriggerType.CureTarget);
            }

            // Carries both the HP actually restored and the scaled amount.
            BattleField.MsgManager.Publish("Cure", m_Unit.Id, lastCostHp, cureHp, cureType);

            RefreshHp();

            // Negative values mean a gain, matching the positive values DoDamage publishes for a
            // loss.
            BattleField.MsgManager.Publish("BattleUnitHpChangeCheck", fromUnit, m_Unit, -lastCostHp, -cureHp);

            //治疗量大于0时引起治疗检测
            if (cureHp > 0 && fromUnit != null)
            {
                BattleField.MsgManager.Publish("BattleUnitCheck", fromUnit, m_Unit, "Check_Cured");
            }
            
            if (!isCustomCure)
            {
                m_Unit.DamageCount(fromUnit ?? m_Unit, lastCostHp, 2, skillKind, eventRef);
            }
            else
            {
                BattleField.BattleInfo.Analytics?.Exclude(eventRef, "custom_heal_not_in_legacy_statistics");
            }

            // Returns the HP actually restored, which is 0 at full health.
            return lastCostHp;
        }

        /// <summary>
        /// 扣除自身生命
        /// </summary>
        /// <param name="damage">伤害量</param>
        /// <param name="resDamage">计算后伤害量</param>
        /// <param name="isInt">是否计算伤害</param>
        /// <param name="fromUnit">伤害来源</param>
        public void DoDamage(int damage, out int resDamage, bool isInt = false, SubUnit fromUnit = null,
            long damageType = 0, bool isCrit = false, BattleAnalyticsEvent analytics = null)
        {
            // Public entry point; all logic is in DoDamageCore.
            DoDamageCore(damage, out resDamage, isInt, fromUnit, damageType, isCrit, analytics);
        }

        private void DoDamageCore(int damage, out int resDamage, bool isInt = false, SubUnit fromUnit = null,
            long damageType = 0, bool isCrit = false, BattleAnalyticsEvent analytics = null)
        {
            if (analytics != null)
            {
                analytics.splitAvailable = true;
            }
            // Records the incoming amount before any reduction.
            LastCostHp = damage;

            Fix64 reduceDamageBuff = m_Unit.UnitData.GetBuffValue(561);
            //围天阵减伤
            if (reduceDamageBuff > 0
                && fromUnit != null
                && fromUnit.UnitData.RealCamp != m_Unit.UnitData.RealCamp)
            {
                int hurtReduce = (reduceDamageBuff * damage).int_value;
                damage -= hurtReduce;
            }

            //最低输出1
            if (damage <= 0)
            {
                damage = 1;
            }

            resDamage = 0;
            // isInt damage skips shields, the pre-death triggers and the protected-unit clamp and
            // goes straight to HP.
            if (!isInt)
            {
                // 流血伤害无视护盾
                var ignoreShield = damageType == 502L || damageType == 12L;
                // 如果伤害来自技能释放，判定技能是否是 忽略伤害吸收盾的
                if (!ignoreShield && damageType > 9999999L && !BattleField.UnAvailableSkill(damageType))
                {
                    DData sourceRelease = BattleField.SkillRelease.Get(damageType);
                    UnitSkillConfig skillConfig = sourceRelease.Query<UnitSkillConfig>("Config");
                    if (skillConfig.Other.QueryBoolean("IgnoreShield"))
                    {
                        ignoreShield = true;
                    }
                }

                // This CostShield call, with false, is used only for its return value to decide
                // the pre-death checks; the call at 452, with true, is the one whose shield change
                // is measured.
                int pickDamage = ignoreShield ? damage : m_Unit.UnitData.Shield.CostShield(damage, m_Unit, fromUnit, false, damageType, isCrit);
                bool haveShield = pickDamage > 0;
                // For type 502, a hit the shield leaves lethal is excluded from the pre-death
                // hooks.
                if (haveShield && damageType == 502L && pickDamage >= CurHp)
                {
                    haveShield = false;
                }
                if (haveShield)
                {
                    if (m_Unit.RefData.IsHero)
                    {
                        BattleField.MsgManager.Publish("BeforeHeroHurt", fromUnit, m_Unit, damageType, pickDamage);
                    }
                    if (CurHp <= pickDamage)
                    {
                        BattleField.MsgManager.Publish("BattleCheckBeforeHeroDie", fromUnit, m_Unit);
                    }
                    //死亡前登场技能放在护盾判定前面处理
                    if (CurHp <= pickDamage && !m_Unit.Invincible && !m_Unit.KeepAlive)
                    {
                        m_Unit.SkillComponent?.OnTriggerSkill(RefTriggerType.BeforeDead, fromUnit, null);
                        // Rechecked after the BeforeDead skill trigger, so BeforeDead buffs fire
                        // only if the unit is still neither invincible nor kept alive.
                        if (!m_Unit.Invincible && !m_Unit.KeepAlive)
                        {
                                m_Unit.BuffComponent?.ReleaseBuff(MethodTriggerType.BeforeDead, fromUnit);
                        }
                    }
                }
                
                // 护盾吸收伤害
                if (!ignoreShield)
                {
                    // resDamage becomes the shield consumed, remaining before minus after: a 300
                    // shield fully spent gives 300.
                    resDamage = m_Unit.UnitData.Shield.TotalRemainShield;
                    damage = m_Unit.UnitData.Shield.CostShield(damage, m_Unit, fromUnit, true, damageType, isCrit);
                    resDamage -= m_Unit.UnitData.Shield.TotalRemainShield;
                    if (analytics != null)
                    {
                        analytics.shieldDamage = Math.Max(0, resDamage);
                    }
                    if (resDamage > 0)
                    {
                        m_Unit.BuffComponent?.ReleaseBuff(MethodTriggerType.Shield);
                    }
                }

                // Protected units keep at least 1 HP: CurHp 40 and damage 100 become 39.
                if (m_Unit.Invincible || m_Unit.KeepAlive)
                {
                    if (CurHp <= damage)
                    {
                        damage = CurHp - 1;
                    }
                }
            }

            // After shields and the clamp, damage can be 0, leaving HP unchanged and resDamage
            // holding only the shield part.
            if (damage > 0)
            {
                int oldCostHp = m_CostHp;
                // Summed as long so a huge hit cannot overflow int; with MaxHp 1000, loss 900 and
                // damage 300 the loss caps at 1000, overkill is 200 and hpDamage 100.
                long localCostHp = m_CostHp + damage;
                m_CostHp = localCostHp > MaxHp ? MaxHp : ((int) localCostHp);
                m_Unit.UnitData.TempCostHp = m_CostHp;
                int hpDamage = m_CostHp - oldCostHp;
                if (analytics != null)
                {
                    analytics.overkill = Math.Max(0, localCostHp - MaxHp);
                }
                
                m_Unit.BuffComponent?.ReleaseBuff(MethodTriggerType.ChangeHp);
                // ChangeHp buffs run first, then a protected unit that reached 0 is put back at 1
                // HP.
                if (m_Unit.Invincible || m_Unit.KeepAlive)
                {
                    if (CurHp <= 0)
                    {
                        m_CostHp = MaxHp-1;
                        m_Unit.UnitData.TempCostHp = m_CostHp;
                        hpDamage = Math.Max(0, hpDamage - 1);
                    }
                }
                // Reused as the net change in loss after that restore, so resDamage ends as shield
                // absorbed plus HP lost.
                oldCostHp = m_CostHp - oldCostHp;

                resDamage += oldCostHp;
                if (analytics != null)
                {
                    analytics.hpDamage = Math.Max(0, hpDamage);
                    analytics.unclassifiedDamageDelta = oldCostHp - analytics.hpDamage;
                }
                // Positive values here mean HP lost.
                m_Unit.SendCostHp(oldCostHp);
                RefreshHp(isInt);
                if (oldCostHp != 0)
                {
                    BattleField.MsgManager.Publish("BattleUnitHpChangeCheck", fromUnit, m_Unit, oldCostHp, oldCostHp);
                }
            }
        }

        /// <summary>
        /// 补满血量
        /// </summary>
        public void FillHp()
        {
            // Clears loss and cure totals; shields are untouched.
            m_CostHp = 0;
            CureHp = 0;
            LastCureHp = 0;
            m_Unit.UnitData.TempCostHp = 0;
            RefreshHp();
        }

        /// <summary>
        /// 血量固定值（复活 最大血量变化会修改损失值） 设置大于最大血量时设为最大血量来计算
        /// </summary>
        /// <param name="hp"></param>
        /// <param name="isRelive"></param>
        /// <param name="display"></param>
        public void FixHp(int hp, bool isRelive = false, bool display = true, bool checkDie = false)
        {
            // Only values above MaxHp are clamped.
            if (hp > MaxHp)
            {
                hp = MaxHp;
            }

            int hpCur;
            // hpCur is the change in loss sent to team totals: MaxHp 1000, loss 300, hp 500 give
            // 200 more lost; on relive it is -hp, counting the full new HP as gained, so relive at
            // 400 gives -400.
            if (isRelive)
            {
                hpCur = -hp;
            }
            else
            {
                hpCur = MaxHp - hp - m_CostHp;
            }

            m_CostHp = MaxHp - hp;
            m_Unit.UnitData.TempCostHp = m_CostHp;
            // Unlike DoCure there is no Against case, and heroes are excluded.
            if (m_Unit.UnitData.IsEnemy && !m_Unit.UnitData.IsSummon && !m_Unit.UnitData.IsHero)
            {
                //宗门战血量特殊处理
                bool shouldPassTeam = true;
                if (m_Unit.BattleField.BattleKind >= BattleKind.GongFa)
                {
                    if (!m_Unit.IsCastle)
                    {
                        shouldPassTeam = false;
                    }
                }

                if (shouldPassTeam)
                {
                    BattleField.RefreshTeamHp(m_Unit.TeamData, hpCur);
                }
            }

            m_Unit.BuffComponent?.ReleaseBuff(MethodTriggerType.ChangeHp);
            // display false refreshes as an initial setup rather than an animated change.
            RefreshHp(!display);
            if (hpCur != 0)
            {
                BattleField.MsgManager.Publish("BattleUnitHpChangeCheck", m_Unit, m_Unit, hpCur, hpCur);
            }
            // Death is forced only when checkDie is set and HP ended at 0 or below.
            if (checkDie && CurHp <= 0)
            {
                m_Unit.ForceDead(m_Unit.Id, 501L);
            }
        }

        /// <summary>
        /// 设置血量为最大气血的一定比例
        /// </summary>
        /// <param name="percent">%</param>
        public void FixHpPercent(int percent, bool isRelive = false, bool display = true)
        {
            // Integer math multiplies first: MaxHp 1234 at 50 gives 617; FixHpPercent always asks
            // FixHp to check death.
            int newHp = MaxHp * percent / 100;
            FixHp(newHp, isRelive, display, true);
        }

        /// <summary>
        /// 刷新血量
        /// </summary>
        private void RefreshHp(bool isInit = false, bool containEnemy = false)
        {
            // RefreshBlood has an empty body, so this call has no visible effect.
            RefreshBlood(CurHp / (float) MaxHp, !isInit);
            // Enemies stop here unless containEnemy is set.
            if (m_Unit.UnitData == null || !containEnemy && m_Unit.IsEnemy)
            {
                return;
            }

            // Castle targets and chargers refresh team HP with a zero change.
            if (m_Unit.IsCastleTarget || m_Unit.UnitData.IsCharger)
            {
                BattleField.RefreshTeamHp(m_Unit.TeamData, 0, isInit);
            }
        }

        /// <summary>
        /// 启动持续伤害
        /// </summary>
        private void DoSurviveTask()
        {
            if (!m_Unit.UnitData.ExistLiveTime)
            {
                return;
            }

            // Cancels any earlier drain so one task runs per component.
            StopSurviveTask();
            m_SurviveCancel = Create<BattleCancellationTokenSource>(BattleField);
            // With NoLifeHp the drain is only counted, never dealt; the unit is killed once the
            // count reaches MaxHp.
            bool noLifeHp = m_Unit.BattleData.QueryBoolean("NoLifeHp");
            new SurviveTask(this, noLifeHp).Schedule();
        }

        private void StopSurviveTask()
        {
            if (m_SurviveCancel != null)
            {
                m_SurviveCancel.Cancel();
                m_SurviveCancel = null;
            }
        }

        /// <summary>
        /// Each tick removes the cancel registration it was scheduled with, runs Step, and if Step
        /// returns true schedules itself again with a new timer and registration.
        /// </summary>
        private sealed class SurviveTask
        {
            private readonly UnitLifeComponent m_Life;
            private readonly BattleFrameTimerComponent m_Timer;
            private readonly bool m_NoLifeHp;
            /// <summary>
            /// Delegates are built once, so rescheduling reuses them.
            /// </summary>
            private readonly Action m_TickAction;
            private readonly Action m_CancelAction;
            private ETCancellationToken m_WaitToken;
            private IAction m_WaitCancel;
            private long m_TimerId;
            /// <summary>
            /// Whole HP already drained; m_SurviveCost keeps the fractional total, and their
            /// difference gives each step's whole-number drain.
            /// </summary>
            private int m_LastLifeCost;
            private Fix64 m_SurviveCost = Fix64.zero;
            private Fix64 m_PassTime = Fix64.zero;

            public SurviveTask(UnitLifeComponent life, bool noLifeHp)
            {
                m_Life = life;
                m_Timer = life.m_Unit.BattleField.FrameTimer;
                m_NoLifeHp = noLifeHp;
                m_TickAction = OnTick;
                m_CancelAction = OnCancel;
            }

            private bool Step()
            {
                UnitLifeComponent life = m_Life;
                // Stops when the unit is dead or its team data is gone.
                if (life.m_Unit.IsDie || life.m_Unit.UnitData.TeamData == null || life.m_Unit.UnitData.TeamData.IsDisposed)
                {
                    life.StopSurviveTask();
                    return false;
                }

                // Each step counts 0.2 time units: LifeTime 10 and MaxHp 1000 drain 20 per step,
                // so 50 steps drain it all; a LifeTime of 0 or less drains nothing.
                m_PassTime += 0.2f;
                Fix64 needTime = life.m_Unit.UnitData.LifeTime;
                Fix64 perc = needTime > Fix64.zero ? 0.2f / needTime : Fix64.zero;
                m_SurviveCost += perc * life.MaxHp;
                // Fractions carry over: at 7.5 per step the drains are 7, then 15 - 7 = 8.
                int lifeCost = (m_SurviveCost - m_LastLifeCost).int_value;
                if (lifeCost > 0)
                {
                    m_LastLifeCost += lifeCost;
                    if (m_NoLifeHp)
                    {
                        if (m_SurviveCost >= life.MaxHp)
                        {
                            life.m_Unit.ForceDead(0L, 999L);
                            life.StopSurviveTask();
                            return false;
                        }
                    }
                    else
                    {
                        life.DoDamage(lifeCost, out _);
                    }
                }

                // At battle end a living unit is set idle and the drain stops.
                if (life.BattleField.State >= BattleState.End)
                {
                    if (!life.m_Unit.IsDie)
                    {
                        life.m_Unit?.SetUnitState(UnitState.Idle);
                    }
                    life.StopSurviveTask();
                    return false;
                }

                if (life.m_Unit.UnitData != null)
                {
                    // A fully drained unit, or one whose battle is no longer running, is set to
                    // full loss and sent to Dying.
                    if (life.m_CostHp >= life.MaxHp || !life.m_Unit.BattleField.InBattle)
                    {
                        life.m_CostHp = life.MaxHp;
                        life.m_Unit.UnitData.TempCostHp = life.m_CostHp;
                        life.m_Unit.Dying(life.m_CostHp);
                        life.StopSurviveTask();
                        return false;
                    }
                }

                return true;
            }

            public void Schedule()
            {
                // Reads the current source's token, so this must run while m_SurviveCancel is set,
                // as DoSurviveTask ensures.
                ETCancellationToken token = m_Life.m_SurviveCancel.Token;
                m_TimerId = m_Timer.Delay(0, m_TickAction);
                m_WaitToken = token;
                m_WaitCancel = ActionWrapper.Create(m_CancelAction);
                token.Register(m_WaitCancel);
            }

            private void OnTick()
            {
                try
                {
                    // Clears the fired tick's registration first so a later cancel does not remove
                    // an already spent timer; an exception is logged and ends the chain because
                    // Schedule is not reached.
                    ETCancellationToken token = m_WaitToken;
                    IAction cancel = m_WaitCancel;
                    m_WaitToken = null;
                    m_WaitCancel = null;
                    token?.Remove(cancel, true);
                    if (Step())
                    {
                        Schedule();
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }

            /// <summary>
            /// Cancellation removes the pending timer, so no further tick runs.
            /// </summary>
            private void OnCancel()
            {
                m_WaitToken = null;
                m_WaitCancel = null;
                m_Timer.Remove(m_TimerId);
            }
        }

        /// <summary>
        /// Empty body: called by RefreshHp with the HP fraction and whether the change is animated.
        /// </summary>
        public void RefreshBlood(float percent, bool isMove)
        {
        }

        public void RefreshBloodColor()
        {
        }
    }
}
