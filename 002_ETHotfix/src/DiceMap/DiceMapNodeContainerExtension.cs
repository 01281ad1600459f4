using System.Collections.Generic;

namespace ETHotfix
{
    public static class DiceMapNodeContainerExtension
    {
        /// <summary>
        /// The record of a node of a board level (level 0: the match board), made when missing.
        /// </summary>
        public static DiceMapNodeEns GetNode(this DiceMapNodeContainer self, int level, int index)
        {
            string key = DiceMapNodeEns.GetIndex(level, index);
            return self.Get(key) ?? self.New(key, new DData());
        }

        /// <summary>
        /// A new match board: the records of the last one are dropped, the role starts on its
        /// first node (done) and the nodes broken on the owner's board are done as well.
        /// </summary>
        public static void ResetMatchMapData(this DiceMapNodeContainer self, int curMapLevel, int nextMapLevel, List<int> brokenData, int type, DData globalMapBonus)
        {
            string prefix = DiceMapNodeEns.GetIndex(0, 0).Substring(0, 2);
            foreach (string key in new List<string>(self.Keys))
            {
                if (key.StartsWith(prefix))
                {
                    self.Remove(key);
                }
            }
            DiceMapInfo info = self.Domain.DiceMapInfo;
            info.MatchPosIndex = 1;
            self.GetNode(0, info.MatchPosIndex).SetDone();
            if (brokenData != null)
            {
                foreach (int index in brokenData)
                {
                    self.GetNode(0, index).SetDone();
                }
            }
        }
    }
}
