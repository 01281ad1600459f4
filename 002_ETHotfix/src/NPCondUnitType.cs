/*
 * Condition that tests a unit's category. Codes in ExtCondUnitType, from 10001 to 10009, select
 * checks built from unit data, monster type, attack type or taunt rules; any other code is cast to
 * UnitType and matched by the unit data. The unit tested is either each target in the array,
 * through the base array handling, or a single unit recorded in the skill release data when a
 * trigger flag is set.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// Extra type codes that Execute tests itself instead of passing them to MathUnitType.
    /// </summary>
    public class ExtCondUnitType
    {
        public const int Boss = 10001;
        public const int ArmyBass = 10002;
        public const int Orchin = 10003;
        public const int Elite = 10004;
        public const int Mutiny = 10005;
        public const int Physics = 10006; //物理
        public const int Magic = 10007; //魔法
        public const int HignMonster = 10008; //高级怪物（明王及以上）
        public const int CanAttack = 10009; //可攻击（无敌和不可选）
    }
    // 单位类型
    [Serializable, NodeMenuLabel("单位类型")]
    public class NPCondUnitType : NPBaseCondition
    {
        // Type
        public PopupValues<Int32> GetUnitTypes => BehaviourHelper.GetUnitTypes();

        [SerializeField, Popup("GetUnitTypes", noneSet: true), CustomLabel("类型")]
        public System.Int32 Value;

        // 是否触发目标
        [SerializeField, CustomLabel("是否触发目标")]
        public Boolean IsTriggerTarget;
        [SerializeField, CustomLabel("是否触发来源")]
        public Boolean IsTriggerFrom;

        /// <summary>
        /// IsTriggerFrom takes precedence and reads CheckTargetId, while IsTriggerTarget alone
        /// reads CheckTriggerId. Only the resolved unit is tested, and the targets array is
        /// ignored.
        /// </summary>
        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            if (IsTriggerTarget || IsTriggerFrom)
            {
                DData releaseData = battleField.SkillRelease.Get(releaseID);
                long checkId = releaseData.QueryLong(IsTriggerFrom ? "CheckTargetId" : "CheckTriggerId");
                SubUnit subUnit = battleField.GetUnit(checkId);
                bool trigRet = await DoTarget(battleField, releaseID, subUnit);
                return trigRet;
            }
            bool ret = await base.DoArray(battleField, releaseID, targets);
            return ret;
        }

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            //判断条件
            if (UnAvailable)
                return false;

            if (target == null)
                return false;

            // 判断条件
            bool result;
            if (Value == ExtCondUnitType.Boss) //BOSS
            {
                result = target.UnitData.IsBoss;
            }
            else if (Value == ExtCondUnitType.ArmyBass) // 军势Boss
            {
                result = target.UnitData.IsMainArmy;
            }
            else if (Value == ExtCondUnitType.Orchin) // 小兵
            {
                result = target.RefData.MonsterType == MonsterType.Orchin;
            }
            else if (Value == ExtCondUnitType.Elite) // 精英
            {
                result = target.RefData.MonsterType == MonsterType.Elite;
            }
            else if (Value == ExtCondUnitType.Mutiny) // 可以被嘲讽的
            {
                // Collects the reasons a unit cannot be taunted: being a boss or a castle, sharing
                // the owner's real camp, already being taunted, or being flagged CantMutiny. The
                // result is then negated, so true means tauntable.
                result = target.IsBoss || target.IsCastle || target.IsCastleTarget || (RuntimeTree.SubUnit != null && target.RealCamp == RuntimeTree.SubUnit.RealCamp)
                    || target.BattleField.BattleUnit.GetMutinyTime(target.Id) > 0 || target.UnitData.UnitAttr.Get("CantMutiny") > Fix64.zero || target.RefData.Other.QueryBoolean("CantMutiny");
                result = !result;
            }
            else if (Value == ExtCondUnitType.Physics) // 物理
            {
                result = target.UnitData.AtkType == AtkType.Physics;
            }
            else if (Value == ExtCondUnitType.Magic) // 魔法
            {
                result = target.UnitData.AtkType == AtkType.Magic;
            }
            else if (Value == ExtCondUnitType.HignMonster) // 高级怪物
            {
                // Relies on MonsterType ordering, so Break and every later value count.
                result = target.RefData.MonsterType >= MonsterType.Break; //MonsterType.Break 及以上
            }
            else if (Value == ExtCondUnitType.CanAttack) // 可攻击单位
            {
                result = !target.UnitData.IsInvincible && !target.CantSelected;
            }
            else
            {
                result = target.UnitData.MathUnitType((UnitType)Value);
            }
            // Any Operator other than Equal inverts the result, including for the built-in code
            // checks.
            if (Operator != "Equal")
                result = !result;

            return result;
        }

    }
}
