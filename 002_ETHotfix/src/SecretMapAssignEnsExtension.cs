/*
 * On load, checks a secret-map assignment against its config and time. Entries whose config is
 * gone are logged and removed, and expired ones are marked complete and their assign list cleared.
 * Only unfinished entries have their artifacts or units marked assigned again.
 */
using ETModel;

namespace ETHotfix
{
	 public static class SecretMapAssignEnsExtension
	 {
        public static void Awake(this SecretMapAssignEns self)
        {
            var config = Game.Scene.GetComponent<ConfigComponent>().Get<SecretMapConfig>(self.Config);
            if (config == null)
            {
                Log.Error($"删除无用配置的秘境分配任务: {self.Config}  - {self.Index}");
                var container = self.Container as SecretMapAssignContainer;
                container.Remove(self.Index);
                return;
            }
            if (!self.IsComplete)
            {
                if (DateMgr.Game.Now >= self.EndTime)
                {
                    self.IsComplete = true;
                    self.RefreshNodeState(2);
                    self.ClearAssignList();
                }
            }
            else
            {
                self.RefreshNodeState(2);
            }
            // Only SubType 1 (artifacts) and SubType 2 (units) reassign; other subtypes assign
            // nothing.
            if (!self.IsComplete)
            {
                if (config.SubType == 1)
                {
                    self.Domain.AssignArtifacts(self.List, true);
                }
                else if (config.SubType == 2)
                {
                    self.Domain.AssignUnits(self.List, true);
                }
            }
        }
    }
}
