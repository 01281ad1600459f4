using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class DiceMapInfoSystem
    {
        /// <summary>
        /// Settles the dice once a day (骰子每日刷新): the purchases start over and the level's
        /// DiceCount dice are given.
        /// </summary>
        public static void BalanceDice(this DiceMapInfo self)
        {
            int today = DateMgr.Game.GetDayStartTime();
            if (self.BalanceDay == today)
            {
                return;
            }
            self.BalanceDay = today;
            self.DiceBuyTimes = 0;
            DiceMapLevelConfig config = DiceMapLevelConfigCategory.Instance.Get(self.Level);
            if (config != null && config.DiceCount > 0)
            {
                self.Domain.GiveBonus(ID.MetarialItem.DICE_MAP_DICE, config.DiceCount, LogFrom.DiceMapDaily);
            }
        }

        /// <summary>
        /// The event under way on the role's own board is finished: its bonus is given and the
        /// node is done. Null when the node is not on the board.
        /// </summary>
        public static DData TriggerNormalEvent(this DiceMapInfo self, Role role, ref List<int> triggerMystery, bool isMatch)
        {
            DiceMapNodeInfo node = GetMapInfo(self, isMatch)?.GetNode(self.GetPosIndex());
            if (node == null)
            {
                return null;
            }
            DData bonus = GetBonus(DiceMapEventConfigCategory.Instance.Get(node.Event));
            foreach (KeyValuePair<string, object> pair in bonus)
            {
                role.GiveBonus(int.Parse(pair.Key), (int)pair.Value, LogFrom.DiceMapEvent);
            }
            role.DiceMapNodeContainer.GetNode(self.GetMapLevel(isMatch), self.GetPosIndex()).SetDone();
            return new DData("id", node.Event, "bonus", bonus);
        }
    }
}
