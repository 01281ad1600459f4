/*
 * Strips buffs from a target in one of three ways chosen by the fields. It removes by a single Id,
 * or by the range of unique ids this skill's tree has issued, or, with neither set, calls
 * SkillHelper.AddBuff for the release.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/移除增益")]
    [Serializable]
    public class NPRemoveBuff : NPImpactData
    {
        [CustomLabel("是否释放者")] public bool IsSelf;
        [CustomLabel("唯一ID")] public int Id;
        [CustomLabel("移除前面添加增益")] public bool IsBeforeAdd;
        [Conditional("GetIsBefore", BoolTest.ShowIfTrue)]
        [CustomLabel("包含子增益")] public bool ContainSon;
        
        public bool GetIsBefore => IsBeforeAdd;
        
        protected override void OnInit()
        {
            IsSelfTarget = IsSelf;
        }

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null || target.IsDie) return true;
            if (UnAvailable) return false;
            var runtimeTree = RuntimeTree;
            DData releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData.Query<SkillData>("SkillData");
            if (Id > 0)
            {
                // Ids up to 99999 are cast to BuffType and removed by type; larger ids remove one
                // specific buff.
                if (Id <= 99999)
                {
                    target.BuffComponent.RemoveBuffByType((BuffType)Id);
                }
                else
                {
                    target.BuffComponent.RemoveBuff(Id);
                }
            }
            else if (IsBeforeAdd)
            {
                var unique = runtimeTree.UniquId;
                if (unique > 0)
                {
                    // Removes every id from MainID*100+1 up to the tree's UniquId; for MainID 12
                    // and UniquId 1203, that is ids 1201 to 1203. Child buffs follow the same
                    // scheme, starting at MainID*100+51 and ending at ChildUniquId.
                    for (int i = runtimeTree.SkillConfig.MainID * 100 + 1; i <= unique; i++)
                    {
                        target.BuffComponent.RemoveBuff(i);
                    }
                }
                if (ContainSon)
                {
                    unique = runtimeTree.ChildUniquId;
                    if (unique > 0)
                    {
                        for (int i = runtimeTree.SkillConfig.MainID * 100 + 51; i <= unique; i++)
                        {
                            target.BuffComponent.RemoveBuff(i);
                        }
                    }
                }
            }
            else
            {
                SingleComponent<SkillHelper>.Instance.AddBuff(skillData, target, false, releaseID, false, false);
            }
            await ETTask.CompletedTask;
            return true;
        }
    }
}
