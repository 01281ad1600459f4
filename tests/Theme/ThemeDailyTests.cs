/*
 * Drives theme commands through GameClient calls and checks both the replies' error codes and the
 * role state read directly from PlayerComponent. One test logs a role out and back in to see daily
 * counters and task flags reset. One builds Month-duration theme rows into the scene's config. One
 * checks that mini-game scores reach their Redis rank boards and pay score tasks. One checks an
 * item-paid puzzle cell and a draw-count task.
 */
using System;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The next day's login of a role that played mini-games, Month durations, the mini-game
    /// ranks and score tasks, RallyPuzzle's pay and the carnival draw task, through the start's dispatch.
    /// </summary>
    [Collection("Scene")]
    public class ThemeDailyTests
    {
        /// <summary>
        /// Forwards to ThemeTests.Error; a null result is treated as success throughout.
        /// </summary>
        private static string Error(DData reply) => ThemeTests.Error(reply);

        [Fact]
        public void ARoleThatPlayedMiniGamesLogsInTheNextDayWithItsDailyFlagsReset()
        {
            using ThemeScene scene = new ThemeScene();
            // A fresh account per run, so the second login loads this role and no data from
            // another test.
            DData login = new DData("account", "daily-" + Guid.NewGuid().ToString("N"));
            // The themes read back after the second login as Goldfish, YummySynthesis and
            // BubbleDragon.
            int[] ids = { 201, 203, 204 };
            long guid;
            using (GameClient client = new GameClient(scene.GameOuter))
            {
                guid = RadixHelper.UID(client.Call(CMD_C2G_LOGIN.MsgID, login).QueryString("guid"));
                Role role = PlayerComponent.Instance.Get(guid).Role;
                Assert.Null(Error(client.Call(15051, new DData("id", 201))));
                Assert.Null(Error(client.Call(15141, new DData("id", 203))));
                Assert.Null(Error(client.Call(15146, new DData("id", 204))));
                foreach (int id in ids)
                {
                    // A task marked paid before the rollback must read as unpaid after the next
                    // login.
                    role.GetTheme(id).SetTaskBonused(1);
                    // The theme's clock a day back: the next login steps it.
                    role.GetTheme(id).Step--;
                }
            }
            // Waits until the first session's player is removed, so the next login loads the role
            // again instead of reusing the live one.
            Assert.True(NetFixture.Pump(() => PlayerComponent.Instance.Get(guid) == null));

            using (GameClient client = new GameClient(scene.GameOuter))
            {
                DData reply = client.Call(CMD_C2G_LOGIN.MsgID, login);
                Assert.True(Error(reply) == null, reply.ToJson());
                Role role = PlayerComponent.Instance.Get(guid).Role;
                // The join made in the first session, one call per theme, is back to 0.
                Assert.Equal(0, role.GetTheme<Goldfish>(201).JoinTimes);
                Assert.Equal(0, role.GetTheme<YummySynthesis>(203).JoinTimes);
                Assert.Equal(0, role.GetTheme<BubbleDragon>(204).JoinTimes);
                foreach (int id in ids)
                    Assert.False(role.GetTheme(id).IsTaskBonused(1));
            }
        }

        [Fact]
        public void AMonthThemeIsListedAfterADayAndClosesOnTheSameDayOfTheNextMonth()
        {
            // Start times are set relative to now, so the test holds on any date.
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // Each row is a one-month theme of ThemeId 1003, with its start formatted as
            // yyyyMMddHHmmss.
            string Row(int id, long start) => $@",
  {{ ""Id"": {id}, ""Name"": ""Month"", ""ThemeId"": 1003, ""StartTime"": ""{DateMgr.Game.GetTimeDesc(start, "yyyyMMddHHmmss")}"", ""Duration"": 1, ""DurationUnit"": ""Month"" }}";
            // One month before an hour ago: theme 193 started just over a month back, so its month
            // has ended. Theme 192 started two days ago and is still open.
            long monthAgo = DateMgr.Game.GetOffsetTime(now - 3600, -1, TimeUnitType.Month);
            using ThemeScene scene = new ThemeScene(Row(192, now - 2 * 86400) + Row(193, monthAgo));
            using GameClient client = new GameClient(scene.GameOuter);
            ThemeTests.Login(client, out DData reply);
            DData themes = reply.QueryData("themes");
            Assert.True(themes.ContainsKey("192"), reply.ToJson());
            Assert.False(themes.ContainsKey("193"));
            ThemesConfig config = ThemesConfigCategory.Instance.Get(193);
            // EndTime is the start plus one calendar month, not a fixed count of days.
            Assert.Equal(DateMgr.Game.GetOffsetTime(config.StartTime, 1, TimeUnitType.Month), config.EndTime);
        }

        [Fact]
        public void GoldfishAndValentineQuestionScoresEnterTheirRankBoardsAndPayTheirScoreTask()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = ThemeTests.Login(client, out _);
            string uid = RadixHelper.UID(role.Guid);
            // Reads a rank board straight from Redis. The key uses the theme id for both id
            // arguments, plus the board's date.
            DData Board(Theme theme, long date) => NetFixture.Wait(Redis.COMMON.LoadDDataAsync(Api.Rank.GetKey(theme.ID, theme.ID, date)));

            long seed = client.Call(15051, new DData("id", 201)).QueryLong("seed");
            Assert.Equal("Activity_NotFinish", Error(client.Call(15017, new DData("id", 201, "task", 1))));
            // The score is submitted with the seed that the start call returned.
            Assert.Null(Error(client.Call(15054, new DData("id", 201, "seed", seed, "score", 40, "time", 60, "nums", new[] { 2, 1, 0 }))));
            Goldfish fish = role.GetTheme<Goldfish>(201);
            Assert.Equal(fish.MaxRankScore, Board(fish, fish.StartTime).QueryLong(uid));
            Assert.Null(Error(client.Call(15017, new DData("id", 201, "task", 1))));
            Assert.Equal(100, role.Profile.Gold);

            // Any answer to the first question scores; the settled round enters the day's board.
            Assert.Null(Error(client.Call(15121, new DData("id", 209))));
            client.Call(15122, new DData("id", 209, "p1", 1));
            Assert.True(client.Call(15123, new DData("id", 209)).QueryBoolean("finish"));
            ValentineQuestion question = role.GetTheme<ValentineQuestion>(209);
            // The question board is keyed by the theme's step time, while the goldfish board uses
            // its start time.
            long date = question.GetConfig().GetStepTime(question);
            // Polled because the entry may not be there yet; the null-conditional covers a board
            // that does not exist.
            Assert.True(NetFixture.Pump(() => Board(question, date)?.QueryLong(uid) == question.MaxScore));
            Assert.Null(Error(client.Call(15017, new DData("id", 209, "task", 1))));
            // The second score task's pay brings the gold from 100 to 200.
            Assert.Equal(200, role.Profile.Gold);
        }

        [Fact]
        public void RallyPuzzlePaysACellForItsItemsAndTheDrawTaskFinishesAfterItsDraws()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = ThemeTests.Login(client, out _);

            role.GiveBonus(ItemType.Item, 2003, 100, "test");
            // All 100 of item 2003 go to one cell: the cell number in the reply is marked paid and
            // the count drops to 0.
            DData reply = client.Call(15096, new DData("id", 210));
            Assert.True(Error(reply) == null, reply.ToJson());
            Assert.True(role.GetTheme(210).IsBonused(reply.QueryInt("no")));
            Assert.Equal(0, role.GetItemNum(2003));
            Assert.Equal(100, role.Profile.Gold);

            role.GiveBonus(ItemType.Item, 2002, 10, "test");
            // Of the 10 items of 2002, nine draws leave the draw task unfinished, and the tenth
            // finishes it.
            Assert.Null(Error(client.Call(15003, new DData("id", 102, "num", 9))));
            Assert.Equal("Activity_NotFinish", Error(client.Call(15017, new DData("id", 102, "task", 1))));
            Assert.Null(Error(client.Call(15003, new DData("id", 102, "num", 1))));
            Assert.Null(Error(client.Call(15017, new DData("id", 102, "task", 1))));
        }
    }
}
