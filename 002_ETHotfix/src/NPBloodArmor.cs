/*
 * Grants a target a shield buff, sized from a share of the release's healing or damage value plus
 * a share of a unit attribute. Execute adds the two shares in GetShieldValue, may cap the shield
 * stacked under one bind id with GetLimitValue, then builds a shield buff through BuffHelper and
 * adds it with the skill's caster as the source. Both attribute reads go through GetAttrValue, and
 * a source type of 2 picks the target while any other value picks the caster.
 */
using System;
using System.Collections.Generic;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// 血铠效果
    /// </summary>
    [System.Serializable]
    [NodeMenuLabel("4_效果/血铠")]
    public class NPBloodArmor : NPImpactData
    {
        /// <summary>
        /// 是否施法者
        /// </summary>
        [CustomLabel("是否施法者")]
        public bool IsSelf = false;

        /// <summary> 绑定到Buff的唯一ID；与上一次(目标,id) 的护盾值叠加 </summary>
        [CustomLabel("唯一ID")]
        public long BuffId;

        /// <summary>
        /// 持续时间
        /// </summary>
        [CustomLabel("持续时间")]
        public float LastTime;

        [Popup(nameof(GetLimitUnitAttribute), true)]
        [CustomLabel("总上限属性")]
        public int LimitAttrType = 0;

        /// <summary>
        /// Shown in the editor only while LimitAttrType is above 0; a percent of 0 or less turns
        /// the cap off.
        /// </summary>
        [Conditional(nameof(GetShowLimitAttr), BoolTest.ShowIfTrue)]
        [CustomLabel("总上限比例%")]
        public float LimitAttrPercent;

        [CustomLabel("是否原始治疗")]
        public bool IsOriginCure;

        [CustomLabel("治疗转血铠比例%")]
        public float CurePercent;

        [Popup(nameof(GetUnitAttribute), true)]
        [CustomLabel("属性类型")]
        public int AttrType;

        [Conditional(nameof(GetShowAttrPercent), BoolTest.ShowIfTrue)]
        [CustomLabel("属性转血铠比例%")]
        public float AttrPercent;

        [CustomLabel("特效名称")]
        public string Effect;

        public PopupValues<int> GetLimitUnitAttribute => BehaviourHelper.GetUnitAttribute;

        [Conditional(nameof(GetShowLimitAttr), BoolTest.ShowIfTrue)]
        [Popup(new[] { 2, 1 }, new[] { "血铠目标", "技能释放者" })]
        [CustomLabel("总上限来源")]
        public int LimitAttrTargetType = 2;

        public bool GetShowLimitAttr => this.LimitAttrType > 0;

        public PopupValues<int> GetUnitAttribute => BehaviourHelper.GetUnitAttribute;

        [Conditional(nameof(GetShowAttrPercent), BoolTest.ShowIfTrue)]
        [Popup(new[] { 2, 1 }, new[] { "血铠目标", "技能释放者" })]
        [CustomLabel("属性来源")]
        public int AttrTargetType = 2;

        public bool GetShowAttrPercent => this.AttrType > 0;

        protected override void OnInit()
        {
            this.IsSelfTarget = this.IsSelf;
        }

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            // A target that is missing, dead or has no shield store is skipped but still reported
            // as success.
            if (target == null || target.IsDie || target.UnitData?.Shield == null) return true;
            if (this.UnAvailable) return false;

            DData releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData.Query<SkillData>(DataKey.SkillData);
            if (skillData?.Unit == null) return true;

            int amount = this.GetShieldValue(releaseData, skillData, target);
            if (amount <= 0) return true;

            // Shields stack per bind id: the configured BuffId when positive, otherwise the
            // caster's unit id, so repeated casts by one caster add up on the same entry.
            long bindId = this.BuffId > 0 ? this.BuffId : skillData.Unit.Id;

            int existAmount = target.UnitData.Shield.GetShield(bindId);

            int limitValue = this.GetLimitValue(skillData, target);
            // A positive limit caps the new amount to the room left under it. Example: limit 500,
            // existing 420 and computed 200 give min(200, 80) = 80; an existing 600 gives 0, and
            // the next check ends the cast.
            if (limitValue > 0)
                amount = Math.Min(amount, Math.Max(0, limitValue - existAmount));

            if (amount <= 0) return true;

            BuffData sameBuff = target.BuffComponent?.GetBuff(bindId);
            // A live buff under the same id has its LastIntValue set to the stacked total (500 in
            // the example above) before the new shield buff is added.
            if (sameBuff != null && !sameBuff.IsDisposed)
                sameBuff.LastIntValue = existAmount + amount;

            BuffData buffData = SingleComponent<BuffHelper>.Instance.GetShield(battleField);
            buffData.Id = bindId;
            buffData.Value = amount;
            buffData.LastTime = this.LastTime;
            buffData.Effect = this.Effect;
            buffData.EffectPlace = 1;
            SingleComponent<BuffHelper>.Instance.AddBuff(buffData, target, skillData.Unit);
            return true;
        }

        /// <summary>
        /// Adds a healing share and an attribute share. Example: a heal value of 1000 at
        /// CurePercent 30 gives 300, and an attribute of 2000 at AttrPercent 10 gives 200, for 500;
        /// a negative sum is floored at 0.
        /// </summary>
        private int GetShieldValue(DData releaseData, SkillData skillData, SubUnit target)
        {
            Fix64 result = Fix64.zero;

            if (this.CurePercent > 0)
            {
                // IsOriginCure reads the OriginCure value, otherwise the CauseSkillDamage value of
                // the release; a missing release gives zero.
                Fix64 healData = releaseData?.QueryFix64(this.IsOriginCure ? DataKey.OriginCure : DataKey.CauseSkillDamage) ?? Fix64.zero;
                result += healData * (this.CurePercent / Fix64.hundred);
            }

            if (this.AttrType > 0 && this.AttrPercent > 0)
            {
                SubUnit attrSource = this.AttrTargetType == 2 ? target : skillData.Unit;
                if (attrSource?.UnitData != null)
                {
                    Fix64 attrValue = GetAttrValue(attrSource.UnitData, this.AttrType);
                    result += attrValue * (this.AttrPercent / Fix64.hundred);
                }
            }

            return Math.Max(0, result.int_value);
        }

        /// <summary>
        /// Returns 0 when the cap is unset or its source has no UnitData, and Execute treats any
        /// result of 0 as no cap at all.
        /// </summary>
        private int GetLimitValue(SkillData skillData, SubUnit target)
        {
            if (this.LimitAttrType <= 0 || this.LimitAttrPercent <= 0) return 0;
            SubUnit attrSource = this.LimitAttrTargetType == 2 ? target : skillData.Unit;
            if (attrSource?.UnitData == null) return 0;
            Fix64 attrValue = GetAttrValue(attrSource.UnitData, this.LimitAttrType);
            attrValue *= this.LimitAttrPercent / Fix64.hundred;
            return Math.Max(0, attrValue.int_value);
        }

        /// <summary>
        /// Attribute ids below 50 are read as long values and cast to int; ids from 50 up are read
        /// as doubles.
        /// </summary>
        private Fix64 GetAttrValue(UnitData unitData, int attrType)
        {
            UnitAttribute attr = (UnitAttribute)attrType;
            if (attrType < 50)
                return Fix64.New((int)unitData.GetLong(attr));
            else
                return unitData.GetDouble(attr);
        }

        public override List<string> GetAllModels()
        {
            List<string> list = new List<string>();
            // Effect is added even when it is empty or null.
            list.Add(this.Effect);

            return list;
        }
    }
}
