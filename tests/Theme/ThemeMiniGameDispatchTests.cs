using System;
using System.Collections.Generic;
using System.IO;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The mini-games' sweeps, star rewards, balances and bets through the client dispatch (Data/Theme's
    /// rows 101, 201–212), and the cross-server payouts 7131/7140/7141 through the inner dispatch
    /// (rows 600–602; the first commit has no sender of them).
    /// </summary>
    [Collection("Scene")]
    public class ThemeMiniGameDispatchTests
    {
        /// <summary>
        /// The goldfish sweep needs three finished runs and a free try; its score goes the way of a
        /// finished run.
        /// </summary>
        [Fact]
        public void GoldfishAutoNeedsThreeFinishedRunsAndAFreeTry()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Data_Error", Error(client.Call(15053, new DData("id", 201))));
            for (int i = 0; i < 3; i++)
            {
                long seed = client.Call(15051, new DData("id", 201)).QueryLong("seed");
                Assert.Null(Error(client.Call(15054, new DData("id", 201, "seed", seed, "score", 40, "time", 60, "nums", new[] { 2, 1, 0 }))));
            }
            Assert.Equal("Activity_NoTimes", Error(client.Call(15053, new DData("id", 201))));

            role.GiveBonus(ItemType.Diamond, 50, "test");
            Assert.Null(Error(client.Call(15052, new DData("id", 201, "num", 1))));
            DData auto = client.Call(15053, new DData("id", 201));
            Assert.InRange(auto.QueryInt("score"), 600, 999);
            Goldfish theme = role.GetTheme<Goldfish>(201);
            Assert.Equal(4, theme.TotalTimes);
            Assert.Equal(auto.QueryInt("score"), theme.MaxScore);
        }

        /// <summary>
        /// The yummy synthesis sweep plays the level the day allows (3 from the fourth day on);
        /// the star reward pays the rows of that level whose score the best run reached, once.
        /// </summary>
        [Fact]
        public void YummySynthesisAutoPlaysTheDaysLevelAndStarRewardPaysReachedRowsOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Error(client.Call(15143, new DData("id", 203, "lv", 3))));
            Assert.Equal(0, role.Profile.Gold);

            int score = client.Call(15145, new DData("id", 203)).QueryInt("s");
            Assert.InRange(score, 800, 1200);
            Assert.Equal(score, role.GetTheme<YummySynthesis>(203).MaxScore3);
            Assert.Null(Error(client.Call(15143, new DData("id", 203, "lv", 3))));
            Assert.Equal(80, role.Profile.Gold);
            Assert.Null(Error(client.Call(15143, new DData("id", 203, "lv", 3))));
            Assert.Equal(80, role.Profile.Gold);

            client.Call(15145, new DData("id", 203));
            client.Call(15145, new DData("id", 203));
            Assert.Equal("Activity_NoTimes", Error(client.Call(15145, new DData("id", 203))));
        }

        /// <summary>
        /// The carnival card sweep pays a lower level's reward once; the final level's sweep is
        /// unlocked by the lower levels' rewards and three final runs, and takes a try.
        /// </summary>
        [Fact]
        public void CarnivalCardAutoUnlocksTheFinalLevelAfterTheLowerOnesAndThreeFinalRuns()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Data_Error", Error(client.Call(15005, new DData("id", 101, "level", 3))));
            Assert.True(client.Call(15005, new DData("id", 101, "level", 1)).QueryBoolean("finish"));
            client.Call(15005, new DData("id", 101, "level", 1));
            Assert.Equal(100, role.Profile.Gold);
            client.Call(15005, new DData("id", 101, "level", 2));
            Assert.Equal(300, role.Profile.Gold);

            for (int i = 0; i < 3; i++)
                Assert.Null(Error(client.Call(15004, new DData("id", 101, "level", 3))));
            Assert.Equal("Activity_NoTimes", Error(client.Call(15005, new DData("id", 101, "level", 3))));
            role.GiveBonus(ItemType.Diamond, 50, "test");
            Assert.Null(Error(client.Call(15008, new DData("id", 101, "num", 1))));
            int score = client.Call(15005, new DData("id", 101, "level", 3)).QueryInt("score");
            Assert.InRange(score, 100, 180);
            Assert.Equal(score, role.GetTheme<CarnivalCard>(101).MaxScore);
        }

        /// <summary>
        /// Matching every pair of a lower level finishes its round with the level's reward; a
        /// balance then has nothing to settle. A final round is balanced once its time is up and
        /// keeps its score for the rank; a card of a settled round is refused.
        /// </summary>
        [Fact]
        public void CarnivalCardVerifyFinishesTheRoundAndBalanceSettlesTheFinalOne()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            CarnivalCard card = role.GetTheme<CarnivalCard>(101);
            Assert.Null(Error(client.Call(15004, new DData("id", 101, "level", 1))));
            DData last = null;
            while (card.Level == 1)
                last = client.Call(15006, NextPair(card, CommonConfig.CarnivalCardLevelNum[1]));
            Assert.True(last.QueryBoolean("finish"), last.ToJson());
            Assert.Equal(100, role.Profile.Gold);
            Assert.Equal("Data_Error", Error(client.Call(15007, new DData("id", 101))));

            Assert.Null(Error(client.Call(15004, new DData("id", 101, "level", 3))));
            client.Call(15006, NextPair(card, CommonConfig.CarnivalCardLevelNum[3]));
            int score = card.Score;
            Assert.True(score > 0);
            // Before its time is up an unfinished round is not settled.
            Assert.False(client.Call(15007, new DData("id", 101)).QueryBoolean("finish"));
            card.OverTime = DateMgr.Game.Now - 1;
            Assert.True(client.Call(15007, new DData("id", 101)).QueryBoolean("finish"));
            Assert.Equal(score, card.MaxScore);
            Assert.Equal(score, card.ProgValue2 / 10000);
            Assert.Equal("Data_Error", Error(client.Call(15006, new DData("id", 101, "lhs", 1, "rhs", 2))));
        }

        private static DData NextPair(CarnivalCard card, int count)
        {
            for (int i = 1; i <= count; i++)
                for (int j = i + 1; j <= count; j++)
                    if (!card.IsCardFinish(i) && !card.IsCardFinish(j) && card.GetCardValue(i) == card.GetCardValue(j))
                        return new DData("id", 101, "lhs", i, "rhs", j);
            throw new InvalidOperationException("no pair left");
        }

        /// <summary>
        /// The mid-autumn stack balance replays the run's drops under the rules taken at its start:
        /// an unfinished replay or another token is refused, a finished one is scored once, and a
        /// repeat gets the same receipt without scoring again.
        /// </summary>
        [Fact]
        public void MidAutumnStackBalanceReplaysTheRunAndAnswersARepeatWithItsReceipt()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            string token = client.Call(15089, new DData("id", 208)).QueryString("token");
            // A drop 1667 ms in meets the first block at its middle (perfect: 2400 + 480); one at
            // the next layer's start misses it wholly and ends the run.
            DData drop = new DData("action", 1, "time", 1667);
            Assert.Equal("MidAutumnStackInvalid", Error(client.Call(15090, new DData("id", 208, "token", token, "actions", new[] { drop }))));
            DData balance = new DData("id", 208, "token", token, "actions", new[] { drop, drop });

            DData receipt = client.Call(15090, balance.Clone());
            Assert.Equal(2880, receipt.QueryInt("score"));
            Assert.Equal(1, receipt.QueryInt("layers"));
            Assert.Equal(2880, client.Call(15090, balance).QueryInt("score"));
            MidAutumnStack theme = role.GetTheme<MidAutumnStack>(208);
            Assert.Equal(2880, theme.TotalScore);
            Assert.Equal("MidAutumnStackInvalid", Error(client.Call(15090, new DData("id", 208, "token", "other", "actions", new[] { drop, drop }))));
        }

        /// <summary>
        /// RallyRush bets follow the round timer of the theme (a copy of Data/Theme with row 610
        /// opened 16 minutes ago: round 1 ran at its 15th minute, round 2 is next). A run round and
        /// an unknown racer are refused, a second racer in a round is over the limit, and betting
        /// the same racer again takes the bet back with its coin.
        /// </summary>
        [Fact]
        public void RallyRushBetsOnlyRoundsNotRunYetAndTakesABetBack()
        {
            string theme = Path.Combine(TestHelper.RepoRoot, "Data", "Theme");
            string copy = Path.Combine(Path.GetTempPath(), "theme-game2-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            foreach (string file in Directory.GetFiles(theme))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            string start = DateMgr.Game.GetTimeDesc(DateMgr.Game.Now - 16 * 60, "yyyyMMddHHmmss");
            File.WriteAllText(Path.Combine(copy, "ThemesConfig.bytes"), File.ReadAllText(Path.Combine(theme, "ThemesConfig.bytes")).TrimEnd().TrimEnd(']') +
                $@", {{ ""Id"": 610, ""Name"": ""RallyRush"", ""ThemeId"": 60, ""GroupId"": 610, ""StartTime"": ""{start}"", ""Duration"": 1 }} ]");
            try
            {
                using NetFixture server = new NetFixture("Game", ("Theme", copy));
                using GameClient client = new GameClient(server.GameOuter);
                Role role = Login(client, out _);
                Assert.True(client.Call(15100, new DData("id", 610, "round", 1)).QueryInt("seed") > 0);
                Assert.Equal("Data_Error", Error(client.Call(15100, new DData("id", 610, "round", 2))));

                Assert.Equal("", Error(client.Call(15099, new DData("id", 610, "round", 1, "no", 3))));
                Assert.Equal("", Error(client.Call(15099, new DData("id", 610, "round", 2, "no", 9))));
                Assert.Null(Error(client.Call(15099, new DData("id", 610, "round", 2, "no", 3))));
                RallyRush rush = role.GetTheme<RallyRush>(610);
                Assert.Equal(3, rush.GetBetting(2));
                Assert.Equal(5, rush.BetCoin);
                Assert.Equal("Rally_Rush_Bet_Limit", Error(client.Call(15099, new DData("id", 610, "round", 2, "no", 4))));
                Assert.Null(Error(client.Call(15099, new DData("id", 610, "round", 2, "no", 3))));
                Assert.Equal(0, rush.GetBetting(2));
                Assert.Equal(6, rush.BetCoin);
            }
            finally
            {
                Directory.Delete(copy, true);
            }
        }

        /// <summary>
        /// The cross-server payouts reach the game through its inner dispatch (no server sends them in
        /// the first commit): the zone rank 7131 (row 600), the anniversary camp bonus 7140 (601)
        /// and the cake dividend 7141 (602) mail each listed role its rank's reward from the theme's
        /// rank table (pool Config4); the dividend keeps its sum for the client's query 15002. A
        /// theme without such a handler is refused.
        /// </summary>
        [Fact]
        public void CrossServerPayoutsMailTheRankRewardsAndKeepTheDividend()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            List<DData> Ranked(int rank) => new List<DData> { new DData("guid", RadixHelper.UID(role.Guid), "rank", rank, "score", 10L) };
            DData Send(ushort msgId, DData args) => NetFixture.Wait(InnerCommand.Send(AppType.Game, msgId, args));

            Assert.Equal("IThemeRankHandler", Error(Send(7131, new DData("id", 105, "list", Ranked(1)))));
            Assert.Equal("Theme_AnniversaryGame", Error(Send(7140, new DData("id", 602, "list", Ranked(1)))));
            Assert.Null(Error(Send(7131, new DData("id", 600, "time", DateMgr.Game.Now, "list", Ranked(1)))));
            Assert.Null(Error(Send(7140, new DData("id", 601, "rank", 1, "time", DateMgr.Game.Now, "list", Ranked(2)))));
            Assert.Null(Error(Send(7141, new DData("id", 602, "sum", 5000L, "time", DateMgr.Game.Now, "list", Ranked(1)))));
            Assert.Equal(5000L, client.Call(15002, new DData("id", 602)).QueryLong("sum"));

            string key = MailComponentSystem.GetKey(role.Guid);
            DData mails = null;
            Assert.True(NetFixture.Pump(() => (mails = NetFixture.Wait(Redis.USER.LoadDDataAsync(key)))?.Count == 3));
            List<int> nums = new List<int>();
            foreach (KeyValuePair<string, object> mail in mails)
                nums.Add(((DData)mail.Value).QueryDataList("attach")[0].QueryInt("num"));
            nums.Sort();
            Assert.Equal(new[] { 50, 100, 100 }, nums);
        }
    }
}
