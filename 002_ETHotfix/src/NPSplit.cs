/*
 * Splits a target by running an embedded NPSummon and then killing the original. While the summon
 * runs, the target is made selectable, given custom AI, has its health bar hidden and gets an
 * empty death action. Afterwards the selectable state and custom AI are reversed, and the target
 * is force-killed.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/分裂")]
    [Serializable]
    public class NPSplit : NPImpactData
    {
        [SerializeReference]
        [Reference]
        public NPSummon SummonData = new NPSummon();
        [CustomLabel("是否释放者")] public bool IsSelf;

        protected override void OnInit()
        {
            IsSelfTarget = IsSelf;
        }

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (UnAvailable) return false;
            if (target == null) return true;
            var releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillData = releaseData.Query<SkillData>("SkillData");
            target.AddCanSelect();
            target.RefreshCustomeAI(true, 1);
            target.BarComponent?.ShowBar(false);
            target.SpineBone.DieAction = SingleComponent<SkillHelper>.Instance.EmptyDie;
            // The summon node shares this node's runtime tree and receives no target list.
            SummonData.OwnerRuntimeTree = OwnerRuntimeTree;
            await SummonData.DoArray(skillData.BattleField, releaseID, null);
            if (UnAvailable) return false;
            target.ReleaseCanSelect(-1);
            target.RefreshCustomeAI(false, 1);
            var hpUpdate = 0L;
            if (target.LifeComponent != null)
            {
                hpUpdate = -target.LifeComponent.CurHp;
            }
            target.ForceDead(0L, releaseID);
            // Example: a target with 300 health and UpdateHp 500 in the release data yields 200,
            // which is published with AddNewEnemy for enemy targets. Convert.ToInt32 throws if the
            // sum falls outside int range.
            hpUpdate += releaseData.QueryLong("UpdateHp");
            if (target.IsEnemy)
            {
                battleField.MsgManager.Publish("AddNewEnemy", Convert.ToInt32(hpUpdate), target.Id);
            }
            await ETTask.CompletedTask;
            return true;
        }
    }
}
