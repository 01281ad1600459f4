/*
 * Adds to the server-wide rush progress of one theme period.
 */
using ETModel;

namespace ETHotfix
{
    public static class ThemeRushModuleSystem
    {
        /// <summary>
        /// 全服冲榜进度加 value（活动这一期的工作数据；不在这一期时不加），随模块保存。
        /// </summary>
        public static void AddProgress(ThemeRushModule self, Theme theme, int value)
        {
            // The record is looked up by theme ID and StartTime. A null module, or a record that
            // is not ThemeRushData, turns the call into a no-op.
            if (self?.Get(theme.ID, theme.StartTime) is ThemeRushData data)
            {
                data.ProgValue += value;
            }
        }
    }
}
