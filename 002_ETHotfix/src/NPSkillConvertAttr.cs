/*
 * Turns part of the damage a skill dealt into an attribute bonus for the caster. The amount is
 * CauseSkillDamage times Percent. It is capped so that the bonus held under this skill's attribute
 * group never exceeds LimitPercent of the caster's base attribute. The result is added through
 * GlobalAttrHelper under that group key.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/技能转换属性")]
    [Serializable]
    public class NPSkillConvertAttr : NPImpactData
    {
        [Popup(nameof(GetAttrTypes), true)]
        [CustomLabel("属性类型")] public string AttrType;
        [CustomLabel("比例%")] public float Percent;
        [CustomLabel("限制比例%（不超过自身属性）")] public float LimitPercent;
        [CustomLabel("超过限制比例时是否返回失败")] public bool CanReturnFail;
        public PopupValues<string> GetAttrTypes => BehaviourHelper.AttrType;

        protected override void OnInit()
        {
            IsSelfTarget = true;
        }

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null || target.IsDie) return true;
            if (UnAvailable) return false;
            var releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData.Query<SkillData>("SkillData");
            SubUnit skillUnit = skillData.Unit;
            Fix64? baseAttr = skillUnit.GetBaseAttr(AttrType);
            Fix64? skillAttr = skillUnit.BattleData.Groups
                .GetGroup(ETHotfix.AttrType.BuildKey(100, skillData.SkillID), false)
                ?.GetValue(AttrType);
            // A caster with no base value for AttrType gets nothing, and the node succeeds.
            if (!baseAttr.HasValue)
            {
                await ETTask.CompletedTask;
                return true;
            }
            var causeDamage = releaseData.QueryFix64("CauseSkillDamage");
            causeDamage *= Fix64.New(Percent / 100f);
            // Example: base 200 with LimitPercent 50 gives a limit of 100; with 80 already held
            // and 50 new, the addition is cut to 20. If 100 or more is already held, nothing is
            // added, and the node returns false only when CanReturnFail is set. Without a positive
            // LimitPercent there is no cap.
            if (LimitPercent > 0)
            {
                var limit = baseAttr.Value * Fix64.New(LimitPercent / 100f);
                if (skillAttr != null)
                {
                    if (skillAttr.Value >= limit)
                    {
                        await ETTask.CompletedTask;
                        return !CanReturnFail;
                    }
                    if (causeDamage + skillAttr.Value > limit)
                    {
                        causeDamage = limit - skillAttr.Value;
                    }
                }
                else
                {
                    if (causeDamage > limit)
                    {
                        causeDamage = limit;
                    }
                }
            }
            
            skillUnit.UnitData.SetEffectType(EffectType.AttrUp, true);
            SingleComponent<GlobalAttrHelper>.Instance.Invoke(skillUnit.BattleData, AttrType, causeDamage, ETHotfix.AttrType.BuildKey(100, skillData.SkillID));
            await ETTask.CompletedTask;
            return true;
        }
    }
}
