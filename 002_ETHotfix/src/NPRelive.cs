/*
 * Revives a dead unit after a delay, as a behaviour-tree effect node. Execute first screens out
 * targets that cannot be revived. It then computes health with GetLiveHp and a position with
 * GetLivePos, marks the unit as reviving and waits LiveTime. Next it re-initialises the unit, sets
 * its health, waits for the revive animation and rebuilds it through UnitFactory. After each wait
 * it rechecks PresentationStopped, the battle state and the RemoveUnit flag, because the unit or
 * field may have changed meanwhile.
 */
using System;
using System.Collections.Generic;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/复活")]
    [Serializable]
    public class NPRelive : NPImpactData
    {
        [CustomLabel("复活时间")] public float LiveTime;
        [CustomLabel("复活血量比例：攻击")] public int LiveHpPercent;
        [CustomLabel("复活血量比例：最大血量")] public int MaxLiveHpPercent;
        [CustomLabel("复活血量比例：目标最大血量")] public int MaxTargetHpPercent;
        [CustomLabel("复活动画")] public string Anim;
        [CustomLabel("复活特效延迟播放")] public float EffectTime;
        [CustomLabel("死亡位置")] public bool IsDiePos;
        [CustomLabel("复活期间特效")] public string Effect = "";
        [CustomLabel("复活特效")] public string RebirthEffect = "";
        [SerializeReference]
        [SharedValueReference("复活偏移")]
        public SharedFix3 Offset = new SharedFix3();
        [SerializeFieldList(EmptyLabel = "无", CustomLabel = "指定行数")]
        public IntList AssignRows = new IntList();
        [SerializeFieldList(EmptyLabel = "无", CustomLabel = "皮肤支持")]
        public StringList Skins = new StringList();

        /// <summary>
        /// Callback that runs when a revive resolves. Execute moves it into a local and clears the
        /// field before the first wait, so a later Execute on this node starts without it.
        /// </summary>
        [NonSerialized] private Action m_StartRelive;

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (PresentationStopped(battleField, target)) return false;
            if (UnAvailable) return false;
            // InRelive marks a unit that is already waiting on a revive, so another revive node
            // reaching it during the wait returns true and does nothing.
            if (target == null || !target.IsDie || target.UnitData == null || target.InRelive) return true;
            // In Explore battles, only heroes and armor units can be revived.
            if (battleField.BattleType == ETHotfix.BattleType.Explore && !target.RefData.IsHero && !target.IsArmor) return true;
            if (target.BattleData.QueryBoolean("RemoveUnit")) return true;
            if (target.UnitData.CantRelive || (target.BuffComponent?.UnableRelive ?? false)) return true;
            var releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData.Query<SkillData>("SkillData");
            SubUnit skillUnit = skillData.Unit;
            int skillKind = skillData.GetSkillKind();
            int liveHp = GetLiveHp(skillData, target);
            // A computed health of zero or less fails the node before any state changes.
            if (liveHp <= 0) return false;
            var position = GetLivePos(releaseData, target);
            var startRelive = m_StartRelive;
            m_StartRelive = null;
            target.InRelive = true;
            await battleField.FrameTimer.WaitAsync(FixHelper.MicroSec(LiveTime), null);
            if (PresentationStopped(battleField, target)) return false;
            // If the battle ended during the wait, the unit is not revived, but the stored
            // callback still runs.
            if (!battleField.InBattle)
            {
                startRelive?.Invoke();
                return false;
            }
            if (target.UnitData == null)
            {
                NPBehave.Log.Error($"[{SingleComponent<UnitHelper>.Instance.GetUnitTopName(RuntimeTree.SubUnit.UnitId)}]尝试复活等待后，复活没有UnitData的单位[{SingleComponent<UnitHelper>.Instance.GetUnitTopName(target.UnitId)}]");
                startRelive?.Invoke();
                return false;
            }
            if (target.BattleData.QueryBoolean("RemoveUnit")) return true;
            battleField.MsgManager.Publish("UnitAliveState", target.Id, true);
            // Units bound to a castle slot take the castle's slot position, replacing the computed
            // one.
            if (target.UnitData.IsCastleTarget)
            {
                var castleComponent = target.Castle?.Logic?.GetComponent<CastleComponent>();
                if (castleComponent != null)
                {
                    position = castleComponent.GetUnitPos(target.UnitData.Slot);
                }
            }
            // Init restores the unit at the chosen position, the dead-unit list is refreshed and
            // health is set to liveHp. DamageCount then records liveHp against the caster under
            // the tag Revive.
            target.Init(target.UnitData, position, true);
            target.BattleField.BattleUnit?.RefreshDieUnits();
            target.LifeComponent?.FixHp(liveHp, true, false, false);
            target.DamageCount(skillUnit, liveHp, 2, skillKind, null, releaseID, null, "Revive");
            startRelive?.Invoke();
            // Without Anim the wait is 200 in the frame timer's units; with Anim it is that
            // animation's length. A length of zero or less skips the wait and the checks that
            // follow it.
            long animTime = 200L;
            if (!string.IsNullOrEmpty(Anim))
            {
                animTime = FixHelper.MicroSec(target.GetAnimTime(Anim));
            }
            if (animTime > 0)
            {
                await target.BattleField.FrameTimer.WaitAsync(animTime, null);
                if (PresentationStopped(battleField, target)) return false;
                if (!battleField.InBattle || target.BattleData == null) return false;
                if (target.BattleData.QueryBoolean("RemoveUnit")) return true;
            }
            UnitFactory.Create<SubUnit>(target, target.UnitType);
            if (GlobalConstant.PrintBattleLog)
            {
                target.BattleField.BattleInfo.AddLog($"复活{SingleComponent<UnitHelper>.Instance.GetUnitFullName(target.UnitId)}用时{LiveTime}秒", 0, false, false);
            }
            if (UnAvailable) return false;
            // A revived armor unit widens its castle's display body by its own BodyWidth and
            // records that width as ArmorWidth, after which the field recomputes its limits.
            if (target.IsArmor)
            {
                var displayCfg = target.Castle?.UnitData.DisplayCfg;
                if (displayCfg != null)
                {
                    Fix64 bodyWidth = target.RefData.BodyWidth;
                    displayCfg.BodyWidth += bodyWidth;
                    displayCfg.ArmorWidth = bodyWidth;
                    battleField.UpdateLimit();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only for a HeroDrillBattleField in local presentation whose run was
        /// cancelled or disposed, or whose target is null, disposed, on another field or missing
        /// BattleData. Any other battlefield type gets false, so ordinary battles are never stopped
        /// here.
        /// </summary>
        private static bool PresentationStopped(BaseBattleField battleField, SubUnit target)
        {
            var drillField = battleField as HeroDrillBattleField;
            return drillField != null && drillField.IsLocalPresentation &&
                   (drillField.Cancelled || drillField.IsDisposed || target == null || target.IsDisposed ||
                    target.BattleField != drillField || target.BattleData == null);
        }

        /// <summary>
        /// A positive MaxTargetHpPercent wins outright, as a percent of the target's MaxHp.
        /// Otherwise the base is the caster's MaxHp scaled by MaxLiveHpPercent, and a positive
        /// LiveHpPercent replaces that with a percent of the caster's Attack. Example: MaxHp 1000
        /// with MaxLiveHpPercent 50 gives 500; adding LiveHpPercent 20 with Attack 300 gives 60.
        /// With all three at zero, the result is the caster's full MaxHp.
        /// </summary>
        private int GetLiveHp(SkillData skillData, SubUnit target)
        {
            if (MaxTargetHpPercent > 0)
            {
                return (target.MaxHp * (Fix64.New(MaxTargetHpPercent) / Fix64.hundred)).int_value;
            }
            Fix64 liveHp = (Fix64) skillData.Unit.MaxHp;
            if (MaxLiveHpPercent > 0)
            {
                liveHp *= Fix64.New(MaxLiveHpPercent) / Fix64.hundred;
            }
            if (LiveHpPercent > 0)
            {
                int attack = skillData.Unit.UnitData.Attack;
                liveHp = attack * (Fix64.New(LiveHpPercent) / Fix64.hundred);
            }
            return liveHp.int_value;
        }

        /// <summary>
        /// Starts from the tree's Position, or from the death spot when IsDiePos is set, and adds
        /// Offset with its x multiplied by the skill's Forward. With AssignRows, y is replaced by
        /// the height of a row chosen through a per-release counter.
        /// </summary>
        private Fix3 GetLivePos(DData releaseData, SubUnit target)
        {
            SkillData skillData = releaseData.Query<SkillData>("SkillData");
            Fix3 position = RuntimeTree.DData.QueryFix3("Position");
            if (IsDiePos)
            {
                position = target.Position;
            }
            Fix3 offset = Offset.Value;
            offset.x *= skillData.Forward;
            position += offset;
            if (AssignRows.Count > 0)
            {
                // Land units index from LandUnitIndex starting at 0, and other units from
                // AirUnitIndex offset by SkillCount. Each call bumps its counter, so successive
                // revivals in one release take successive entries. Example: AssignRows [3, 1]
                // gives land rows 3, then 1, then 0 once the list runs out.
                bool isLand = target.UnitData.Site != 2;
                int row = 0;
                if (isLand)
                {
                    int index = releaseData.QueryInt("LandUnitIndex", 0);
                    if (AssignRows.Count > index)
                    {
                        row = AssignRows[index];
                    }
                    releaseData.AddInt("LandUnitIndex", 1);
                }
                else
                {
                    int index = skillData.SkillCount + releaseData.QueryInt("AirUnitIndex", 0);
                    if (AssignRows.Count > index)
                    {
                        row = AssignRows[index];
                    }
                    releaseData.AddInt("AirUnitIndex", 1);
                }
                position.y = SingleComponent<MapComponent>.Instance.GetLoadY(row, isLand, skillData.BattleField, false);
            }
            return position;
        }

        /// <summary>
        /// Lists Effect and RebirthEffect when set, each followed by one skin-prefixed copy per
        /// skin. Example: Skins ["a"] with Effect "fx" yields "fx" and "afx".
        /// </summary>
        public override List<string> GetAllModels()
        {
            var models = new List<string>();
            if (!string.IsNullOrEmpty(Effect))
            {
                models.Add(Effect);
                if (Skins != null && Skins.Count > 0)
                {
                    for (int i = 0; i < Skins.Count; i++)
                    {
                        models.Add(Skins[i] + Effect);
                    }
                }
            }
            if (!string.IsNullOrEmpty(RebirthEffect))
            {
                models.Add(RebirthEffect);
                if (Skins != null && Skins.Count > 0)
                {
                    for (int i = 0; i < Skins.Count; i++)
                    {
                        models.Add(Skins[i] + RebirthEffect);
                    }
                }
            }
            return models;
        }

        public override List<string> GetSkins()
        {
            return Skins.List;
        }
    }
}
