/*
 * Puts a target into an escape movement lasting Time, with the caster's unit id passed along. The
 * direction comes from one of three sources, in priority order: the caster's facing when
 * IsReleaseBack is set, the target's own side when IsTargetCamp is set, and otherwise the position
 * stored in the runtime tree's data.
 */
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// 恐惧
    /// </summary>
    [System.Serializable]
    [NodeMenuLabel("4_效果/恐惧")]
    public class NPDread : NPImpactData
    {
        /// <summary>
        /// 持续时间
        /// </summary>
        [CustomLabel("持续时间")]
        public float Time;

        /// <summary>
        /// 释放者方向
        /// </summary>
        [CustomLabel("释放者方向")]
        public bool IsReleaseBack = false;
        /// <summary>
        /// 目标阵营方向
        /// </summary>
        [CustomLabel("目标阵营方向")]
        public bool IsTargetCamp = false;

        /// <summary>
        /// 是否释放者
        /// </summary>
        [CustomLabel("是否释放者")]
        public bool IsSelf = false;

        protected override void OnInit()
        {
            this.IsSelfTarget = this.IsSelf;
        }

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (this.UnAvailable) return false;
            if (target == null || target.IsDie || target.MoveComponent == null) return true;
            var runtimeTree = this.RuntimeTree;
            Fix3 selfPos = runtimeTree.DData.QueryFix3("Position");
            if (IsReleaseBack)
            {
                target.MoveComponent.PlayEscape(this.Time, runtimeTree.SubUnit.Forward, runtimeTree.SubUnit.Id);
            }
            else if (IsTargetCamp)
            {
                // A target on the right side gets 1 and any other target gets -1.
                target.MoveComponent.PlayEscape(this.Time, target.IsRight ? 1 : -1, runtimeTree.SubUnit.Id);
            }
            else
            {
                target.MoveComponent.PlayEscape(this.Time, selfPos, runtimeTree.SubUnit.Id);
            }
            // No waiting happens here; the task completes at once.
            await ETTask.CompletedTask;
            return true;
        }
    }
}
