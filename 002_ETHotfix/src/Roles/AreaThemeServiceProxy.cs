/*
 * Keeps one play service's lucky-code records by activity id and fills them from the store through
 * a single load that exchange and both resets await before they touch LuckyCodes. Exchange hands
 * the records to ZoneThemeComponentSystem, and a reset clears records and saves them back one by
 * one.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 区服玩法服务的活动部分：幸运回馈（10301–10303，对应跨服的 12040–12042）。每个服务一份记录，
    /// 存在公共库里，域键为服务的键（area:服务编号:luckycode）加活动编号；兑换沿用跨服的规则。
    /// 记录在第一次用到时读入。
    /// </summary>
    public class AreaThemeServiceProxy
    {
        public readonly PlayServiceConfig Config;

        /// <summary>
        /// 活动编号 → 这个服务的幸运回馈记录。
        /// </summary>
        public readonly Dictionary<int, ZoneLuckyCode> LuckyCodes = new Dictionary<int, ZoneLuckyCode>();

        private ETTask m_Loading;

        public AreaThemeServiceProxy(PlayServiceConfig config)
        {
            Config = config;
        }

        private ETTask LoadAsync()
        {
            // The ??= keeps the first load's task, so every later call awaits that same load
            // instead of reading the store again.
            return m_Loading ??= ZoneThemeComponentSystem.LoadLuckyCodes(LuckyCodes, $"area:{Config.Id}:luckycode");
        }

        // 兑换：发下一个码，记下兑换的玩家（"role"）
        public async ETTask<DData> CMD_G2AS_AREA_LUCKY_CODE_EXCHANGE(DData args)
        {
            await LoadAsync();
            return await ZoneThemeComponentSystem.ExchangeLuckyCode(LuckyCodes, args);
        }

        /// <summary>
        /// 清掉一个活动在这个服务上的码。
        /// </summary>
        public async ETTask ResetAsync(int id)
        {
            await LoadAsync();
            // An id with no record is skipped and nothing is saved.
            if (LuckyCodes.TryGetValue(id, out ZoneLuckyCode domain))
                await Reset(domain);
        }

        /// <summary>
        /// 清掉这个服务上所有活动的码。
        /// </summary>
        public async ETTask ResetAsync()
        {
            await LoadAsync();
            foreach (ZoneLuckyCode domain in LuckyCodes.Values)
                await Reset(domain);
        }

        /// <summary>
        /// Clears the record in memory first, then returns the save's result, which the ResetAsync
        /// methods await without reading.
        /// </summary>
        private static ETTask<bool> Reset(ZoneLuckyCode domain)
        {
            domain.Clear();
            return GameplaySystem.SaveAsync(domain);
        }
    }
}
