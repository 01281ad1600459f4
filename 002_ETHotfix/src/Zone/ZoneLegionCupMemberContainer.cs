using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// An entrant of the legion cup: a legion (Guid) with its number (No, its place among the
    /// entrants, 1..16), score, streak, encoded opponent, the roles of its team (TeamList, their
    /// teams in Team), leader and vice leaders, and its roles' wins (in the match under way and
    /// the best of the season).
    /// </summary>
    public class ZoneLegionCupMember : DEntity
    {
        public ZoneLegionCupMember(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        public int No => int.Parse(Index);

        public string Guid { get => GetString("p1"); set => SetString("p1", value); }

        public long Score { get => GetLong("p2"); set => SetLong("p2", value); }

        public int WinTimes { get => GetInt("p3"); set => SetInt("p3", value); }

        public int Opponent { get => GetInt("p4"); set => SetInt("p4", value); }

        public List<string> TeamList { get => DB.QueryStringList("p5"); set => Set("p5", value); }

        public DData Team { get => GetData("p6"); set => Set("p6", value); }

        public string LeaderGuid { get => GetString("p7", string.Empty); set => SetString("p7", value); }

        public List<string> ViceList { get => DB.QueryStringList("p8") ?? new List<string>(); set => Set("p8", value); }

        public DData MemberWinTimes { get => GetData("p9"); set => Set("p9", value); }

        public DData MaxMemberWinTimes { get => GetData("p10"); set => Set("p10", value); }
    }

    /// <summary>
    /// The entrants by No. Members holds them at No - 1 (RefreshMembers), Ranks the ones the last
    /// RefreshRank sorted.
    /// </summary>
    public class ZoneLegionCupMemberContainer : AGameplayContainer
    {
        public override string DataKey => "p3";

        public readonly List<ZoneLegionCupMember> Ranks = new List<ZoneLegionCupMember>();

        public ZoneLegionCupMember[] Members { get; private set; } = new ZoneLegionCupMember[0];

        public ZoneLegionCupMemberContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty)
        {
            return new ZoneLegionCupMember(this, index, db, isDirty);
        }

        public ZoneLegionCupMember GetMember(int no)
        {
            return no > 0 ? Query<ZoneLegionCupMember>(no) : null;
        }

        public ZoneLegionCupMember GetMember(string guid)
        {
            foreach (DEntity entity in Values)
            {
                if (((ZoneLegionCupMember)entity).Guid == guid)
                    return (ZoneLegionCupMember)entity;
            }
            return null;
        }

        public ZoneLegionCupMember AddMember(string guid, int no, long score)
        {
            ZoneLegionCupMember member = (ZoneLegionCupMember)New(no.ToString(), new DData());
            member.Guid = guid;
            member.Score = score;
            return member;
        }

        public void RefreshMembers()
        {
            int size = 0;
            foreach (DEntity entity in Values)
                size = System.Math.Max(size, ((ZoneLegionCupMember)entity).No);
            Members = new ZoneLegionCupMember[size];
            foreach (DEntity entity in Values)
                Members[((ZoneLegionCupMember)entity).No - 1] = (ZoneLegionCupMember)entity;
        }
    }
}
