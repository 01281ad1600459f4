/*
 * Serves the cross-server lucky-code commands from a dictionary of per-activity records keyed by
 * activity id, which is filled from the common store at load. Every command finds its record
 * through GetLuckyCode, so a closed activity, or one whose record was not loaded, gets the error
 * answer. Exchange is the only writer: it raises the counter, adds an entry for the new code and
 * saves. Display and board only read the record.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    public partial class ZoneThemeComponent
    {
        /// <summary>
        /// 活动编号 → 幸运回馈的跨服记录。
        /// </summary>
        public readonly Dictionary<int, ZoneLuckyCode> LuckyCodes = new Dictionary<int, ZoneLuckyCode>();
    }

    /// <summary>
    /// 幸运回馈（跨服，12040–12042）：游戏服兑换时发下一个码（"value"，游戏服按任务序号存下），
    /// 展示发出的码数，榜单列出每个码和它的玩家。活动没开放时为 Activity_Over。
    /// </summary>
    public static partial class ZoneThemeComponentSystem
    {
        /// <summary>
        /// 每个幸运回馈活动（实体 ThemeLuckyCode）从公共库读入它的记录。
        /// </summary>
        public static ETTask LoadLuckyCodes(this ZoneThemeComponent self)
        {
            return LoadLuckyCodes(self.LuckyCodes, "luckycode");
        }

        /// <summary>
        /// 同上，读入 codes，域键为 domainKey 加活动编号（区服玩法服务用它自己的键）。
        /// </summary>
        public static async ETTask LoadLuckyCodes(Dictionary<int, ZoneLuckyCode> codes, string domainKey)
        {
            // Cleared first so that a reload does not hit a duplicate key in Add.
            codes.Clear();
            foreach (ThemesConfig config in ThemesConfigCategory.Instance.Values)
            {
                if (config.GetEntityType() != nameof(ThemeLuckyCode))
                    continue;
                ZoneLuckyCode domain = new ZoneLuckyCode(domainKey);
                // The theme is set before loading so that the load reads this activity's own
                // record.
                domain.SetTheme(config.Id);
                domain.Restore(await domain.LoadAsync());
                codes.Add(config.Id, domain);
            }
        }

        /// <summary>
        /// 开放中的幸运回馈活动的记录，没有时为 null。
        /// </summary>
        private static ZoneLuckyCode GetLuckyCode(this ZoneThemeComponent self, int id)
        {
            return GetLuckyCode(self.LuckyCodes, id);
        }

        private static ZoneLuckyCode GetLuckyCode(Dictionary<int, ZoneLuckyCode> codes, int id)
        {
            ThemesConfig config = ThemesConfigCategory.Instance.Get(id);
            // A closed or unknown activity gives null even when its record is loaded.
            if (config == null || !config.IsOpening())
                return null;
            // An open activity whose record was never loaded also gives null here.
            codes.TryGetValue(id, out ZoneLuckyCode domain);
            return domain;
        }

        // 兑换：发下一个码，记下兑换的玩家（"role"）
        public static ETTask<DData> CMD_G2CS_ZONE_LUCKY_CODE_EXCHANGE(this ZoneThemeComponent self, DData args)
        {
            return ExchangeLuckyCode(self.LuckyCodes, args);
        }

        /// <summary>
        /// 同上，在 codes 里兑换（区服玩法服务的 10301 也用它）。
        /// </summary>
        public static async ETTask<DData> ExchangeLuckyCode(Dictionary<int, ZoneLuckyCode> codes, DData args)
        {
            ZoneLuckyCode domain = GetLuckyCode(codes, args.QueryInt("id"));
            if (domain == null)
                return ResponseUtil.CommonError(ErrorCode.Activity_Over);
            // Pre-increment: with LastCode at 41, the counter becomes 42 and 42 is the code handed
            // out.
            int code = ++domain.Profile.LastCode;
            domain.Codes.New(code.ToString(), new DData("p1", args.QueryLong("role")));
            // Saved before the reply, so the code the game server stores already has its entry in
            // the record.
            await GameplaySystem.SaveAsync(domain);
            return new DData("value", code);
        }

        // 展示：发出的码数
        public static ETTask<DData> CMD_G2CS_ZONE_LUCKY_CODE_DISPLAY(this ZoneThemeComponent self, DData args)
        {
            ZoneLuckyCode domain = self.GetLuckyCode(args.QueryInt("id"));
            if (domain == null)
                return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrorCode.Activity_Over));
            // The count is LastCode itself, not the number of entries in Codes.
            return ETTask<DData>.FromResult(new DData("count", domain.Profile.LastCode));
        }

        // 榜单：每个码和它的玩家，按码的顺序
        public static ETTask<DData> CMD_G2CS_ZONE_LUCKY_CODE_BOARD(this ZoneThemeComponent self, DData args)
        {
            ZoneLuckyCode domain = self.GetLuckyCode(args.QueryInt("id"));
            if (domain == null)
                return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrorCode.Activity_Over));
            // Sorted on the parsed number rather than the string key, so code 10 comes after 9.
            List<DData> list = domain.Codes.Values.Cast<ZoneLuckyCodeEntry>().OrderBy(e => e.Value)
                .Select(e => new DData("value", e.Value, "role", e.Role)).ToList();
            return ETTask<DData>.FromResult(new DData("list", list));
        }
    }
}
