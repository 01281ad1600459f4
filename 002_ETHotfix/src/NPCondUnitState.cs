/*
 * Condition that reads one state of the target unit, chosen by Key, and compares it with a
 * configured target value. MainSkillCount and UnitQuality are integers, LifePercent and
 * MainSkillCd are percentages, and every other key, including the empty one, is a boolean. When a
 * component such as BuffComponent or SkillComponent is missing, the state reads as false or 0.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    // 判断对象状态
    [Serializable, NodeMenuLabel("判断对象状态")]
    public class NPCondUnitState : NPBaseCondition
    {
        // 属性
        [SerializeField, Popup(new System.String[]{"","IsEnemy","Mutiny", "MainSkillCount", "TriggerSkillAdd", "UnitQuality", "UnableRelive", "SupplySkill", "CureSkill", "LifePercent", "IsAir", "InDaze"
            , "InFrozen", "InSlow", "InFire", "InPoison", "InBleeding", "MaxSkillTrigger", "MainSkillCd"}, 
            new System.String[]{ "无","是否敌人", "嘲讽状态", "主技能释放次数", "是否触发技能增加", "目标品质", "禁止复活", "辅助主技能", "治疗主技能", "血量比例", "空中单位", "眩晕", "冰冻", "减速", "灼烧", "中毒", "流血", "技能达到最大触发", "主技能冷却比例"})
            , CustomLabel("属性")]
        public System.String Key;

        // 目标值
        [SerializeField, Conditional("IsBool", BoolTest.ShowIfTrue), CustomLabel("目标值")]
        public System.Boolean Value;

        [SerializeField, Conditional("IsInt", BoolTest.ShowIfTrue), CustomLabel("目标值")]
        public System.Int32 IntValue;

        [SerializeField, Conditional("IsFloat", BoolTest.ShowIfTrue), CustomLabel("目标值")]
        public System.Single FloatValue;

        public System.Boolean IsBool => !IsInt && !IsFloat;
        public System.Boolean IsInt => Key == "MainSkillCount" || Key == "UnitQuality";
        public System.Boolean IsFloat => Key == "LifePercent" || Key == "MainSkillCd";

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            //判断条件
            if (target == null)
                return false;

            // 获取比较值
            bool result = false;

            if (IsBool)
            {
                bool value = false;
                switch (Key)
                {
                    case "IsEnemy":
                        // True only when the tree has an owner unit whose BattleCamp differs from
                        // the target's.
                        value = RuntimeTree?.SubUnit != null && RuntimeTree.SubUnit.BattleCamp != target.BattleCamp;
                        break;
                    case "Mutiny":
                        value = battleField.BattleUnit.GetMutinyTime(target.Id) > 0;
                        break;
                    case "UnableRelive":
                        // True for a living target, one already reviving, or one whose unit data
                        // or buffs forbid revival. It is false only for a dead target that may
                        // still be revived.
                        value = !target.IsDie || target.InRelive || (target.UnitData != null && target.UnitData.CantRelive) || target.BuffComponent?.UnableRelive == true;
                        break;
                    // SupplySkill means the main skill is not a damage skill, while CureSkill
                    // needs the skill to be flagged as a cure skill.
                    case "SupplySkill":
                        SkillData mainskillData = target.SkillComponent?.MainSkill;
                        value = mainskillData != null && !mainskillData.IsDamageSkill;
                        break;
                    case "CureSkill":
                        SkillData mainskillData2 = target.SkillComponent?.MainSkill;
                        value = mainskillData2 != null && mainskillData2.IsCureSkill;
                        break;
                    case "IsAir":
                        value = target.UnitData != null && target.UnitData.Site == 2;
                        break;
                    case "InDaze":
                        // Either of the two stun buff types counts as dazed.
                        value = target.BuffComponent != null && (target.BuffComponent.ExistBuff(BuffType.Dazy) || target.BuffComponent.ExistBuff(BuffType.DazyAll));
                        break;
                    case "InFrozen":
                        value = target.BuffComponent != null && target.BuffComponent.ExistBuff(BuffType.Frozen);
                        break;
                    case "InSlow":
                        value = target.BuffComponent != null && target.BuffComponent.SlowDown;
                        break;
                    case "InFire":
                        value = target.BuffComponent != null && target.BuffComponent.ExistBuff(BuffType.LastFire);
                        break;
                    case "InPoison":
                        value = target.BuffComponent != null && target.BuffComponent.ExistBuff(BuffType.LastPoison);
                        break;
                    case "InBleeding":
                        value = target.BuffComponent != null && target.BuffComponent.ExistBuff(BuffType.Bleeding);
                        break;
                    // Uses the skill id from the running tree's config. With no config the id is
                    // 0, and the state stays false.
                    case "MaxSkillTrigger":
                        if (target.BattleData == null)
                            break;
                        int skillId = RuntimeTree?.SkillConfig?.Id ?? 0;
                        value = skillId > 0 && target.BattleData.IsSkillMaxLimit(skillId);
                        break;
                    // TriggerSkillAdd and the empty key both land here and read the
                    // TriggerSkillAdd flag from the target's battle data.
                    default:
                        value = target.BattleData != null && target.BattleData.QueryBoolean("TriggerSkillAdd");
                        break;
                }
                result = CheckBoolValue(value, Value);
            }
            else if(IsInt)
            {
                int value = 0;
                switch (Key)
                {
                    case "MainSkillCount":
                        // The normal count is read only when the skill component reports an active
                        // skill; otherwise it stays 0.
                        if (target.SkillComponent?.ExistActive == true)
                            value = target.SkillComponent.MainSkill.NormalCount;
                        break;
                    case "UnitQuality":
                        if (target.UnitData == null)
                            return false;
                        // Both the unit's quality and IntValue are mapped through GetQualityNo
                        // before comparing, and the result is returned directly. A target without
                        // unit data fails.
                        result = CheckIntValue(ETModel.SingleComponent<CollectionUtil>.Instance.GetQualityNo(target.UnitData.Quality, true), ETModel.SingleComponent<CollectionUtil>.Instance.GetQualityNo(IntValue, true));
                        return result;
                    default:
                        break;
                }
                result = CheckIntValue(value, IntValue);
            }
            else if (IsFloat)
            {
                // The read value is multiplied by 100 before it is compared with FloatValue, so
                // 0.25 is compared as 25. Without a main skill, MainSkillCd stays 0.
                Fix64 value = Fix64.zero;
                bool flag = true;
                switch (Key)
                {
                    case "LifePercent":
                        value = target.HpPercent;
                        break;
                    case "MainSkillCd":
                        if (target.SkillComponent?.MainSkill != null)
                        {
                            value = target.SkillComponent.MainSkill.CDPercent;
                        }
                        break;
                }
                if (flag)
                    value *= Fix64.hundred;

                result = CheckValue(value, FloatValue);
            }
            return result;
        }
    }
}
