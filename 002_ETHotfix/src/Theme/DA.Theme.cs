/*
 * Builds analytics events for theme draws and theme boss actions and passes them to Track under an
 * event name with the role.
 */
namespace ETHotfix
{
    public static partial class DA
    {
        /// <summary>
        /// 活动抽卡的一抽：同一次请求的各抽共用 uid；index 为第几抽，hero 为这一抽出了英雄，
        /// heroTimesBefore/heroTimes 为这一抽前后的英雄次数，mono 为免费单抽。
        /// </summary>
        public static void LogDraw(Player player, string uid, int type, int times, int[] heros, int index, int itemId, bool hero, int heroTimesBefore, int heroTimes, bool mono)
        {
            // Reads player.Role for the event, so player must not be null.
            Track("draw", player.Role, new DData("uid", uid, "type", type, "times", times, "heros", heros, "index", index, "item", itemId,
                "hero", hero, "heroTimesBefore", heroTimesBefore, "heroTimes", heroTimes, "mono", mono));
        }

        /// <summary>
        /// 活动首领的一次操作（op：500 挑战，501 扫荡）。
        /// </summary>
        public static void LogThemeBoss(Role role, IThemeHandler handler, int op, DData data)
        {
            // Clones data so that adding the theme and op keys does not change the caller's
            // object. Null data starts an empty record.
            DData track = data != null ? data.Clone() : new DData();
            track.Set("theme", handler.ID);
            track.Set("op", op);
            Track("themeboss", role, track);
        }
    }
}
