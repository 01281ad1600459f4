/*
 * Knocks a target back by Distance through its move component, with the caster's unit id passed
 * along. With IsPos, the push is measured from a point: the caster's position under RefSelfPos,
 * otherwise the position stored in the release data. Without IsPos, only a horizontal direction is
 * given.
 */
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// 击退
    /// </summary>
    [System.Serializable]
    [NodeMenuLabel("4_效果/击退")]
    public class NPHitBack : NPImpactData
    {
        /// <summary>
        /// 击退距离
        /// </summary>
        [CustomLabel("距离")]
        public float Distance;
        /// <summary>
        /// 以释放者前方为击退方向
        /// </summary>
        [CustomLabel("释放者前方")]
        public bool RefSelfForward;

        /// <summary>
        /// 以释放者位置为击退方向
        /// </summary>
        [CustomLabel("释放者位置差")]
        public bool RefSelfPos;
        /// <summary>
        /// 以位置为击退方向
        /// </summary>
        [CustomLabel("以位置击退（默认左右）")]
        public bool IsPos;
        /// <summary>
        /// 实现抽象的执行方法
        /// </summary>
        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null || target.IsDie || target.MoveComponent == null) return true;
            var runtimeTree = this.OwnerRuntimeTree as ETRuntimeTree;
            if (runtimeTree?.SubUnit == null) return true;
            //直接调用玩家移动组件执行方法
            if (this.IsPos)
            {
                Fix3 pos;
                if (RefSelfPos)
                {
                    pos = runtimeTree.SubUnit.Position;
                }
                else
                {
                    // Availability is checked only on the path that reads the release data.
                    if (this.UnAvailable) return false;
                    DData releaseData = battleField.SkillRelease.Get(releaseID);
                    pos = releaseData.Query<Fix3>(DataKey.Position);
                }
                target.MoveComponent.PlayHitBack(this.Distance, pos, runtimeTree.SubUnit.Id);
            }
            else
            {
                // RefSelfPos gives 1 when the caster stands at or left of the target's x and -1
                // otherwise; RefSelfForward uses the caster's facing; with neither set, the
                // direction stays 0.
                int dir = 0;
                if (RefSelfPos)
                {
                    dir = runtimeTree.SubUnit.Position.x <= target.Position.x ? 1 : -1;
                }
                else if (RefSelfForward)
                    dir = runtimeTree.SubUnit.Forward;

                target.MoveComponent.PlayHitBack(this.Distance, dir, runtimeTree.SubUnit.Id);
            }
            return true;
        }
    }
}
