/*
 * Moves part of an attribute from a target to the skill's caster, or, with CacheTargets, to every
 * living unit in the tree's CacheTargets list. The amount is Percent of the target's stat, capped
 * at LimitPercent of the receiver's own stat. The receiver used for the cap is the caster or the
 * first cached unit. The target loses the amount and each receiver gains it, all under one
 * attribute group key that NPRemoveStealAttr later clears.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/窃取属性")]
    [Serializable]
    public class NPStealAttr : NPImpactData
    {
        [Popup(nameof(GetAttrTypes), true)]
        [CustomLabel("属性类型")] public string AttrType;
        [CustomLabel("比例%")] public float Percent;
        [CustomLabel("限制比例%（不超过自身属性）")] public float LimitPercent;
        /// <summary>
        /// When positive, names the attribute group; otherwise a key is built from 100 and the
        /// skill's MainID.
        /// </summary>
        [CustomLabel("属性记录ID")] public long AttrKey;
        [CustomLabel("是否缓存目标")] public bool CacheTargets;
        public PopupValues<string> GetAttrTypes => BehaviourHelper.AttrType;

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null || target.IsDie) return true;
            if (UnAvailable) return false;
            var releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData.Query<SkillData>("SkillData");
            SubUnit skillUnit = skillData.Unit;
            Fix64 causeDamage = Fix64.zero;
            Fix64 limitCauseDamage = Fix64.zero;
            string selectAttrName = string.Empty;
            string addAttrName = string.Empty;
            LongArray cacheTargets = null;
            // With CacheTargets, a missing or empty list, or a first cached unit that is gone or
            // lacks UnitData, ends the node with true and no change.
            if (CacheTargets)
            {
                cacheTargets = RuntimeTree.DData.Query<LongArray>("CacheTargets");
                if (cacheTargets == null || cacheTargets.Count <= 0) return true;
                // From here on, skillUnit is the first cached unit, and it sets the cap below in
                // place of the caster.
                skillUnit = battleField.GetUnit(cacheTargets[0]);
                if (skillUnit == null || skillUnit.UnitData == null)
                {
                    return true;
                }
            }
            // Multiplier for the target's side: Hp is written to HpDec as a positive amount, while
            // every other attribute is written to itself as a negative amount.
            int updateHp = -1;
            // Each case reads the target's stat, scales it by Percent and caps it at the
            // receiver's matching stat times LimitPercent. Example for Atk: target Attack 400 at
            // Percent 25 gives 100, and receiver Attack 300 at LimitPercent 20 caps it to 60. An
            // AttrType that matches no case leaves both names empty and the amount zero.
            switch (AttrType)
            {
                case "Hp":
                    // Hp reads the target's current Hp, and the cap uses the receiver's current
                    // Hp.
                    causeDamage = target.UnitData.Hp * Fix64.New(Percent / 100f);
                    selectAttrName = "HpDec";
                    addAttrName = "Hp";
                    updateHp = 1;
                    if (LimitPercent > 0)
                    {
                        limitCauseDamage = skillUnit.UnitData.Hp * Fix64.New(LimitPercent / 100f);
                        if (limitCauseDamage < causeDamage)
                        {
                            causeDamage = limitCauseDamage;
                        }
                    }
                    break;
                case "Atk":
                    causeDamage = target.UnitData.Attack * Fix64.New(Percent / 100f);
                    selectAttrName = "Atk";
                    addAttrName = "Atk";
                    if (LimitPercent > 0)
                    {
                        limitCauseDamage = skillUnit.UnitData.Attack * Fix64.New(LimitPercent / 100f);
                        if (limitCauseDamage < causeDamage)
                        {
                            causeDamage = limitCauseDamage;
                        }
                    }
                    break;
                case "Atn":
                    // Atn and Int read GetAttack for physical and magic. Def and Res read
                    // GetDefend the same way, and Crit reads Crit directly.
                    causeDamage = target.UnitData.GetAttack(AtkType.Physical) * Fix64.New(Percent / 100f);
                    selectAttrName = "Atn";
                    addAttrName = "Atn";
                    if (LimitPercent > 0)
                    {
                        limitCauseDamage = skillUnit.UnitData.GetAttack(AtkType.Physical) * Fix64.New(LimitPercent / 100f);
                        if (limitCauseDamage < causeDamage)
                        {
                            causeDamage = limitCauseDamage;
                        }
                    }
                    break;
                case "Int":
                    causeDamage = target.UnitData.GetAttack(AtkType.Magic) * Fix64.New(Percent / 100f);
                    selectAttrName = "Int";
                    addAttrName = "Int";
                    if (LimitPercent > 0)
                    {
                        limitCauseDamage = skillUnit.UnitData.GetAttack(AtkType.Magic) * Fix64.New(LimitPercent / 100f);
                        if (limitCauseDamage < causeDamage)
                        {
                            causeDamage = limitCauseDamage;
                        }
                    }
                    break;
                case "Def":
                    causeDamage = target.UnitData.GetDefend(AtkType.Physical) * Fix64.New(Percent / 100f);
                    selectAttrName = "Def";
                    addAttrName = "Def";
                    if (LimitPercent > 0)
                    {
                        limitCauseDamage = skillUnit.UnitData.GetDefend(AtkType.Physical) * Fix64.New(LimitPercent / 100f);
                        if (limitCauseDamage < causeDamage)
                        {
                            causeDamage = limitCauseDamage;
                        }
                    }
                    break;
                case "Res":
                    causeDamage = target.UnitData.GetDefend(AtkType.Magic) * Fix64.New(Percent / 100f);
                    selectAttrName = "Res";
                    addAttrName = "Res";
                    if (LimitPercent > 0)
                    {
                        limitCauseDamage = skillUnit.UnitData.GetDefend(AtkType.Magic) * Fix64.New(LimitPercent / 100f);
                        if (limitCauseDamage < causeDamage)
                        {
                            causeDamage = limitCauseDamage;
                        }
                    }
                    break;
                case "Crit":
                    causeDamage = target.UnitData.Crit * Fix64.New(Percent / 100f);
                    selectAttrName = "Crit";
                    addAttrName = "Crit";
                    if (LimitPercent > 0)
                    {
                        limitCauseDamage = skillUnit.UnitData.Crit * Fix64.New(LimitPercent / 100f);
                        if (limitCauseDamage < causeDamage)
                        {
                            causeDamage = limitCauseDamage;
                        }
                    }
                    break;
            }
            var attrKey = AttrKey > 0 ? AttrKey : ETHotfix.AttrType.BuildKey(100, RuntimeTree.SkillConfig.MainID);
            // The target is flagged AttrDown and takes causeDamage times updateHp, so in the Atk
            // example its group gets -60.
            target.UnitData.SetEffectType(EffectType.AttrDown, true);
            SingleComponent<GlobalAttrHelper>.Instance.Invoke(target.BattleData, selectAttrName, causeDamage * updateHp, attrKey);
            // Every living cached unit receives the full amount; missing or dead ones are skipped.
            if (CacheTargets)
            {
                if (cacheTargets != null)
                {
                    for (int i = cacheTargets.Length, index = 0; index < i; index++)
                    {
                        var cacheUnit = battleField.GetUnit(cacheTargets[index]);
                        if (cacheUnit != null && !cacheUnit.IsDie)
                        {
                            cacheUnit.UnitData.SetEffectType(EffectType.AttrUp, true);
                            SingleComponent<GlobalAttrHelper>.Instance.Invoke(cacheUnit.BattleData, addAttrName, causeDamage, attrKey);
                        }
                    }
                }
            }
            else
            {
                // Without CacheTargets, the caster alone gains the amount under the same key.
                skillUnit.UnitData.SetEffectType(EffectType.AttrUp, true);
                SingleComponent<GlobalAttrHelper>.Instance.Invoke(skillUnit.BattleData, addAttrName, causeDamage, attrKey);
            }
            await ETTask.CompletedTask;
            return true;
        }
    }
}
