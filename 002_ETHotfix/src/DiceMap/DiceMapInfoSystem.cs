using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The rules of the role's dice board (DiceMapInfo) that the dice commands call.
    /// </summary>
    public static partial class DiceMapInfoSystem
    {
        /// <summary>
        /// True while the role holds the mystery buff; with consume one time of it is used.
        /// </summary>
        public static bool TryMysteryType(this DiceMapInfo self, DiceMapMysteryType type, bool consume)
        {
            DData buffs = self.BuffTimes;
            string key = ((int)type).ToString();
            int times = buffs?.QueryInt(key) ?? 0;
            if (times <= 0)
            {
                return false;
            }
            if (consume)
            {
                buffs.SetInt(key, times - 1);
                self.BuffTimes = buffs;
            }
            return true;
        }

        public static void AddBuffTimes(this DiceMapInfo self, int type, int times)
        {
            DData buffs = self.BuffTimes ?? new DData();
            buffs.SetInt(type.ToString(), buffs.QueryInt(type.ToString()) + times);
            self.BuffTimes = buffs;
        }

        public static void ClearMatchBuffTimes(this DiceMapInfo self)
        {
            self.BuffTimes = null;
        }

        /// <summary>
        /// A node passed on the match board whose event stops the walk ("p16": the event).
        /// </summary>
        public static DData TriggerStopEvent(this DiceMapInfo self, Role role, int pos)
        {
            DiceMapEventConfig config = GetEvent(self, true, pos);
            return config != null && config.IsStop ? new DData("p16", config.Id) : null;
        }

        /// <summary>
        /// The event of the match board's node reached: its bonus goes to the match bonus (paid on
        /// the return) and the node is done. Null when the node is not on the board.
        /// </summary>
        public static DData TriggerMatchEvent(this DiceMapInfo self, Role role, ref List<int> triggerMystery)
        {
            DiceMapLvInfo mapInfo = GetMapInfo(self, true);
            DiceMapNodeInfo node = mapInfo?.GetNode(self.MatchPosIndex);
            if (node == null)
            {
                return null;
            }
            DData result = new DData("id", node.Event);
            DiceMapNodeEns entry = role.DiceMapNodeContainer.GetNode(0, self.MatchPosIndex);
            if (!entry.IsDone)
            {
                DData bonus = GetBonus(DiceMapEventConfigCategory.Instance.Get(node.Event));
                DData matchBonus = self.MatchMapBonus ?? new DData();
                foreach (KeyValuePair<string, object> pair in bonus)
                {
                    matchBonus.SetInt(pair.Key, matchBonus.QueryInt(pair.Key) + (int)pair.Value);
                }
                self.MatchMapBonus = matchBonus;
                entry.SetDone();
                result.SetData("bonus", bonus);
            }
            return result;
        }

        /// <summary>
        /// The role's own board as a rival sees it: level ("p1"), occupations ("p4") and the
        /// broken nodes ("p5": occupations of type 1).
        /// </summary>
        public static DData ExportMatchData(this DiceMapInfo self)
        {
            DData occupation = self.EventOccupationData ?? new DData();
            List<int> broken = new List<int>();
            foreach (KeyValuePair<string, object> pair in occupation)
            {
                if ((pair.Value as DData)?.QueryInt("type") == 1)
                {
                    broken.Add(int.Parse(pair.Key));
                }
            }
            return new DData("p1", self.Level, "p4", occupation, "p5", broken);
        }

        internal static DiceMapLvInfo GetMapInfo(DiceMapInfo self, bool isMatch)
        {
            DiceMapLevelConfig levelConfig = DiceMapLevelConfigCategory.Instance.Get(self.GetMapLevel(isMatch));
            return levelConfig == null ? null : DiceMapHelper.Instance.GetMapInfo(levelConfig.Map);
        }

        private static DiceMapEventConfig GetEvent(DiceMapInfo self, bool isMatch, int pos)
        {
            DiceMapNodeInfo node = GetMapInfo(self, isMatch)?.GetNode(pos);
            return node == null ? null : DiceMapEventConfigCategory.Instance.Get(node.Event);
        }

        /// <summary>
        /// An event's bonus columns as item id → count.
        /// </summary>
        internal static DData GetBonus(DiceMapEventConfig config)
        {
            DData bonus = new DData();
            if (config == null)
            {
                return bonus;
            }
            int[] ids = { config.BonusId1, config.BonusId2, config.BonusId3 };
            int[] nums = { config.BonusNum1, config.BonusNum2, config.BonusNum3 };
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] > 0 && nums[i] > 0)
                {
                    bonus.SetInt(ids[i].ToString(), bonus.QueryInt(ids[i].ToString()) + nums[i]);
                }
            }
            return bonus;
        }
    }
}
