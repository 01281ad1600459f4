using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The records of the cross-server legion cup (军团争霸), kept in the common store: the
    /// season (Profile), the last champion (LastProfile), the entrants (Members), the voters of the
    /// round under way (VoteUsers), the featured match of each vote round (VoteMatches) and the
    /// replays of the final stage (BattleResults).
    /// </summary>
    public class ZoneLegionCup : GameplayDomain
    {
        public readonly ZoneLegionCupProfile Profile;

        public readonly ZoneLegionCupLastProfile LastProfile;

        public readonly ZoneLegionCupMemberContainer Members;

        public readonly ZoneLegionCupVoteUsers VoteUsers;

        public readonly ZoneLegionCupMatches VoteMatches;

        public readonly ZoneLegionCupBattleResults BattleResults;

        /// <summary>
        /// True while the season has no entrant.
        /// </summary>
        public bool IsEmpty => Members.Count == 0;

        public ZoneLegionCup() : base("zonelegioncup")
        {
            Profile = new ZoneLegionCupProfile(this);
            LastProfile = new ZoneLegionCupLastProfile(this);
            Members = new ZoneLegionCupMemberContainer(this);
            VoteUsers = new ZoneLegionCupVoteUsers(this);
            VoteMatches = new ZoneLegionCupMatches(this);
            BattleResults = new ZoneLegionCupBattleResults(this);
        }
    }

    /// <summary>
    /// The season: its timer state, version (start time), the number of entrants of the last
    /// season, the final groups (group i under "g" + i: groups 0-7 hold two entrants' No and the
    /// winner's, group 8 the final bracket) and the vote index array ("p6").
    /// </summary>
    public class ZoneLegionCupProfile : AGameplayObject
    {
        public override string DataKey => "p1";

        public ZoneLegionCupProfile(DDomain domain) : base(domain, null, false)
        {
        }

        public int State { get => GetInt("p1"); set => CompareSetInt("p1", value); }

        public long Version { get => GetLong("p2"); set => CompareSetLong("p2", value); }

        public int LastNumber { get => GetInt("p3"); set => CompareSetInt("p3", value); }

        public int[] GetFinalGroup(int group) => GetIntArray("g" + group);

        public void SetFinalGroup(int group, int[] players) => Set("g" + group, players);

        public int GetFinalGroupSlot(int group, int slot)
        {
            int[] players = GetFinalGroup(group);
            return players != null && slot < players.Length ? players[slot] : 0;
        }

        /// <summary>
        /// Sets one slot of a group of the group stage (three slots), making the group when missing.
        /// </summary>
        public void SetFinalGroupSlot(int group, int slot, int value)
        {
            int[] players = GetFinalGroup(group) ?? new int[3];
            players[slot] = value;
            SetFinalGroup(group, players);
        }
    }

    /// <summary>
    /// The last champion: its guid, how many seasons had a champion, its consecutive titles, the
    /// power of its teams and the members shown with it.
    /// </summary>
    public class ZoneLegionCupLastProfile : AGameplayObject
    {
        public override string DataKey => "p2";

        public ZoneLegionCupLastProfile(DDomain domain) : base(domain, null, false)
        {
        }

        public string LastChampionGuid { get => GetString("p1"); set => Set("p1", value); }

        public int LastChampionIndex { get => GetInt("p2"); set => SetInt("p2", value); }

        public int LastChampionWinTimes { get => GetInt("p3"); set => SetInt("p3", value); }

        public ulong LastChampionPower { get => (ulong)GetLong("p4"); set => SetLong("p4", (long)value); }

        public DData LastChampionMember { get => GetData("p5"); set => Set("p5", value); }
    }
}
