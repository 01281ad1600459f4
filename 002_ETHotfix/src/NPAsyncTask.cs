/*
 * Tracks nested traversal tasks through shared counters on the owning runtime tree's blackboard.
 * In async mode, a start node bumps TraverseTaskCount and installs an empty task list. An async
 * end node reads ImpactTarget, clears Targets and launches the collected work. Without async mode,
 * start and end nodes add and subtract one, so they must come in pairs for the count to return to
 * its earlier value.
 */
using System;
using System.Collections.Generic;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    [NodeMenuLabel("5_流程/异步任务")]
    [Serializable]
    public class NPAsyncTask : NPImpactData
    {
        [CustomLabel("异步序列")] public bool IsAsyncTask;
        [CustomLabel("是否开始")] public bool IsStart;
        public override bool IsArray => true;
        protected override bool IsTraverseNode => true;

        public async override ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            var runtimeTree = OwnerRuntimeTree as ETRuntimeTree;
            if (IsAsyncTask)
            {
                if (IsStart)
                {
                    runtimeTree.DData.AddInt("TraverseTaskCount", 1);
                    runtimeTree.DData.Set("TraverseTask", new List<NPImpactData>());
                }
                else
                {
                    var impactTarget = runtimeTree.DData.QueryBoolean("ImpactTarget");
                    runtimeTree.DData.Set("Targets", null);
                    // DoMultiTask is started with Coroutine and not awaited, so this node returns
                    // true before that work finishes.
                    DoMultiTask(runtimeTree.DData.QueryLong("Target"), impactTarget, targets).Coroutine();
                }
            }
            else
            {
                runtimeTree.DData.AddInt("TraverseTaskCount", IsStart ? 1 : -1);
            }
            return true;
        }
    }
}
