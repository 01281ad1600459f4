using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A node of a skill's behaviour tree. The tree runs its nodes in order against the release's
    /// targets: DoArray gets them all (by default it runs Execute on each, or on the caster when the
    /// node works on itself); a node answering false stops the tree. Fields are the node's data as
    /// the skill editor saved it.
    /// </summary>
    [Serializable]
    public abstract class NPImpactData
    {
        /// <summary>
        /// The tree running this node.
        /// </summary>
        [NonSerialized]
        public ETRuntimeTree OwnerRuntimeTree;

        /// <summary>
        /// The node works on the caster instead of the targets.
        /// </summary>
        [NonSerialized]
        public bool IsSelfTarget;

        public ETRuntimeTree RuntimeTree => OwnerRuntimeTree;

        public long ReleaseId => OwnerRuntimeTree?.ReleaseId ?? 0;

        /// <summary>
        /// The release can go on no more (the battle ended, the caster or the release is gone).
        /// </summary>
        public bool UnAvailable => OwnerRuntimeTree == null || OwnerRuntimeTree.UnAvailable;

        /// <summary>
        /// The node takes the whole target list in DoArray.
        /// </summary>
        public virtual bool IsArray => false;

        /// <summary>
        /// The node opens or closes a group of follow-up nodes run per target (NPAsyncTask).
        /// </summary>
        protected virtual bool IsTraverseNode => false;

        public bool IsTraverse => IsTraverseNode;

        /// <summary>
        /// Called once when the tree takes the node.
        /// </summary>
        public void Init(ETRuntimeTree tree)
        {
            OwnerRuntimeTree = tree;
            OnInit();
        }

        protected virtual void OnInit()
        {
        }

        public virtual async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            await ETTask.CompletedTask;
            return true;
        }

        /// <summary>
        /// Runs Execute on each target (or on the caster for a self node); false as soon as one
        /// answers false.
        /// </summary>
        public virtual ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            return ExecuteEach(battleField, releaseID, targets);
        }

        private async ETTask<bool> ExecuteEach(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            if (IsSelfTarget)
            {
                return await DoTarget(battleField, releaseID, OwnerRuntimeTree?.SubUnit);
            }
            if (targets?.Array == null)
            {
                return true;
            }
            long[] ids = targets.Array.ToArray();
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] == 0)
                {
                    continue;
                }
                if (!await DoTarget(battleField, releaseID, battleField.GetUnit(ids[i], true)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the node on one unit.
        /// </summary>
        protected async ETTask<bool> DoTarget(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            return await Execute(battleField, releaseID, target);
        }

        /// <summary>
        /// The base DoArray, for nodes that run it detached.
        /// </summary>
        protected ETTask<bool> D_ExecuteArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            return ExecuteEach(battleField, releaseID, targets);
        }

        /// <summary>
        /// Waits for a detached task while keeping its release alive.
        /// </summary>
        protected async ETTask DoSub(BaseBattleField battleField, ETTask<bool> task, long releaseID)
        {
            battleField.SkillRelease.Retain(releaseID);
            try
            {
                await task;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            finally
            {
                battleField.SkillRelease.RefRelease(releaseID);
            }
        }

        /// <summary>
        /// Runs the follow-up nodes collected since the group opened ("TraverseTask") on each target
        /// (only on the tree's Target with impactTarget), then closes the group.
        /// </summary>
        protected async ETTask DoMultiTask(long target, bool impactTarget, LongArray targets)
        {
            ETRuntimeTree tree = OwnerRuntimeTree;
            BaseBattleField battleField = tree.BattleField;
            List<NPImpactData> tasks = tree.DData.Query<List<NPImpactData>>("TraverseTask");
            tree.DData.Remove("TraverseTask");
            tree.DData.AddInt("TraverseTaskCount", -1);
            if (tasks == null || tasks.Count == 0)
            {
                return;
            }
            List<long> ids = new List<long>();
            if (impactTarget)
            {
                ids.Add(target);
            }
            else if (targets?.Array != null)
            {
                ids.AddRange(targets.Array);
            }
            battleField.SkillRelease.Retain(tree.ReleaseId);
            try
            {
                foreach (long id in ids)
                {
                    LongArray one = LongArray.Create();
                    one.Add(id);
                    foreach (NPImpactData task in tasks)
                    {
                        if (task.UnAvailable || !await task.DoArray(battleField, tree.ReleaseId, one))
                        {
                            break;
                        }
                    }
                    one.Dispose();
                }
                tree.DData.SetBoolean("TraverseCountDone", true);
            }
            finally
            {
                battleField.SkillRelease.RefRelease(tree.ReleaseId);
            }
        }

        /// <summary>
        /// Model and effect names the node needs loaded (a client's preload list).
        /// </summary>
        public virtual List<string> GetAllModels()
        {
            return new List<string>();
        }

        public virtual List<string> GetSkins()
        {
            return new List<string>();
        }
    }
}
