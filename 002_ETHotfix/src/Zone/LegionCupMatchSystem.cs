using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. It keeps the legion cup
    /// season as the zone last synced it (13702: its version, entrants and last season's entrants)
    /// and the team each legion sets for the cup (TeamLists: legion guid → {"list" roles, "leader",
    /// "vice"}).
    /// </summary>
    public partial class LegionCupMatchComponent : SingleComponent<LegionCupMatchComponent>
    {
        public long Version;

        public int Num;

        public int Last;

        public readonly DData TeamLists = new DData();
    }

    /// <summary>
    /// The game side of the legion cup: what the zone syncs and asks of this game server, the
    /// vote coins of a role's winning vote and the season's rank rewards, both by mail.
    /// </summary>
    public static partial class LegionCupMatchSystem
    {
        private static readonly string Mail_ZoneLegionCupVote = Mail.Localize("Mail_ZoneLegionCupVote");
        private static readonly string Mail_ZoneLegionCupSeason = Mail.Localize("Mail_ZoneLegionCupSeason");

        // 通知到区服服务器军团副本发送数据中心db
        public static async ETTask MSG_CS2G_ZONELEGIONCUP_SYNC_REMOTE(this LegionCupMatchComponent self, DData args)
        {
            self.Version = args.QueryLong("version");
            self.Num = args.QueryInt("num");
            self.Last = args.QueryInt("last");
            await ETTask.CompletedTask;
        }

        // 军团副本刷新
        public static async ETTask MSG_CS2G_ZONELEGIONCUP_RESET(this LegionCupMatchComponent self, DData args)
        {
            self.Version = 0;
            self.Num = 0;
            self.Last = 0;
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// 获取车队框架内存储的车队名单: the legion's team ("list", "leader", "vice"); an error
        /// when the legion set none.
        /// </summary>
        public static async ETTask<DData> CMD_CS2G_ZONELEGIONCUP_GET_TEAM_LIST(this LegionCupMatchComponent self, DData args)
        {
            DData team = self.TeamLists.QueryData(args.QueryString("guid"));
            if (team == null)
                return ResponseUtil.CommonError("LegionCup_Team_Not_Exist");
            return new DData(team);
        }

        /// <summary>
        /// 军团副本投票推送: the vote coins (item 7003, as RoleExtension logs them) a role won in a
        /// round ("num"), by mail.
        /// </summary>
        public static async ETTask<DData> CMD_CS2G_ZONELEGIONCUP_VOTE(this LegionCupMatchComponent self, Role role, string me, DData args)
        {
            int num = args.QueryInt("num");
            if (num <= 0)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            Mail mail = Mail.Personal.Create(Mail_ZoneLegionCupVote, Mail.Localize("Mail_ZoneLegionCupVoteContent", args.QueryInt("round")))
                .SetAttach(BonusInfo.Export(ItemConfig.LegionCupVote, num), LogFrom.ZoneLegionCup);
            MailComponentSystem.Post(mail, role.Guid);
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 赛季结算: each legion of this game server in the season's rank ("list") gets the reward
        /// of its rank (LegionCupBonusConfig) by mail for every role of its team.
        /// </summary>
        public static async ETTask<DData> CMD_CS2G_ZONE_LEGIONWAR_SEASON_BALANCE(this LegionCupMatchComponent self, DData args)
        {
            List<RankRecord> list = args.QueryList<RankRecord>("list");
            if (list == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            foreach (RankRecord record in list)
            {
                RankBonusConfig bonus = LegionCupBonusConfigCategory.Instance?.GetRankBonus(record.Rank);
                List<string> roles = self.TeamLists.QueryData(record.Guid)?.QueryStringList("list");
                if (bonus == null || roles == null)
                    continue;
                foreach (string role in roles)
                {
                    Mail mail = Mail.Personal.Create(Mail_ZoneLegionCupSeason, Mail.Localize("Mail_ZoneLegionCupSeasonContent", record.Rank))
                        .SetAttach(bonus.GetBonusInfos(), LogFrom.ZoneLegionCup);
                    MailComponentSystem.Post(mail, role);
                }
            }
            return ResponseUtil.Success;
        }
    }
}
