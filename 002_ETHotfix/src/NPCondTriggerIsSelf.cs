/*
 * Condition that checks whether the evaluated unit is the one recorded in the skill release data
 * and compares that match with the configured Value.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    // 触发单位是否目标
    [Serializable, NodeMenuLabel("触发单位是否目标")]
    public class NPCondTriggerIsSelf : NPBaseCondition
    {
        [SerializeField, CustomLabel("是否触发来源")]
        public bool IsTarget;

        // 目标值
        [SerializeField, CustomLabel("目标值")]
        public Boolean Value;

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            await ETTask.CompletedTask;
            //判断条件
            if (UnAvailable)
                return false;

            if (target == null)
                return false;

            DData releaseData = battleField.SkillRelease.Get(releaseID);
            if (releaseData == null)
                return false;

            // IsTarget selects CheckTargetId, and otherwise CheckTriggerId is used. An id of 0 or
            // below never matches, so an unrecorded id gives a false match.
            long checkId = releaseData.QueryLong(IsTarget ? "CheckTargetId" : "CheckTriggerId");
            bool isEqual = checkId > 0 && checkId == target.Id;
            return CheckBoolValue(isEqual, Value);
        }

    }
}
