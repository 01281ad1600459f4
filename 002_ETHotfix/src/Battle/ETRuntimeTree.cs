using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One run of a skill's behaviour tree for one release (on its own copy of the tree's nodes).
    /// Its action nodes run in the order of their node ids; a node answering false ends the run.
    /// Nodes between an async group's start and end (NPAsyncTask) are collected and run per target
    /// by the end node. DData holds the run's
    /// values (Targets, CacheTargets, Position, …).
    /// </summary>
    public class ETRuntimeTree
    {
        private readonly List<NPImpactData> m_Nodes = new List<NPImpactData>();
        private LongArray m_Targets;

        public BaseBattleField BattleField { get; }

        public SkillData SkillData { get; }

        public long ReleaseId { get; }

        public DData DData { get; } = new DData();

        /// <summary>
        /// The tree this one was started from (itself for a skill's own tree).
        /// </summary>
        public ETRuntimeTree Root { get; }

        public DData MainData => Root.DData;

        public SubUnit SubUnit => SkillData?.Unit;

        public UnitSkillConfig SkillConfig => SkillData?.Config;

        /// <summary>
        /// The last buff id handed out by this run (MainID * 100 + 1 onward) and the last son buff
        /// id (MainID * 100 + 51 onward).
        /// </summary>
        public int UniquId { get; set; }

        public int ChildUniquId { get; set; }

        public ETRuntimeTree(BaseBattleField battleField, SkillData skillData, long releaseId, NPBehave.NPBehaveData behaveData, ETRuntimeTree root = null)
        {
            BattleField = battleField;
            SkillData = skillData;
            ReleaseId = releaseId;
            Root = root ?? this;
            DData releaseData = battleField.SkillRelease.Get(releaseId);
            DData.Set(DataKey.Position, releaseData?.Query<Fix3>(DataKey.Position) ?? Fix3.zero);
            DData.SetLong("Target", releaseData?.QueryLong("Target") ?? 0);
            if (behaveData?.allNode == null)
            {
                return;
            }
            List<long> ids = new List<long>(behaveData.allNode.Keys);
            ids.Sort();
            foreach (long id in ids)
            {
                NPImpactData node = (behaveData.allNode[id] as NPBehave.NPActionNodeData)?.actionData;
                if (node != null)
                {
                    m_Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// The run cannot go on: the battle is over, the release or the caster is gone.
        /// </summary>
        public bool UnAvailable => BattleField == null || BattleField.IsDisposed || BattleField.UnAvailableSkill(ReleaseId);

        public DData GetReleaseData(bool create)
        {
            return BattleField.SkillRelease.Get(ReleaseId) ?? (create ? new DData() : DData.Empty);
        }

        public int GetTargetsNum()
        {
            return m_Targets?.Count ?? 0;
        }

        /// <summary>
        /// Runs the nodes against the targets; false when a node stopped the run.
        /// </summary>
        public async ETTask<bool> Run(LongArray targets)
        {
            m_Targets = targets;
            DData.Set("Targets", targets);
            foreach (NPImpactData node in m_Nodes)
            {
                node.Init(this);
            }
            BattleField.SkillRelease.Retain(ReleaseId);
            try
            {
                foreach (NPImpactData node in m_Nodes)
                {
                    if (UnAvailable)
                    {
                        return false;
                    }
                    List<NPImpactData> group = DData.Query<List<NPImpactData>>("TraverseTask");
                    if (group != null && !node.IsTraverse)
                    {
                        group.Add(node);
                        continue;
                    }
                    if (!await node.DoArray(BattleField, ReleaseId, targets))
                    {
                        return false;
                    }
                }
                return true;
            }
            finally
            {
                BattleField.SkillRelease.RefRelease(ReleaseId);
            }
        }
    }
}
