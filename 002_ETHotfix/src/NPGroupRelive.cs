/*
 * Revives a batch of dead units in three passes over the same target array, with waits between
 * them. The first pass (Execute1) keeps only units that can be revived and marks them as in
 * revival. After LiveTime, the second pass (Execute2) brings each one back at a computed position
 * and hit point value. After a short wait, the third pass (Execute3) rebuilds the unit and widens
 * the castle for armor units. A target that fails a pass has its id set to 0 in the array, and
 * GetLivePos moves row counters kept in the release data.
 */
using System;
using System.Collections.Generic;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// 群体复活，要保证目标单位的UnitData存在才能成功
    /// </summary>
    [System.Serializable]
    [NodeMenuLabel("4_效果/群体复活")]
    public class NPGroupRelive : NPImpactData
    {
        /// <summary>
        /// 复活期间特效
        /// </summary>
        [CustomLabel("复活期间特效")]
        public string Effect = "";
        /// <summary>
        /// 复活特效
        /// </summary>
        [CustomLabel("复活特效")]
        public string RebirthEffect = "";
        /// <summary>
        /// 复活时间
        /// </summary>
        [CustomLabel("复活时间")]
        public float LiveTime;
        /// <summary>
        /// 复活血量比例
        /// </summary>
        [CustomLabel("复活血量比例：攻击")]
        public int LiveHpPercent;
        [CustomLabel("复活血量比例：最大血量")]
        public int MaxLiveHpPercent;

        [CustomLabel("复活血量比例：目标最大血量")]
        public int MaxTargetHpPercent;

        /// <summary>
        /// 偏移
        /// </summary>
        [SerializeReference()]
        [SharedValueReference("复活偏移")]
        public SharedFix3 Offset = new SharedFix3();
        /// <summary>
        /// 指定行数
        /// </summary>
        [SerializeFieldList(EmptyLabel = "无", CustomLabel = "指定行数")]
        public IntList AssignRows = new IntList();
        [CustomLabel("复活动画")]
        public string Anim;

        /// <summary>
        /// 皮肤支持
        /// </summary>
        [SerializeFieldList(EmptyLabel = "无", CustomLabel = "皮肤支持")]
        public StringList Skins = new StringList();

        /// <summary>
        /// 复活特效延迟播放
        /// </summary>
        [CustomLabel("复活特效延迟播放")]
        public float EffectTime;

        [CustomLabel("死亡位置")]
        public bool IsDiePos;

        [NonSerialized]
        private Action m_StartRelive;

        /// <summary>
        /// Reports that this node takes its targets as an array, handled in DoArray.
        /// </summary>
        public override bool IsArray => true;

        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            var runtimeTree = this.OwnerRuntimeTree as ETRuntimeTree;
            if (runtimeTree == null) return true;
            if (targets == null || targets.Length <= 0) return true;
            DData releaseData = battleField.SkillRelease.Get(releaseID);
            bool isCastle = runtimeTree.SubUnit?.TeamData?.IsCastle ?? false;

            int arrayLength = targets.Length;
            //第一阶段：筛选可复活的目标
            Action startRelive = null;
            for (int i = 0; i < arrayLength; i++)
            {
                // The array is checked on every step; if it has no backing Array, an error is
                // logged and the node stops with success.
                if (targets.Array == null)
                {
                    NPBehave.Log.Error($"[{runtimeTree.SkillConfig?.Id ?? 0}]尝试使用释放的数组 ");
                    return true;
                }
                if (this.UnAvailable) return false;
                if (!Execute1(battleField, releaseID, battleField.GetUnit(targets[i])))
                {
                    // Clearing the id keeps a rejected unit out of the later passes, which look
                    // units up by the same slot.
                    targets[i] = 0;
                }
                startRelive += this.m_StartRelive;
                this.m_StartRelive = null;
            }
            // LiveTime is converted with FixHelper.MicroSec; an ended battle or an unavailable
            // node stops the revival with false.
            await battleField.FrameTimer.WaitAsync(FixHelper.MicroSec(this.LiveTime));
            if (battleField.InBattle == false || this.UnAvailable) return false;

            //重置上限的比率索引
            releaseData.SetInt(DataKey.LandUnitIndex, 0);
            releaseData.SetInt(DataKey.AirUnitIndex, 0);

            int reliveNum = 0;
            //第二阶段：启动复活
            for (int i = 0; i < arrayLength; i++)
            {
                if (targets.Array == null)
                {
                    NPBehave.Log.Error($"[{RuntimeTree?.SkillConfig?.Id ?? 0}]尝试使用释放的数组 ");
                    return true;
                }
                if (this.UnAvailable) return false;
                if (!Execute2(battleField, releaseID, battleField.GetUnit(targets[i])))
                {
                    targets[i] = 0;
                }
                reliveNum++;
            }
            startRelive?.Invoke();
            if (reliveNum <= 0) return true;
            // The final pass waits 200 on the frame timer and is skipped if the battle has ended.
            await battleField.FrameTimer.WaitAsync(200);
            if (!battleField.InBattle) return false;

            //第三阶段：终结运算
            for (int i = 0; i < arrayLength; i++)
            {
                if (targets.Array == null)
                {
                    NPBehave.Log.Error($"[{RuntimeTree?.SkillConfig?.Id ?? 0}]尝试使用释放的数组 ");
                    return true;
                }
                if (this.UnAvailable) return false;
                if (!Execute3(battleField, releaseID, battleField.GetUnit(targets[i])))
                {
                    targets[i] = 0;
                }
                reliveNum++;
            }
            return true;
        }

        /// <summary>
        /// 第一阶段的判断
        /// </summary>
        public bool Execute1(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            // A unit passes only if it is dead, still has UnitData and is not already being
            // revived.
            if (target == null || !target.IsDie || target.UnitData == null || target.InRelive) return false;
            //探索战场只复活英雄和城防兵
            if (battleField.BattleType == BattleType.Explore && (!target.RefData.IsHero && !target.IsArmor)) return false;
            // Units flagged for removal, or marked unable to revive by their data or a buff, are
            // left dead.
            if (target.BattleData.QueryBoolean(DataKey.RemoveUnit)) return false;
            if (target.UnitData.CantRelive || (target.BuffComponent?.UnableRelive ?? false)) return false;
            DData releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData.Query<SkillData>(DataKey.SkillData);
            int liveHp = this.GetLiveHp(skillData, target);
            // A computed revive hit point value of 0 or less rejects the unit.
            if (liveHp <= 0) return false;
            Fix3 livePos = GetLivePos(releaseData, target);
            // Setting InRelive makes any later Execute1 reject the same unit while this revival
            // waits.
            target.InRelive = true;

            return true;
        }

        /// <summary>
        /// 第二阶段的启动
        /// </summary>
        public bool Execute2(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null || !target.IsDie) return false;
            if (target.UnitData == null)
            {
                NPBehave.Log.Error($"[{SingleComponent<UnitHelper>.Instance.GetUnitTopName(RuntimeTree.SubUnit.UnitId)}]尝试复活等待后，复活没有UnitData的单位[{SingleComponent<UnitHelper>.Instance.GetUnitTopName(target.UnitId)}]");
                return false;
            }
            DData releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData.Query<SkillData>(DataKey.SkillData);
            SubUnit self = skillData.Unit;
            int skillKind = skillData.GetSkillKind();
            // Hit points and position are computed again after the wait, so they follow the
            // caster's stats and the row counters at revive time.
            int liveHp = this.GetLiveHp(skillData, target);
            if (liveHp <= 0) return false;
            Fix3 livePos = GetLivePos(releaseData, target);
            // A unit flagged for removal during the wait stays dead but keeps its slot in the
            // array.
            if (target.BattleData.QueryBoolean(DataKey.RemoveUnit))
            {
                return true;
            }

            battleField.MsgManager.Publish("UnitAliveState", target.Id, true);

            // For castle targets, the castle component's slot position replaces the computed one
            // when that component exists.
            if (target.UnitData.IsCastleTarget)
            {
                //城墙单位取城堡给出的位置
                var castleComponent = target.Castle?.Logic?.GetComponent<CastleComponent>();
                if (castleComponent != null)
                {
                    livePos = castleComponent.GetUnitPos(target.UnitData.Slot);
                }
            }
            //改变阵亡状态
            target.Init(target.UnitData, livePos, true);
            target.BattleField.BattleUnit?.RefreshDieUnits();
            target.LifeComponent?.FixHp(liveHp, true);
            target.DamageCount(self, liveHp, 2, skillKind, null, releaseID, null, "Revive");
            return true;
        }

        /// <summary>
        /// 第三阶段的终结
        /// </summary>
        public bool Execute3(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target?.UnitData == null) return false;
            // UnitFactory builds the unit again from its UnitData and type.
            UnitFactory.Create<SubUnit>(target, target.UnitType);
            if (GlobalConstant.PrintBattleLog)
            {
                target.BattleField.BattleInfo.AddLog($"复活{SingleComponent<UnitHelper>.Instance.GetUnitFullName(target.UnitId)}用时{this.LiveTime}秒");
            }
            // An armor unit adds its body width to the castle's display width and becomes its
            // ArmorWidth, then the battle field limits are recomputed.
            if (target.IsArmor)
            {
                var displayData = target.Castle?.UnitData.DisplayCfg;
                if (displayData != null)
                {
                    var bodyRadius = target.RefData.BodyWidth;
                    displayData.BodyWidth += bodyRadius;
                    displayData.ArmorWidth = bodyRadius;
                    //刷新战场宽度
                    battleField.UpdateLimit();
                }
            }

            return true;
        }

        /// <summary>
        /// MaxTargetHpPercent wins when set, as a share of the target's own MaxHp. Otherwise the
        /// caster's MaxHp is scaled by MaxLiveHpPercent, and a set LiveHpPercent replaces that with
        /// a share of the caster's attack. Example: MaxHp 1000 at 50 gives 500, but attack 300 at
        /// LiveHpPercent 80 gives 240; with none set, the full 1000 is used.
        /// </summary>
        private int GetLiveHp(SkillData skillData, SubUnit target)
        {
            if (this.MaxTargetHpPercent > 0)
            {
                return (target.MaxHp * (Fix64.New(this.MaxTargetHpPercent) / Fix64.hundred)).int_value;
            }

            Fix64 liveHp = skillData.Unit.MaxHp;
            if (this.MaxLiveHpPercent > 0)
            {
                liveHp *= Fix64.New(this.MaxLiveHpPercent) / Fix64.hundred;
            }
            if (this.LiveHpPercent > 0)
            {
                var attack = skillData.Unit.UnitData.Attack;
                liveHp = attack * (Fix64.New(this.LiveHpPercent) / Fix64.hundred);
            }
            return liveHp.int_value;
        }

        /// <summary>
        /// Starts from the tree's stored position, or from the target's own position when IsDiePos
        /// is set, then adds Offset with x mirrored by the skill's Forward; an offset x of 2 with
        /// Forward -1 moves the position by -2.
        /// </summary>
        private Fix3 GetLivePos(DData releaseData, SubUnit target)
        {
            SkillData skillData = releaseData.Query<SkillData>(DataKey.SkillData);
            Fix3 selfPos = RuntimeTree.DData.QueryFix3(DataKey.Position);
            if (IsDiePos) selfPos = target.Position;
            Fix3 offset = this.Offset.Value;
            offset.x *= skillData.Forward;
            selfPos += offset; // 偏移后的位置
            // With rows assigned, y is replaced by the map's y for the chosen row. Land units
            // (Site not 2) take rows in order from LandUnitIndex; other units start at SkillCount
            // plus AirUnitIndex. An index past the end of the list keeps row 0, so an AssignRows
            // of 3 and 5 gives land units rows 3, 5, then 0.
            if (AssignRows.Count > 0)
            {
                bool isLand = target.UnitData.Site != 2; // 判断单位复活后的坐标是空中还是地面
                int row = 0;
                //根据指定复活行数，按顺序获取行数列表里的位置
                if (isLand)
                {
                    int index = releaseData.QueryInt(DataKey.LandUnitIndex, 0);
                    if (AssignRows.Count > index)
                    {
                        row = AssignRows[index];
                    }
                    releaseData.AddInt(DataKey.LandUnitIndex);
                }
                else
                {
                    // 根据技能要求单位数量，进行偏移
                    int airIndex = skillData.SkillCount + releaseData.QueryInt(DataKey.AirUnitIndex, 0);
                    if (AssignRows.Count > airIndex)
                    {
                        row = AssignRows[airIndex];
                    }
                    releaseData.AddInt(DataKey.AirUnitIndex);
                }

                selfPos.y = SingleComponent<MapComponent>.Instance.GetLoadY(row, isLand, skillData.BattleField, false);
            }
            return selfPos;
        }

        public override List<string> GetAllModels()
        {
            List<string> list = new List<string>();
            // Each non-empty effect is listed once on its own and once per skin, with the skin
            // name in front.
            if (!string.IsNullOrEmpty(this.Effect))
            {
                list.Add(this.Effect);
                if (this.Skins != null && this.Skins.Count > 0)
                {
                    for (int i = 0; i < this.Skins.Count; i++)
                    {
                        list.Add(this.Skins[i] + this.Effect);
                    }
                }
            }
            if (!string.IsNullOrEmpty(this.RebirthEffect))
            {
                list.Add(this.RebirthEffect);
                if (this.Skins != null && this.Skins.Count > 0)
                {
                    for (int i = 0; i < this.Skins.Count; i++)
                    {
                        list.Add(this.Skins[i] + this.RebirthEffect);
                    }
                }
            }
            return list;
        }

        public override List<string> GetSkins() => this.Skins.List;
    }
}
