/*
 * Launches a target by Distance and High (defaults 0.5 and 1.5) in the caster's facing direction,
 * with the caster's id passed along; a target without a move component is skipped by the
 * null-conditional call.
 */
using ETModel;
using NPBehave;

namespace ETHotfix
{
    /// <summary>
    /// 击飞
    /// </summary>
    [System.Serializable]
    [NodeMenuLabel("4_效果/击飞")]
    public class NPHitFly : NPImpactData
    {
        /// <summary>
        /// 击飞距离
        /// </summary>
        [CustomLabel("距离")]
        public float Distance = 0.5f;
        /// <summary>
        /// 击飞高度
        /// </summary>
        [CustomLabel("高度")]
        public float High = 1.5f;
		/// <summary>
		/// 实现抽象的执行方法
		/// </summary>
		public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
			if (target == null|| target.IsDie) return true;
            //直接调用玩家移动组件执行方法

            var runtimeTree = this.OwnerRuntimeTree as ETRuntimeTree;
            target.MoveComponent?.PlayHitFly(this.Distance, this.High, runtimeTree.SubUnit.Forward, runtimeTree.SubUnit.Id);
            return true;
		}
    }
}
