/*
 * Keeps the tactical trial's cross-server record under one fixed domain key, unlike the lucky
 * code, whose key comes from its caller. It has a profile with the period's version, timer state
 * and settlement marks, and a container of members keyed by guid, covering real players and robots
 * that fill empty seats. Members are looked up or created by guid. Whether a member is a robot is
 * read from the guid rather than stored.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 英雄争锋（战术演练）的跨服记录：本期的状态（Profile）、成员（真人和空席机器人，Members）
    /// 和正在战斗的成员（guid → 开战时间，不存库）。
    /// </summary>
    public class ZoneTacticalTrial : ZoneThemeDomain
    {
        public readonly ZoneTacticalTrialProfile Profile;

        public readonly ZoneTacticalTrialMembers Members;

        /// <summary>
        /// Lives only on the domain object beside the stored parts, so it starts empty each time a
        /// ZoneTacticalTrial is constructed.
        /// </summary>
        public readonly Dictionary<string, int> InBattleDict = new Dictionary<string, int>();

        public ZoneTacticalTrial() : base("tacticaltrial")
        {
            Profile = new ZoneTacticalTrialProfile(this);
            Members = new ZoneTacticalTrialMembers(this);
        }
    }

    /// <summary>
    /// 本期版本（活动开始时间）、计时器状态、最后一次每日结算的日子和是否已做最终结算。
    /// </summary>
    public class ZoneTacticalTrialProfile : AGameplayObject
    {
        public override string DataKey => "p1";

        public ZoneTacticalTrialProfile(DDomain domain) : base(domain, null, false)
        {
        }

        public long Version { get => GetLong("p1"); set => CompareSetLong("p1", value); }

        public int State { get => GetInt("p2"); set => CompareSetInt("p2", value); }

        public long DailyBalanceTime { get => GetLong("p3"); set => CompareSetLong("p3", value); }

        public bool IsFinalBalanced { get => GetBoolean("p4"); set => CompareSetBoolean("p4", value); }
    }

    public class ZoneTacticalTrialMembers : AGameplayContainer
    {
        public override string DataKey => "p2";

        public ZoneTacticalTrialMembers(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty)
        {
            return new ZoneTacticalTrialMember(this, index, db, isDirty);
        }

        public ZoneTacticalTrialMember GetMember(string guid)
        {
            // A null or empty guid gives null without querying the container.
            return string.IsNullOrEmpty(guid) ? null : Query<ZoneTacticalTrialMember>(guid);
        }

        public ZoneTacticalTrialMember AddMember(string guid)
        {
            // Returns the existing member when there is one, so two calls with the same guid make
            // a single entry; a new member starts with empty data.
            return GetMember(guid) ?? (ZoneTacticalTrialMember)New(guid, new DData());
        }
    }

    /// <summary>
    /// 一个成员（guid）：最好名次、名次被改变的时间、机器人等级（空席机器人才有）、
    /// 每日奖励（日子 → 名次、物品、数量和领取状态）和最终奖励是否已发。
    /// </summary>
    public class ZoneTacticalTrialMember : DEntity
    {
        public ZoneTacticalTrialMember(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        public string Guid => Index;

        /// <summary>
        /// Decided from the guid alone, so a robot counts as one only when it is added under a guid
        /// the arena config recognises.
        /// </summary>
        public bool IsRobot => DestinyArenaConfig.IsDestinyArenaRobotGuid(Index);

        public int BestRank { get => GetInt("p1"); set => CompareSetInt("p1", value); }

        public int RankChangeTime { get => GetInt("p2"); set => CompareSetInt("p2", value); }

        public int RobotId { get => GetInt("p3"); set => CompareSetInt("p3", value); }

        public DData DailyBonuses { get => GetData("p4"); set => Set("p4", value); }

        public bool IsFinalBonusSent { get => GetBoolean("p5"); set => CompareSetBoolean("p5", value); }
    }
}
