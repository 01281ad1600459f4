using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Picks the skill's targets again from the release position and keeps them in the run's
    /// "CacheTargets" (what steal and tree-value nodes read).
    /// </summary>
    [Serializable]
    public class NPGetSkillTarget : NPImpactData
    {
        public override bool IsArray => true;

        public override async ETTask<bool> DoArray(BaseBattleField battleField, long releaseID, LongArray targets)
        {
            await ETTask.CompletedTask;
            if (UnAvailable)
            {
                return false;
            }
            ETRuntimeTree tree = OwnerRuntimeTree;
            LongArray selected = tree.SkillData.Deployer.GetSelectTargets(releaseID);
            tree.DData.Query<LongArray>("CacheTargets")?.Dispose();
            tree.DData.Set("CacheTargets", selected);
            return true;
        }
    }
}
