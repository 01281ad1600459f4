/*
 * Writes theme activity log records through Send. Each record is a DData of named fields stamped
 * with the game clock's current time.
 */
namespace ETHotfix
{
    public static partial class Api
    {
        public static partial class LogRecord
        {
            /// <summary>
            /// 全服可见的记录（角色抽到了广播的奖励），记在服务器（guid 0）名下。
            /// </summary>
            public static void SendServer(string type, int configId, string name, int itemId, int itemNum)
            {
                // Guid 0 files the record under the server rather than a role. The record type
                // comes from the caller, while SendDraw always uses WishDraw.
                Send(type, 0L, new DData("id", configId, "name", name, "item", itemId, "num", itemNum, "time", DateMgr.Game.Now));
            }

            /// <summary>
            /// 角色一次许愿抽卡的记录：活动、这一期、花费，以及各抽的卡和道具。
            /// </summary>
            public static void SendDraw(long guid, int themeId, long startTime, int itemId, int itemNum, int[] keys, int[] items)
            {
                // keys and items are stored as given, one entry per draw in the caller's order,
                // beside the draw's cost and period start.
                Send(LogRecordType.WishDraw, guid, new DData("theme", themeId, "st", startTime, "item", itemId, "num", itemNum, "keys", keys,
                    "items", items, "time", DateMgr.Game.Now));
            }
        }
    }
}
