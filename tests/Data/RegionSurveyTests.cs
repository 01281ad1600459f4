/*
 * Checks the region survey data types without a server: the per-day refresh ledger and its prices,
 * the reward snapshot with its bonus cap and rounding mode, and a task's steps from ready through
 * running and completed to claimed. Each operation returns a result object, or null when it
 * refuses, and ToData and FromData carry the data through JSON, FromData refusing data whose parts
 * disagree. The second test lists the refusals one by one.
 */
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    public class RegionSurveyTests
    {
        /// <summary>
        /// Four distinct ids; repeating one makes Start refuse.
        /// </summary>
        private static readonly long[] s_Heroes = { 11, 12, 13, 14 };

        /// <summary>
        /// Two rewards of 150 and 7, four hero bonuses of 500 and a shape bonus of 500 by default,
        /// capped at 30000; the amounts below treat 10000 as one whole, so 2500 in bonuses scales
        /// by 1.25.
        /// </summary>
        private static RegionSurveyRewardSnapshot Reward(RegionSurveyRoundMode mode, int shapeBonus = 500) =>
            RegionSurveyRewardSnapshot.Calculate(new[] { 1001, 1002 }, new long[] { 150, 7 }, new[] { 500, 500, 500, 500 }, shapeBonus, 0, 0, 30000, mode);

        [Fact]
        public void RefreshIsPricedRewardIsRoundedAndTaskRunsToClaimed()
        {
            RegionSurveyRefreshData refresh = RegionSurveyRefreshData.Create(100);
            int[] prices = { 10, 20, 50 };
            int[] paid = new int[6];
            for (int i = 0; i < paid.Length; ++i)
            {
                // The price of each refresh is read before Use records it: the first two are free,
                // then the list is followed and its last price repeats.
                paid[i] = refresh.GetPrice(2, prices);
                refresh = refresh.Use(2, prices);
            }
            Assert.Equal(new[] { 0, 0, 10, 20, 50, 50 }, paid);
            // A later day starts a fresh ledger with free refreshes again, while an earlier day
            // leaves the ledger as it is.
            Assert.Equal(0, refresh.ForDay(101).GetPrice(2, prices));
            Assert.Same(refresh, refresh.ForDay(99));

            // 150 × 1.25 = 187.5 and 7 × 1.25 = 8.75: the callers' Nearest rounds halves away from 0.
            Assert.Equal(new long[] { 187, 8 }, Reward(RegionSurveyRoundMode.Floor).FinalAmounts);
            Assert.Equal(new long[] { 188, 9 }, Reward(RegionSurveyRoundMode.Ceiling).FinalAmounts);
            Assert.Equal(new long[] { 188, 9 }, Reward(RegionSurveyRoundMode.Nearest).FinalAmounts);

            RegionSurveyTaskData task = RegionSurveyTaskData.CreateReady(3, 77, 5, 6, 2, 100);
            Assert.Equal(RegionSurveyTaskState.Pending, task.StoredState);
            // Completion falls 3600 after the 1000 passed to Start: running at 4599, completed at
            // 4600.
            RegionSurveyTaskData running = task.Start(77, 1000, s_Heroes, 9, Reward(RegionSurveyRoundMode.Nearest), new[] { 1, 2, 3, 4 }, new[] { 5, 5, 5, 5 }, 3);
            Assert.True(running.HoldsAssignments);
            Assert.Equal(RegionSurveyTaskState.Running, running.GetState(4599));
            Assert.Equal(RegionSurveyTaskState.Completed, running.GetState(4600));
            // Claiming takes the same 77 as Start and a completed task, and releases the heroes.
            RegionSurveyTaskData claimed = running.MarkClaimed(77, 4600);
            Assert.Equal(RegionSurveyTaskState.ClaimedToday, claimed.StoredState);
            Assert.False(claimed.HoldsAssignments);

            // A JSON round trip keeps the claimed state, the heroes, the shape star 3 passed last
            // to Start, and the reward.
            RegionSurveyTaskData loaded = RegionSurveyTaskData.FromData(DData.RestoreJson(claimed.ToData().ToJson()));
            Assert.Equal(RegionSurveyTaskState.ClaimedToday, loaded.StoredState);
            Assert.Equal(s_Heroes, loaded.HeroIids);
            Assert.Equal(3, loaded.ShapeStar);
            Assert.Equal(new long[] { 188, 9 }, loaded.Reward.FinalAmounts);
        }

        [Fact]
        public void InvalidLedgersRewardsAndStepsAreRefused()
        {
            // Day 0 is refused.
            Assert.Null(RegionSurveyRefreshData.Create(0));
            // A price list holding 0 makes GetPrice answer -1.
            Assert.Equal(-1, RegionSurveyRefreshData.Create(1).GetPrice(1, new[] { 10, 0 }));
            // Stored data with no free refreshes is refused.
            Assert.Null(RegionSurveyRefreshData.FromData(new DData("day", 1, "free", 0)));

            // A rounding mode of None gives no snapshot.
            Assert.Null(Reward(RegionSurveyRoundMode.None));
            // Repeated reward ids are refused.
            Assert.Null(RegionSurveyRewardSnapshot.Calculate(new[] { 1, 1 }, new long[] { 5, 5 }, new[] { 0, 0, 0, 0 }, 0, 0, 0, 100, RegionSurveyRoundMode.Floor));
            // Three hero bonuses instead of four are refused.
            Assert.Null(RegionSurveyRewardSnapshot.Calculate(new[] { 1 }, new long[] { 5 }, new[] { 0, 0, 0 }, 0, 0, 0, 100, RegionSurveyRoundMode.Floor));
            // The bonus is capped: 4 × 20000 stops at 30000, so 100 becomes 400.
            RegionSurveyRewardSnapshot capped = RegionSurveyRewardSnapshot.Calculate(new[] { 1 }, new long[] { 100 }, new[] { 20000, 20000, 20000, 20000 }, 0, 0, 0, 30000, RegionSurveyRoundMode.Floor);
            Assert.Equal(30000, capped.AppliedBonus);
            Assert.Equal(new long[] { 400 }, capped.FinalAmounts);
            DData tampered = capped.ToData();
            tampered.Set("final", new long[] { 401 });
            // FromData refuses a snapshot whose final amounts disagree with the rest: 401 where
            // the data gives 400.
            Assert.Null(RegionSurveyRewardSnapshot.FromData(tampered));

            RegionSurveyTaskData task = RegionSurveyTaskData.CreateReady(3, 77, 5, 6, 2, 100);
            // Changing the fifth argument from 2 to 6 makes CreateReady refuse.
            Assert.Null(RegionSurveyTaskData.CreateReady(3, 77, 5, 6, 6, 100));
            // Start refuses 78 in place of 77, a repeated hero and, with no shape data, a snapshot
            // carrying a shape bonus of 500; with bonus 0 it succeeds below.
            Assert.Null(task.Start(78, 1000, s_Heroes, 0, Reward(RegionSurveyRoundMode.Floor, 0)));
            Assert.Null(task.Start(77, 1000, new long[] { 11, 11, 13, 14 }, 0, Reward(RegionSurveyRoundMode.Floor, 0)));
            Assert.Null(task.Start(77, 1000, s_Heroes, 0, Reward(RegionSurveyRoundMode.Floor)));
            // A task that was never started cannot be claimed.
            Assert.Null(task.MarkClaimed(77, 5000));
            RegionSurveyTaskData running = task.Start(77, 1000, s_Heroes, 0, Reward(RegionSurveyRoundMode.Floor, 0));
            Assert.Null(running.Start(77, 1000, s_Heroes, 0, Reward(RegionSurveyRoundMode.Floor, 0)));
            Assert.Null(running.MarkClaimed(77, 4599));
            // A task starts once and is claimed once, and not before 4600.
            Assert.Null(running.MarkClaimed(77, 4600).MarkClaimed(77, 4600));
            // On day 101 the unstarted task needs replacing, but the running one does not.
            Assert.False(running.NeedsDailyReplacement(101));
            Assert.True(task.NeedsDailyReplacement(101));

            DData stored = running.ToData();
            stored.Set("finish", 4601L);
            // A finish time changed to 4601 no longer agrees with the rest, so FromData refuses
            // it.
            Assert.Null(RegionSurveyTaskData.FromData(stored));
        }
    }
}
