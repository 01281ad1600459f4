/*
 * Blocks a target's skill release and cooldown through counters in its BattleData. A start node
 * adds one to each counter whose Can flag is false, and an IsOver node subtracts one. Start and
 * end nodes therefore need matching flags for the counters to return to their earlier values.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("4_效果/沉默")]
    [Serializable]
    public class NPSilence : NPImpactData
    {
        [CustomLabel("可否释放技能")] public bool CanRelease;
        [CustomLabel("可否技能CD")] public bool CanCD;
        [CustomLabel("是否结束")] public bool IsOver;
        [CustomLabel("是否释放者")] public bool IsSelf;

        protected override void OnInit()
        {
            IsSelfTarget = IsSelf;
        }

        public async override ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (UnAvailable) return false;
            if (target == null || target.IsDie) return true;
            int num = IsOver ? -1 : 1;
            if (!CanRelease)
            {
                target.BattleData.CantRelease += num;
            }
            if (!CanCD)
            {
                target.BattleData.CantCooldown += num;
            }
            await ETTask.CompletedTask;
            return true;
        }
    }
}
