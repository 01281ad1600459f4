/*
 * Keeps each player's best void clash score in the zone's ZoneVoidClash domain and sums the scores
 * per camp on request. The report writes and flushes, the query only reads, and StartTimer wipes
 * the scores when a new start time appears.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 魔渊鏖战的跨服部分：游戏服在结算后报来玩家的最高积分（12020，"guid"、"v"、"id"），
    /// 存在公共库；查看阵营积分（12022，"guid"、"id"）回复每个阵营的玩家积分之和（"camps"：
    /// 阵营 → 积分）和这个玩家的阵营（"camp"）。阵营是玩家所在的游戏服（guid 里的 AppId）。
    /// 活动没有计时器；开始时间变了（新一期）时旧的积分清空。
    /// </summary>
    public class ZTheme_VoidClashBattle : AZoneThemeDomainHandler<ZoneVoidClash>
    {
        public async ETTask<DData> CMD_G2CS_THEME_VOIDCLASH_SCORE(DData args)
        {
            // The open check runs first, so a closed activity answers Activity_Over even to
            // malformed input.
            if (!IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var guid = args.QueryLong("guid");
            if (guid == 0) return ResponseUtil.CommonError("Data_Error");
            // 报来的是玩家的最高积分（GetVoidClashMaxScore），替换旧值。
            Domain.Scores.GetOrNew(RadixHelper.UID(guid)).SetInt("v", args.QueryInt("v"));
            await Domain.FlushAsync();
            return ResponseUtil.Success;
        }

        public ETTask<DData> CMD_G2CS_THEME_VOIDCLASH_QUERY_SCORE(DData args)
        {
            if (!IsOpening()) return ETTask<DData>.FromResult(ResponseUtil.CommonError("Activity_Over"));
            DData camps = new DData();
            foreach (ZoneDataEntity entity in Domain.Scores.Values)
                camps.AddLong(GetCamp(entity.Index).ToString(), entity.GetInt("v"));
            return ETTask<DData>.FromResult(new DData("camp", GetCamp(RadixHelper.UID(args.QueryLong("guid"))), "camps", camps));
        }

        static int GetCamp(string guid) => RadixHelper.AppId(guid);

        protected override void StartTimer()
        {
            // A matching Version means the stored scores belong to this start, so they are kept.
            if (Domain.Profile.Version == StartTime) return;
            Domain.Clear();
            Domain.Profile.Version = StartTime;
        }
    }
}
