using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The rules of the role's secret map (SecretMapInfo): rewards, node states and the
    /// assignments' release.
    /// </summary>
    public static class SecretMapInfoSystem
    {
        /// <summary>
        /// Gives rewards given as (item id, count) pairs.
        /// </summary>
        public static void RecRewards(this SecretMapInfo self, int chapter, int[] rewards, int time)
        {
            for (int i = 0; i + 1 < rewards.Length; i += 2)
            {
                self.Domain.GiveBonus(rewards[i], rewards[i + 1], LogFrom.SecretMap);
            }
        }

        /// <summary>
        /// Gives an event's rewards and adds its finish value to the chapter.
        /// </summary>
        public static void RecRewards(this SecretMapInfo self, int chapter, SecretMapConfig config, int time)
        {
            self.RecRewards(chapter, config.Rewards, time);
            self.AddFinishValue(chapter, config.FinishValue);
        }

        public static void AddFinishValue(this SecretMapInfo self, int chapter, int value)
        {
            if (value == 0)
            {
                return;
            }
            DData chapterData = self.GetChapterData(chapter);
            chapterData.SetInt("Finish", chapterData.QueryInt("Finish") + value);
            self.SetChapterData(chapter, chapterData);
        }

        /// <summary>
        /// Sets the state of the event at pos on the role's current map (SecretMapState): Done
        /// finishes the node, another state is kept as it is. The node records the event's config.
        /// </summary>
        public static void StartNode(this SecretMapInfo self, int pos, SecretMapConfig config, int state)
        {
            SecretMapNodeEns node = self.AddNodeData(self.Chapter, self.Map, pos, true, state);
            node.Config = config.Id;
        }

        /// <summary>
        /// The record of the node (made when create is set); a state of -1 leaves its state.
        /// </summary>
        public static SecretMapNodeEns AddNodeData(this SecretMapInfo self, int chapter, int map, int pos, bool create, int state)
        {
            SecretMapNodeContainer container = self.Domain.SecretMapNodeContainer;
            SecretMapNodeEns node = container.GetNode(chapter, map, pos);
            if (node == null)
            {
                if (!create)
                {
                    return null;
                }
                node = container.New(SecretMapNodeEns.GetIID(chapter, map, pos).UID(), new DData());
            }
            if (state == (int)SecretMapState.Done)
            {
                node.SetDone(true);
            }
            else if (state >= 0)
            {
                node.State = state;
            }
            return node;
        }

        /// <summary>
        /// Sets the state of the node the assignment runs on.
        /// </summary>
        public static void RefreshNodeState(this SecretMapAssignEns self, int state)
        {
            self.Domain.SecretMapInfo.AddNodeData(self.Chapter, self.Map, self.Node, true, state);
        }

        /// <summary>
        /// Releases the artifacts (SecretMapAssignType.Artifact) or units (Unit) the assignment
        /// holds.
        /// </summary>
        public static void ClearAssignList(this SecretMapAssignEns self)
        {
            long[] list = self.List;
            if (list == null || list.Length == 0)
            {
                return;
            }
            SecretMapConfig config = SecretMapConfigCategory.Instance.Get(self.Config);
            if (config?.SubType == (int)SecretMapAssignType.Artifact)
            {
                self.Domain.AssignArtifacts(list, false);
            }
            else if (config?.SubType == (int)SecretMapAssignType.Unit)
            {
                self.Domain.AssignUnits(list, false);
            }
            self.Remove("ls");
        }
    }
}
