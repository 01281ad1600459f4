/*
 * Describes one attribute modifier that is built by chained setters and accumulated through
 * SetValue or AddValue. Also holds editor option tables for its type and condition codes. Value is
 * clamped to Upper after every change to Value or Upper, but only while Upper is positive. Limit
 * is stored and shown in the tip but not applied here. GetTip turns the codes into readable labels
 * through BehaviourHelper and appends the totals.
 */
using System.Collections.Generic;
using NPBehave;

namespace ETHotfix
{
    public static class ComposeBattleAttrHelper
    {
        /// <summary>
        /// Values and Options are paired by position, so both lists must keep the same length and
        /// order. There are twelve of each, with 10 placed between 6 and 7.
        /// </summary>
        public static PopupValues<int> GetTypes = new PopupValues<int>()
        {
            Values = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 10, 7, 8, 9, 11},
            Options = new List<string>(){"伤害增加", "护甲穿透", "技能伤害（自己为目标）", "对目标主技能伤害", "主技能伤害（自己为目标）", "对目标暴击率", "受到伤害减少", "受到伤害增加", "伤害增加（自己为目标）", "预受伤抵抗比例（自己为目标）", "伤害减免（自己为目标）", "技能伤害减免（自己为目标）"},
        };
        
        /// <summary>
        /// Fifteen values with fifteen labels, again matched by index. Value 0 is listed as a real
        /// condition, not an empty choice.
        /// </summary>
        public static PopupValues<int> GetConditionTypes = new PopupValues<int>()
        {
            Values = new List<int>() {0, 1, 2, 100, 101, 104, 108, 105, 106, 107, 102, 103, 109, 110, 111},
            Options = new List<string>() {"目标拥有Buff", "目标每一层Buff", "目标满层Buff", "目标拥有Buff类型", "目标拥有属性", "目标属性值", "目标每x%属性值", "友军英雄每存活一个", "友军英雄存活数量大于", "友军英雄存活数量小于", "目标拥有感电", "目标受到技能ID", "概率", "目标生命低于x%", "目标存活召唤物数量大于"},
        };
    }

    public class ComposeBattleAttr
    {
        public long InstId; //这个比较特殊，instId没有经组合器包装， 至于为啥就直接不管了
        public int Type; //属性类型
        public int UnitMatchType; //单位筛选类型
        public int TargetMatchType; //目标单位筛选类型
        public int ConditionType; //作用条件
        public int ComposeId; //组合器ID
        public long LongComposeId; //组合器ID
        public string ComposeKey;
        
        public Fix64 Value = Fix64.zero;
        public Fix64 Limit  = Fix64.zero;
        public Fix64 Upper  = Fix64.zero;
        
        //获得描述
        public string GetTip(Fix64 value)
        {
            string typeTip = BehaviourHelper.GetOption(ComposeBattleAttrHelper.GetTypes, Type);
            string conditionTip = BehaviourHelper.GetOption(ComposeBattleAttrHelper.GetConditionTypes, ConditionType);
            // A match type of 0 gives an empty label instead of a lookup, leaving the phrase with
            // no unit name in it.
            string unitTip = UnitMatchType == 0 ? string.Empty : BehaviourHelper.GetOption(BehaviourHelper.GetAttrTargets(), BehaviourHelper.GetExtAttrType(UnitMatchType));
            string targetTip = TargetMatchType == 0 ? string.Empty : BehaviourHelper.GetOption(BehaviourHelper.GetAttrTargets(), BehaviourHelper.GetExtAttrType(TargetMatchType));
            string tip = $"针对{unitTip}单位， 目标{targetTip}单位, {conditionTip}->";
            // A positive LongComposeId wins and is printed as is. Otherwise ComposeId goes through
            // Id2Tip and any ComposeKey is joined with an underscore, giving "[<id tip>_<key>],
            // <type label>".
            if (LongComposeId > 0)
            {
                tip += $"[{LongComposeId}], {typeTip}";
            }
            else
            {
                tip += "[" + BehaviourHelper.Id2Tip(ComposeId);
                if (!string.IsNullOrEmpty(ComposeKey))
                {
                    tip += "_" + ComposeKey;
                }

                tip += "], " + typeTip;
            }

            // The passed value appears only when non-zero, while the stored total always appears.
            // Limit and Upper appear only when positive.
            if (value != Fix64.zero)
            {
                tip += $" 数值为：{value}";
            }
            
            tip += $" [总：{Value}]";
            
            if (Limit > Fix64.zero)
            {
                tip += $" [限制：{Limit}]";
            }
            
            if (Upper > Fix64.zero)
            {
                tip += $" [上限：{Upper}]";
            }

            return tip;
        }
        
        public ComposeBattleAttr SetInstId(long instId)
        {
            InstId = instId;
            return this;
        }

        public ComposeBattleAttr SetType(int type)
        {
            Type = type;
            return this;
        }

        public ComposeBattleAttr SetUnitMatchType(int unitMatchType)
        {
            UnitMatchType = unitMatchType;
            return this;
        }

        public ComposeBattleAttr SetTargetMatchType(int targetMatchType)
        {
            TargetMatchType = targetMatchType;
            return this;
        }

        public ComposeBattleAttr SetConditionType(int conditionType)
        {
            ConditionType = conditionType;
            return this;
        }

        
        public ComposeBattleAttr SetComposeId(int composeId)
        {
            ComposeId = composeId;
            return this;
        }
        public ComposeBattleAttr SetLongComposeId(long value)
        {
            LongComposeId = value;
            return this;
        }
        public ComposeBattleAttr SetComposeKey(string value)
        {
            ComposeKey = value;
            return this;
        }

        /// <summary>
        /// Upper of 0 or less means no cap. For example, with Upper 5, calling AddValue(3) twice
        /// from zero gives 3 and then 6, which is clamped to 5. Only an upper bound is enforced, so
        /// negative totals pass.
        /// </summary>
        private void CheckUpper()
        {
            if (Upper > Fix64.zero && Value > Upper)
            {
                Value = Upper;
            }
        }
        
        public ComposeBattleAttr SetValue(Fix64 value)
        {
            Value = value;
            CheckUpper();
            return this;
        }

        public ComposeBattleAttr AddValue(Fix64 value)
        {
            Value += value;
            CheckUpper();
            return this;
        }
        
        public ComposeBattleAttr SetLimit(Fix64 value)
        {
            Limit = value;
            return this;
        }
        
        /// <summary>
        /// Setting a lower positive Upper clamps the current Value at once.
        /// </summary>
        public ComposeBattleAttr SetUpper(Fix64 value)
        {
            Upper = value;
            CheckUpper();
            return this;
        }
    }
}
