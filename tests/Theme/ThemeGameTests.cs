/*
 * Drives the theme mini-games, the rank thumb and the Halloween draw by sending message ids with
 * DData arguments through a GameClient to a fresh ThemeScene. Each test then checks the reply's
 * error string or reads the logged-in role's theme state directly. Each test makes its own scene
 * and client and disposes them with `using`, so no role or theme state carries from one test to
 * the next. The last three tests skip the dispatch: they call ThemeComponentSystem's Goldfish
 * check, the RallyRush module and a ValentineQuestion theme directly to pin the arithmetic behind
 * the replies.
 */
using System;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The theme mini-games, the rank thumb and a second draw through the start's dispatch (the made-up
    /// rows 201–212 of Data/Theme), then the rules they rest on.
    /// </summary>
    [Collection("Scene")]
    public class ThemeGameTests
    {
        /// <summary>
        /// Discards the second result of ThemeTests.Login, so these tests only get the role.
        /// </summary>
        private static Role Login(GameClient client) => ThemeTests.Login(client, out _);

        /// <summary>
        /// The tests read a null result as success and compare any other value with an expected
        /// error key.
        /// </summary>
        private static string Error(DData reply) => ThemeTests.Error(reply);

        [Fact]
        public void MiniGamesStartFromTheDispatchAndTheirRetriesAreRefusedWithoutDiamonds()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client);

            // (theme row, start, buy): Goldfish, YummyFlappy, YummySynthesis, BubbleDragon, JumpMap,
            // DodgeBall, PaperKite, MidAutumnStack, ValentineQuestion.
            (int Id, ushort Start, ushort Buy)[] games =
            {
                (201, 15051, 15052), (202, 15137, 15139), (203, 15141, 15144), (204, 15146, 15148), (205, 15151, 15153),
                (206, 15069, 15071), (207, 15081, 15083), (208, 15089, 15091), (209, 15121, 15124),
            };
            // Each start must succeed. The paid retry with num 1 must then fail on diamonds,
            // because the freshly logged-in role is expected to have none.
            foreach ((int id, ushort start, ushort buy) in games)
            {
                DData reply = client.Call(start, new DData("id", id));
                Assert.True(Error(reply) == null, id + ": " + reply.ToJson());
                Assert.Equal("NotEnough_Diamond", Error(client.Call(buy, new DData("id", id, "num", 1, "times", 1))));
            }
            // The single start of row 201 in the loop counts as exactly one join.
            Assert.Equal(1, role.GetTheme<Goldfish>(201).JoinTimes);

            // RallyPuzzle costs its item; RallyRush hands out the round seeds and refuses a bet
            // outside rounds 1–30.
            Assert.Equal("NotEnough_Item", Error(client.Call(15096, new DData("id", 210))));
            // RallyRush hands out one seed per round, 30 in all.
            Assert.Equal(30, client.Call(15100, new DData("id", 211)).QueryIntArray("list").Length);
            // Round 0 lies below the 1–30 range, so the bet is refused as a timeout.
            Assert.Equal("Rally_Rush_Timeout", Error(client.Call(15099, new DData("id", 211, "round", 0, "no", 1))));
        }

        [Fact]
        public void GoldfishFinishKeepsTheBestScoreAndTakesTheSeedOnce()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client);
            // The seed from the start must be sent back with the finish; it ties the finish to
            // this run.
            long seed = client.Call(15051, new DData("id", 201)).QueryLong("seed");
            // The score of 40 matches nums {2,1,0}: 2 small fish × 10 plus 1 middle fish × 20. The
            // time of 60 is a full round with no big fish.
            DData finish = new DData("id", 201, "seed", seed, "score", 40, "time", 60, "nums", new[] { 2, 1, 0 });
            DData reply = client.Call(15054, finish);
            Assert.Null(Error(reply));
            Assert.True(reply.QueryBoolean("isNew"));
            Assert.Equal(40, role.GetTheme<Goldfish>(201).MaxScore);
            // Sending the identical finish again fails because its seed was already taken by the
            // first finish.
            Assert.Equal("Data_Error", Error(client.Call(15054, finish)));
        }

        [Fact]
        public void ValentineQuestionScoresARightAnswerAndSettlesOnce()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client);
            Assert.Null(Error(client.Call(15121, new DData("id", 209))));
            ValentineQuestion theme = role.GetTheme<ValentineQuestion>(209);
            // Looks up the pool's right answer for the current question. The loop then scans
            // option positions from 1 until the shown option equals that answer, so it relies on
            // the answer being among the options.
            int answer = ThemeQuestionPoolConfigCategory.Instance.GetConfig(209, theme.GetQuestionValue(theme.QuestionIndex)).Answer;
            int pick = 1;
            while (theme.GetRandomList(pick) != answer)
                pick++;

            DData reply = client.Call(15122, new DData("id", 209, "p1", pick));
            Assert.True(reply.QueryBoolean("p1"), reply.ToJson());
            Assert.Equal(pick, reply.QueryInt("p2"));
            // The test accepts a score of either 14 or 15 for one right answer.
            Assert.InRange(theme.Score, 14, 15);

            // The first settle finishes the round and copies the score into MaxScore. A second
            // settle of the same round returns an error.
            Assert.True(client.Call(15123, new DData("id", 209)).QueryBoolean("finish"));
            Assert.InRange(theme.MaxScore, 14, 15);
            Assert.NotNull(Error(client.Call(15123, new DData("id", 209))));
        }

        [Fact]
        public void RankThumbGivesItsRewardOncePerDay()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client);
            Assert.Null(Error(client.Call(15026, new DData("id", 105))));
            // The thumb on row 105 pays 30 diamonds to a role that had none before.
            Assert.Equal(30, role.Profile.Diamond);
            Assert.Equal("Rank_Worshiped_Players", Error(client.Call(15026, new DData("id", 105))));
            // Row 104 is treated as an ended activity.
            Assert.Equal("Activity_Over", Error(client.Call(15026, new DData("id", 104))));
        }

        [Fact]
        public void HalloweenDrawSharesDoDrawAndIsRefusedWithoutItsTicket()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client);
            // Without any item 2002 (the ticket), a draw of 2 is refused before anything is spent.
            Assert.Equal("NotEnough_Item", Error(client.Call(15056, new DData("id", 212, "num", 2))));

            role.GiveBonus(ItemType.Item, 2002, 2, "test");
            DData reply = client.Call(15056, new DData("id", 212, "num", 2));
            Assert.Null(Error(reply));
            // Two tickets spent, two draws of the one row (5 diamonds each), 15 gold extra a draw.
            Assert.Equal(0, role.GetItemNum(2002));
            Assert.Equal(10, role.Profile.Diamond);
            Assert.Equal(30, role.Profile.Gold);
            // ProgValue counts the draws made, here 2.
            Assert.Equal(2, role.GetTheme(212).ProgValue);
        }

        [Fact]
        public void GoldfishFinishMustMatchTheCaughtFishAndTheTime()
        {
            int[] nums = { 2, 1, 0 };
            // 2 × 10 + 1 × 20 + 0 × 15 = 40, and 60 s = 60 + 3 × 0, so the finish passes.
            Assert.Null(ThemeComponentSystem.CheckGoldfishFinish(40, 60f, nums));
            // The score is 10 a small fish, 20 a middle one, 15 a big one.
            Assert.Equal("Data_Error", ThemeComponentSystem.CheckGoldfishFinish(41, 60f, nums));
            // A full round lasts 60 s plus 3 s a big fish; an abandoned one may end sooner, not later.
            Assert.Null(ThemeComponentSystem.CheckGoldfishFinish(45, 63f, new[] { 3, 0, 1 }));
            // 3 small fish and 1 big fish give 3 × 10 + 1 × 15 = 45 and need 63 s. The 60 s here
            // falls 3 s short, so the finish is refused.
            Assert.Equal("Data_Error", ThemeComponentSystem.CheckGoldfishFinish(45, 60f, new[] { 3, 0, 1 }));
            // The trailing true marks an abandoned round, so 10 s under the 60 s limit still
            // passes.
            Assert.Null(ThemeComponentSystem.CheckGoldfishFinish(40, 10f, nums, true));
            // 61 s overruns the 60 s that an abandoned round with no big fish may last.
            Assert.Equal("Data_Error", ThemeComponentSystem.CheckGoldfishFinish(40, 61f, nums, true));
            // Three counts, none negative, at most ten big fish.
            Assert.Equal("Data_Error", ThemeComponentSystem.CheckGoldfishFinish(40, 60f, new[] { 2, 1 }));
            // The -1 count is refused even though the score of 0 would otherwise match.
            Assert.Equal("Data_Error", ThemeComponentSystem.CheckGoldfishFinish(0, 60f, new[] { 1, -1, 0 }));
            // Score 165 = 11 × 15 and time 93 = 60 + 11 × 3 are both consistent. Only the cap of
            // ten big fish rejects this finish.
            Assert.Equal("Data_Error", ThemeComponentSystem.CheckGoldfishFinish(165, 93f, new[] { 0, 0, 11 }));
        }

        [Fact]
        public void RallyRushModuleKeepsEachRoundsBetAndCountsOnlyItsOwnRun()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client);
            RallyRush theme = role.GetTheme<RallyRush>(211);
            RallyRushModule module = ThemeComponent.Instance.GetModule<RallyRushModule>("RallyRush");
            RallyRushData data = module.GetWorking(211);

            // The first bet is made with ProgValue2 at 7 and the second at 9. betting[0] keeps 7,
            // which shows the second bet does not overwrite it.
            theme.ProgValue2 = 7;
            module.SetBetting(role, theme, 3, 5);
            theme.ProgValue2 = 9;
            module.SetBetting(role, theme, 4, 2);
            int[] betting = data.GetIntArray(role.Guid);
            Assert.Equal(7, betting[0]);
            // The bets are read back the way the module stores them: round 3 holds racer 5, round
            // 4 holds racer 2.
            FragmentArray32 bets = new FragmentArray32(betting, 2, 4);
            Assert.Equal(5, bets.Get(3));
            Assert.Equal(2, bets.Get(4));

            // Round seeds are 1-based; past round 30 there is none.
            Assert.Equal(data.Seeds[0], module.GetMatchSeed(211, 1));
            Assert.Equal(0, module.GetMatchSeed(211, 31));

            // A balance stamped one second before the theme's start is ignored.
            module.Balance(role, 211, theme.StartTime - 1, 50);
            Assert.Equal(0, theme.JoinTimes);
            module.Balance(role, 211, theme.StartTime, 50);
            Assert.Equal(1, theme.JoinTimes);
            // ProgValue2 goes from 9 to 59, adding the 50 passed to Balance.
            Assert.Equal(59, theme.ProgValue2);
        }

        [Fact]
        public void ValentineQuestionGoesOnWithLessTimeAsItAdvancesAndStopsBelow130AtTheTenth()
        {
            // Builds a bare theme with no scene, so the deadline and the question state start at
            // their defaults.
            ValentineQuestion theme = ThemeStorageTests.Create<ValentineQuestion>(new Role(6), "209");
            Assert.False(theme.TryContinue(12, 12));

            // The round's first deadline, as GenerateAll sets it.
            theme.OverTime = DateMgr.Game.Now + 10;
            Assert.True(theme.TryContinue(3, 12));
            // Continuing at question 3 resets the deadline to about 10 s ahead; the range allows
            // for one tick passing.
            Assert.InRange(theme.OverTime - DateMgr.Game.Now, 10, 11);
            for (int i = 1; i <= 4; i++)
                Assert.InRange(theme.GetRandomList(i), 1, 4);

            // All ten questions are marked finished so that the tenth-question score check
            // applies.
            for (int i = 1; i <= 10; i++)
                theme.SetQuestionFinish(i);
            theme.Score = 129;
            // At question 10 a score of 129 stops the round, while 130 lets it go on.
            Assert.False(theme.TryContinue(10, 12));
            theme.Score = 130;
            Assert.True(theme.TryContinue(10, 12));
            // Past the tenth question each deadline is shorter: about 8 s after question 10 and
            // about 5 s after question 11.
            Assert.InRange(theme.OverTime - DateMgr.Game.Now, 8, 9);
            Assert.True(theme.TryContinue(11, 12));
            Assert.InRange(theme.OverTime - DateMgr.Game.Now, 5, 6);
            // An answer after the deadline ends the round.
            theme.OverTime = DateMgr.Game.Now - 1;
            // The same call that passed above fails once OverTime is in the past.
            Assert.False(theme.TryContinue(11, 12));
        }
    }
}
