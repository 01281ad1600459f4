/*
 * These tests walk a zone legion cup season by forcing each timer state in turn through Step.
 * Legions are seeded into rank 1006, and the tests check sign-up, first opponents, vote payouts by
 * mail and the champion. A final test balances rank 1011 into Mongo. Each test gets its own local
 * Mongo server: the constructor starts it and writes its address into a temporary Mongo.json that
 * NewZone swaps into Data, and Dispose stops the server and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ETHotfix;
using ETModel;
using MongoServerStub;
using Xunit;

namespace ETServer.Tests
{
    [Collection("Scene")]
    public class LegionCupTests : IDisposable
    {
        /// <summary>
        /// Port is read after Start to build the connection URL that the zone uses.
        /// </summary>
        private readonly MongoServer m_Mongo = new MongoServer(0);
        private readonly string m_MongoJson = Path.GetTempFileName();

        /// <summary>
        /// The season's end balances rank 1011 into Mongo: the zone's Mongo is a stand-in of its own.
        /// </summary>
        public LegionCupTests()
        {
            m_Mongo.Start();
            // Doubled braces are literal JSON braces in the interpolated string.
            // serverSelectionTimeoutMS makes an unreachable server fail after five seconds instead
            // of waiting indefinitely.
            File.WriteAllText(m_MongoJson, $"{{\"Url\":\"mongodb://127.0.0.1:{m_Mongo.Port}/?serverSelectionTimeoutMS=5000\",\"Admin\":\"manager\"}}");
        }

        public void Dispose()
        {
            m_Mongo.Stop();
            File.Delete(m_MongoJson);
        }

        /// <summary>
        /// Only the Data entry named Mongo.json is replaced, and the "zonelegioncup" records are
        /// cleared from Redis before the start.
        /// </summary>
        private ZoneFixture NewZone() => new ZoneFixture(("Mongo.json", m_MongoJson), "zonelegioncup");

        /// <summary>
        /// Runs the season's step of the state as the season's timer does (the timer at that
        /// state, ZoneLegionCupComponentSystem's timer handler), then saves.
        /// </summary>
        private static void Step(ZoneLegionCupComponent cup, long start, int state)
        {
            // The component's own timer is replaced by a one-node chain set at start, so OnTimer
            // handles the state chosen by the test.
            cup.Timer?.Dispose();
            cup.Timer = ChainTimer.Create("test").SetTime(start).AddNode(0, state).ConfigSkipNode(true);
            cup.Timer.Start();
            // OnTimer is private and static, so it is reached by reflection. Its ETTask is waited
            // before the data is flushed.
            MethodInfo onTimer = typeof(ZoneLegionCupComponentSystem).GetMethod("OnTimer", BindingFlags.NonPublic | BindingFlags.Static);
            ZoneFixture.Wait((ETTask)onTimer.Invoke(null, new object[] { cup, cup.Timer }));
            ZoneFixture.Wait(cup.Data.FlushAsync());
        }

        [Fact]
        public void ASeasonSignsUpMatchesVotesPaysAndCrownsAChampion()
        {
            using ZoneFixture zone = NewZone();
            ZoneLegionCupComponent cup = SingleComponent<ZoneLegionCupComponent>.Instance;

            // The rank calls below take start as their date, and each test uses a different
            // offset.
            long start = DateMgr.Game.Now - 100;
            List<string> legions = new List<string>();
            for (int i = 0; i < 4; ++i)
            {
                string legion = RadixHelper.UID(IdGenerater.GenerateId());
                legions.Add(legion);
                // Scores of 100, 99, 98 and 97 rank the legions in list order.
                Api.Rank.TryInsert(1006, legion, 100 - i, start);
            }
            string member = ZoneFixture.NewRole("member");
            // The member gets a Benchmark team and is set as the leader of legions[0]'s team list,
            // which gives FinalRace a team to copy.
            SingleComponent<PlayerComponent>.Instance.Players[RadixHelper.UID(member)].Role.Teams.Create((int)TeamType.Benchmark);
            SingleComponent<LegionCupMatchComponent>.Instance.TeamLists.Set(legions[0], new DData("list", new List<string> { member }, "leader", member));
            // Inserts land asynchronously, so the count is pumped until all four appear.
            Assert.True(NetFixture.Pump(() => ZoneFixture.Wait(Api.Rank.CountAsync(1006, start)) == 4));

            Step(cup, start, ZoneLegionCupState.SeasonBegin);
            Assert.Equal(4, cup.Data.Members.Count);

            Step(cup, start, ZoneLegionCupState.FinalRace);
            // After FinalRace, the member's entry on legions[0]'s team holds a "team".
            Assert.NotNull(cup.Data.Members.GetMember(legions[0]).Team.QueryData(member).QueryData("team"));
            DData groups = ZoneFixture.Send(13707, new DData("version", start));
            Assert.NotNull(groups.QueryData("groups").QueryIntArray("8"));
            // A version older than start is refused as Data_Expired, while start itself returns
            // groups that include key "8".
            Assert.Equal("Data_Expired", ZoneFixture.Send(13707, new DData("version", start - 1)).QueryString("error"));

            string voter = ZoneFixture.NewRole("voter");
            int winner = cup.Data.VoteMatches.GetMatch(1).Winner;
            // Voting 10 on round 1's winner returns a count of 1 for that side. Voting in round 2
            // is refused while round 1 is still open.
            Assert.Equal(1, ZoneFixture.Send(13703, new DData("round", 1, "role", voter, "target", winner, "num", 10)).QueryInt("vote" + winner));
            Assert.Equal("ZoneLegionCup_Vote_Expired", ZoneFixture.Send(13703, new DData("round", 2, "role", voter, "target", 1, "num", 10)).QueryString("error"));

            Step(cup, start, ZoneLegionCupState.GetDoneState(1));
            string key = MailComponentSystem.GetKey(RadixHelper.UID(voter));
            DData mails = null;
            Assert.True(NetFixture.Pump(() => (mails = ZoneFixture.Wait(Redis.USER.LoadDDataAsync(key))) != null));
            foreach (KeyValuePair<string, object> mail in mails)
                Assert.Equal(ZoneLegionCupConfig.GetWinVoteCoin(10), ((DData)mail.Value).QueryDataList("attach")[0].QueryInt("num"));

            // Rounds 2 through RoundCount finish in order before SeasonFinish. After that, the
            // 13712 champion is one of the four legions.
            for (int round = 2; round <= ZoneLegionCupState.RoundCount; ++round)
                Step(cup, start, ZoneLegionCupState.GetDoneState(round));
            Step(cup, start, ZoneLegionCupState.SeasonFinish);
            DData champion = ZoneFixture.Send(13712, DData.Empty);
            Assert.Contains(champion.QueryData("legion").QueryString("guid"), legions);
        }

        [Fact]
        public void TheFinalRaceGivesEveryGroupItsFirstOpponent()
        {
            using ZoneFixture zone = NewZone();
            ZoneLegionCupComponent cup = SingleComponent<ZoneLegionCupComponent>.Instance;

            long start = DateMgr.Game.Now - 400;
            for (int i = 0; i < 8; ++i)
                Api.Rank.TryInsert(1006, RadixHelper.UID(IdGenerater.GenerateId()), 100 - i, start);
            Assert.True(NetFixture.Pump(() => ZoneFixture.Wait(Api.Rank.CountAsync(1006, start)) == 8));

            Step(cup, start, ZoneLegionCupState.SeasonBegin);
            Step(cup, start, ZoneLegionCupState.FinalRace);
            // All eight legions sign up, and FinalRace gives every one of them a nonzero Opponent.
            Assert.Equal(8, cup.Data.Members.Count);
            foreach (ZoneLegionCupMember member in cup.Data.Members.Values)
                Assert.NotEqual(0, member.Opponent);
        }

        [Fact]
        public void ASeasonWithNoTeamListsEndsRanksAndPays()
        {
            using ZoneFixture zone = NewZone();
            ZoneLegionCupComponent cup = SingleComponent<ZoneLegionCupComponent>.Instance;

            long start = DateMgr.Game.Now - 200;
            for (int i = 0; i < 2; ++i)
                Api.Rank.TryInsert(1006, RadixHelper.UID(IdGenerater.GenerateId()), 100 - i, start);
            Assert.True(NetFixture.Pump(() => ZoneFixture.Wait(Api.Rank.CountAsync(1006, start)) == 2));

            Step(cup, start, ZoneLegionCupState.SeasonBegin);
            // No team list is set in this test, yet the season still runs to the end and 13712
            // returns a "p4".
            Step(cup, start, ZoneLegionCupState.FinalRace);
            for (int round = 1; round <= ZoneLegionCupState.RoundCount; ++round)
                Step(cup, start, ZoneLegionCupState.GetDoneState(round));
            Step(cup, start, ZoneLegionCupState.SeasonFinish);
            Assert.NotNull(ZoneFixture.Send(13712, DData.Empty).QueryData("p4"));
        }

        [Fact]
        public void ARankBalanceSavesTheBoardToMongoAndEmptiesIt()
        {
            using ZoneFixture zone = NewZone();
            long date = DateMgr.Game.Now - 300;
            Api.Rank.TryInsert(1011, "l1", 2048, date);
            Api.Rank.TryInsert(1011, "l2", 1024, date);
            Assert.True(NetFixture.Pump(() => ZoneFixture.Wait(Api.Rank.CountAsync(1011, date)) == 2));

            // Balancing copies the scores into Mongo under GetKey(1011, 0, date) and empties the
            // Redis board. It then stores date + 100 under "1011" in rank:forward.
            ZoneFixture.Wait(Api.Rank.BalanceRankAsync(1011, date, date + 100));
            RankBoard board = Assert.Single(ZoneFixture.Wait(Mongo.Admin.FindManyAsync(Mongo.Filter<RankBoard>().Eq(v => v.Key, Api.Rank.GetKey(1011, 0, date)))));
            Assert.Equal(new Dictionary<string, long> { { "l1", 2048 }, { "l2", 1024 } }, board.Scores);
            Assert.Equal(0, ZoneFixture.Wait(Api.Rank.CountAsync(1011, date)));
            Assert.Equal(date + 100, ZoneFixture.Wait(Redis.COMMON.LoadDDataAsync("rank:forward")).QueryLong("1011"));
        }
    }
}
