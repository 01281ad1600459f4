using System;
using System.IO;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The rally match (拉力赛对决; Data/Theme's rows 500–519 and the RallyMatch* tables): a copy of
    /// Data/Theme adds a cross-server match (pool 61, answered by the zone) or one of this server
    /// (pool 62) opened an hour ago, so each run starts with an empty ladder.
    /// </summary>
    [Collection("Scene")]
    public class ThemeRallyMatchTests
    {
        private const int Cross = 510, Single = 511;

        private static readonly long s_Start = DateMgr.Game.Now - 3600;

        private static string MakeTheme(int id, int pool)
        {
            string theme = Path.Combine(TestHelper.RepoRoot, "Data", "Theme");
            string copy = Path.Combine(Path.GetTempPath(), "rally-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            foreach (string file in Directory.GetFiles(theme))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            string start = DateMgr.Game.GetTimeDesc(s_Start, "yyyyMMddHHmmss");
            File.WriteAllText(Path.Combine(copy, "ThemesConfig.bytes"), File.ReadAllText(Path.Combine(theme, "ThemesConfig.bytes")).TrimEnd().TrimEnd(']') + $@",
  {{ ""Id"": {id}, ""Name"": ""RallyMatch"", ""ThemeId"": {pool}, ""StartTime"": ""{start}"", ""Duration"": 7 }}
]");
            return copy;
        }

        /// <summary>
        /// Removes the run's ladder from the common store.
        /// </summary>
        private static void DropLadder(int id) => NetFixture.Wait(Redis.COMMON.RemoveKeyAsync($"rally:match:{id}:{s_Start}"));

        /// <summary>
        /// The role's main team: the castle alone, or with two guards and a charger.
        /// </summary>
        private static void MainTeam(Role role, bool full)
        {
            if (full)
            {
                ThemeBattleTests.TeamUp(role, (int)TeamType.MainTeam);
                return;
            }
            role.AddUnit(Castle, 1, "test");
            role.Teams.Create((int)TeamType.MainTeam).UnitUp(10000, role.UnitContainer.GetUnitByClassId(Castle));
        }

        /// <summary>
        /// The cross-server match is answered by the zone (12001–12005): the roles that opened it
        /// hold the ladder's seats in order, the first seat's figure is the model, and an opponent
        /// is the seat holder's main team with its guid (refused while the holder has no team).
        /// Weakens are clamped to the round's cap for the rank and priced by the running count.
        /// </summary>
        [Fact]
        public void CrossMatchListsTheLadderAndItsOpponentsThroughTheZone()
        {
            string theme = MakeTheme(Cross, 61);
            try
            {
                using ZoneFixture zone = new ZoneFixture(("Theme", theme));
                using GameClient first = new GameClient(zone.GameOuter);
                using GameClient client = new GameClient(zone.GameOuter);
                Role holder = Login(first, out _);
                Role role = Login(client, out _);

                Assert.Equal(2, client.Call(15103, new DData("id", Cross)).QueryDataList("list").Count);
                Assert.Equal(2, client.Call(15108, new DData("id", Cross)).QueryInt("rank"));
                Assert.Equal(holder.Name, client.Call(15109, new DData("id", Cross)).QueryData("role").QueryString("n"));
                DData args = new DData("id", Cross, "round", 1, "no", 1, "rank", 1);
                Assert.Equal("Data_Error", Error(client.Call(15105, args.Clone())));
                MainTeam(holder, false);
                DData opponent = client.Call(15105, args);
                Assert.Equal(holder.Guid, opponent.QueryData("opponent").QueryLong("ActorId"));
                Assert.NotNull(role.Player.GetBattleEnemy(BattleType.RallyMatch));
                // A win reported against a seat's former holder changes nothing.
                Assert.Equal("Data_Error", Error(ZoneFixture.Send(IMSGID.CMD_G2CS_THEME_RALLYMATCH_REPLACE, new DData("id", Cross, "rank", 1, "guid", role.Guid, "opponent", role.Guid))));

                // Round 1 caps every rank at 3 weakens: 5 asked buy 3 for 50 + 50 + 100 diamonds.
                role.GiveBonus(ItemType.Diamond, 200, "test");
                Assert.Null(Error(client.Call(15104, new DData("id", Cross, "round", 1, "rank", 1, "num", 5, "diamond", true))));
                RallyMatch match = role.GetTheme<RallyMatch>(Cross);
                Assert.Equal(3, match.GetWeaken(1, 1));
                Assert.Equal(0, role.Profile.Diamond);
                Assert.Equal("Rally_Match_Weaken", Error(client.Call(15104, new DData("id", Cross, "round", 1, "rank", 1, "num", 1, "diamond", true))));
                Assert.Equal("NotEnough_Diamond", Error(client.Call(15104, new DData("id", Cross, "round", 1, "rank", 2, "num", 1, "diamond", true))));
                Assert.Equal("NotEnough_Item", Error(client.Call(15104, new DData("id", Cross, "round", 1, "rank", 2, "num", 1))));
                DropLadder(Cross);
            }
            finally
            {
                Directory.Delete(theme, true);
            }
        }

        /// <summary>
        /// A challenge is checked by the battle process against the opponent taken before: a won
        /// star chapter keeps its stars for the round's boxes (each paid once), the diamond chapter
        /// is paid after the battle and its win takes the holder's seat (the holder gets the
        /// winner's).
        /// </summary>
        [Fact]
        public void ChallengeIsCheckedByTheBattleProcessAndTheDiamondWinTakesTheSeat()
        {
            string theme = MakeTheme(Single, 62);
            try
            {
                using NetFixture server = new NetFixture("Game,Battle,Cacher", ("Theme", theme));
                using GameClient first = new GameClient(server.GameOuter);
                using GameClient client = new GameClient(server.GameOuter);
                Role holder = Login(first, out _);
                Role role = Login(client, out _);
                MainTeam(holder, false);
                MainTeam(role, true);
                Assert.Equal("NotEnough_Diamond", Error(client.Call(15105, new DData("id", Single, "round", 1, "no", 3, "rank", 1))));

                DData star = new DData("id", Single, "round", 1, "no", 2, "rank", 1);
                Assert.Null(Error(client.Call(15105, star.Clone())));
                DData reply = client.Call(15106, star);
                Assert.True(reply.QueryBoolean("isWin"), reply.ToJson());
                Assert.Equal(17, reply.QueryData("logDb").QueryInt("type"));
                RallyMatch match = role.GetTheme<RallyMatch>(Single);
                Assert.Equal(3, match.GetArena(1, 1));
                Assert.Null(role.Player.GetBattle(BattleType.RallyMatch));
                // Box 1 wants 1 star (100 gold), box 2 wants 5 (10 diamonds).
                Assert.Null(Error(client.Call(15107, new DData("id", Single, "round", 1))));
                Assert.Equal(100, role.Profile.Gold);
                Assert.Equal(0, role.Profile.Diamond);

                role.GiveBonus(ItemType.Diamond, match.GetChallengeCost(), "test");
                DData challenge = new DData("id", Single, "round", 1, "no", 3, "rank", 1);
                Assert.Null(Error(client.Call(15105, challenge.Clone())));
                Assert.True(client.Call(15106, challenge).QueryBoolean("isWin"));
                Assert.Equal(1, match.JoinTimes);
                Assert.Equal(1, client.Call(15108, new DData("id", Single)).QueryInt("rank"));
                Assert.Equal(2, first.Call(15108, new DData("id", Single)).QueryInt("rank"));
                Assert.Null(Error(client.Call(15107, new DData("id", Single, "round", 1))));
                Assert.Equal(100, role.Profile.Gold);
                Assert.Equal(10, role.Profile.Diamond);
                DropLadder(Single);
            }
            finally
            {
                Directory.Delete(theme, true);
            }
        }

        /// <summary>
        /// A diamond win against a seat that changed hands since the opponent was taken is
        /// refused and charges, counts and records nothing.
        /// </summary>
        [Fact]
        public void ADiamondWinOnASeatThatChangedHandsCostsNothing()
        {
            string theme = MakeTheme(Single, 62);
            try
            {
                using NetFixture server = new NetFixture("Game,Battle,Cacher", ("Theme", theme));
                using GameClient first = new GameClient(server.GameOuter);
                using GameClient client = new GameClient(server.GameOuter);
                Role holder = Login(first, out _);
                Role role = Login(client, out _);
                MainTeam(holder, false);
                MainTeam(role, true);
                RallyMatch match = role.GetTheme<RallyMatch>(Single);
                role.GiveBonus(ItemType.Diamond, match.GetChallengeCost(), "test");
                DData challenge = new DData("id", Single, "round", 1, "no", 3, "rank", 1);
                Assert.Null(Error(client.Call(15105, challenge.Clone())));
                Assert.Null(Error(NetFixture.Wait(SingleComponent<ThemeComponent>.Instance.RallyMatchReplacePlayer(new DData("id", Single, "rank", 1, "guid", role.Guid, "opponent", holder.Guid)))));

                Assert.Equal("Data_Error", Error(client.Call(15106, challenge)));
                Assert.Equal(match.GetChallengeCost(), role.Profile.Diamond);
                Assert.Equal(0, match.JoinTimes);
                Assert.Equal(0, match.GetArena(1, 1));
                DropLadder(Single);
            }
            finally
            {
                Directory.Delete(theme, true);
            }
        }

        /// <summary>
        /// A (round, rank) keeps its best stars and a round's stars are its seven ranks' sum;
        /// the diamond challenge's price rises with the joins and then holds at the last step.
        /// </summary>
        [Fact]
        public void ArenaKeepsTheBestStarsAndTheChallengePriceRisesWithTheJoins()
        {
            RallyMatch match = ThemeStorageTests.Create<RallyMatch>(new Role(3), "500");
            match.SetArena(1, 1, 3);
            match.SetArena(1, 1, 1);
            match.SetArena(1, 7, 5);
            match.SetArena(2, 1, 2);
            Assert.Equal(3, match.GetArena(1, 1));
            Assert.Equal(8, match.GetMatchRoundStar(1));

            Assert.Equal(50, match.GetChallengeCost());
            match.JoinTimes = 3;
            Assert.Equal(150, match.GetChallengeCost());
            match.JoinTimes = 9;
            Assert.Equal(250, match.GetChallengeCost());
        }
    }
}
