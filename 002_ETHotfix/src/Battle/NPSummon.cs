using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// Summons units for the caster's side at the release position: UnitId (the skill's SummonId
    /// when 0), Num of them (the skill's SummonNum, at least one), at the caster's level. The HP
    /// they bring is added to the release's "UpdateHp".
    /// </summary>
    [Serializable]
    public class NPSummon : NPImpactData
    {
        [CustomLabel("召唤单位")]
        public int UnitId;

        [CustomLabel("数量")]
        public int Num;

        public override bool IsArray => true;

        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            await ETTask.CompletedTask;
            if (UnAvailable)
            {
                return false;
            }
            ETRuntimeTree tree = OwnerRuntimeTree;
            SubUnit caster = tree.SubUnit;
            DData releaseData = battleField.SkillRelease.Get(releaseID);
            if (caster?.UnitData == null || releaseData == null)
            {
                return true;
            }
            int unitId = UnitId > 0 ? UnitId : tree.SkillConfig.SummonId;
            int num = Num > 0 ? Num : Math.Max(1, tree.SkillConfig.SummonNum);
            Fix3 pos = releaseData.Query<Fix3>(DataKey.Position);
            for (int i = 0; i < num; i++)
            {
                SubUnit unit = battleField.BattleUnit.Summon(caster, unitId, pos);
                if (unit == null)
                {
                    break;
                }
                releaseData.SetLong("UpdateHp", releaseData.QueryLong("UpdateHp") + unit.MaxHp);
                battleField.MsgManager.Publish("BattleCheckAfterSummon", tree.SkillData, unit);
            }
            battleField.MsgManager.Publish("ReleaseSummonSkill", tree.SkillData);
            return true;
        }
    }
}
