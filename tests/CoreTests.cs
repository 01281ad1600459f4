/*
 * Unit checks of core helpers that need no server: ETTask completion and fault flow,
 * TimerComponent ordering, DateMgr day and week arithmetic in the game's zone, AppType alias
 * values and mask matching, reflection deep copy and byte-width string cutting.
 */
using System;
using System.Collections.Generic;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// The returned task completes only after source has been given a result.
        /// </summary>
        private static async ETTask<int> AddLater(ETTask<int> source, int n)
        {
            int value = await source;
            return value + n;
        }

        /// <summary>
        /// The exception comes after the await, so it goes into the returned task instead of to the
        /// caller.
        /// </summary>
        private static async ETTask Fail(ETTask source)
        {
            await source;
            throw new InvalidOperationException("boom");
        }

        [Fact]
        public void ETTaskRunsContinuationsWhenSetAndCarriesFaults()
        {
            ETTask<int> source = ETTask<int>.Create();
            ETTask<int> sum = AddLater(source, 2);
            // The await has suspended AddLater because source is still unset.
            Assert.False(sum.IsCompleted);
            source.SetResult(40);
            // SetResult ran the continuation at once, so 40 + 2 can be read without pumping.
            Assert.Equal(42, sum.GetResult());

            ETTask gate = ETTask.Create();
            ETTask failing = Fail(gate);
            gate.SetResult();
            // Setting the gate runs Fail on to its throw, and the task is faulted.
            Assert.True(failing.IsFaulted);
            Assert.Throws<InvalidOperationException>(() => failing.GetResult());
            // A task already set cannot be set again.
            Assert.Throws<InvalidOperationException>(() => gate.SetResult());
        }

        [Fact]
        public void TimerCompletesWaitsInTimeOrder()
        {
            TimerComponent timer = new TimerComponent();
            List<int> order = new List<int>();
            timer.WaitAsync(0).UnsafeOnCompleted(() => order.Add(0));
            ETTask<bool> later = timer.WaitAsync(100000);
            // A single Update completes the zero wait but not the long one.
            timer.Update();
            Assert.Equal(new[] { 0 }, order);
            Assert.False(later.IsCompleted);
        }

        [Fact]
        public void DateMgrCountsDaysAndWeeksInGameZone()
        {
            // 1745164800 is Monday 2025-04-21 0:00 in the game's zone (ETHotfix.Config.cs).
            DateMgr date = DateMgr.Game;
            const long monday = 1745164800;
            Assert.Equal(0, date.GetDayOfWeek(monday));
            // One second before Monday 0:00 is day 6.
            Assert.Equal(6, date.GetDayOfWeek(monday - 1));
            // The week number drops by one across the Monday boundary.
            Assert.Equal(date.GetLocalWeek(monday) - 1, date.GetLocalWeek(monday - 1));
            // Three days and 5 s into the week still map to its Monday start.
            Assert.Equal(monday, date.GetWeekStartTime(monday + 3 * DateMgr.SECONDS_OF_DAY + 5));
            Assert.Equal(monday, date.GetDayStartTime(monday + 86399));
            Assert.True(date.IsSameDay(monday, monday + 86399));
            // 86399 is the day's last second, and 86400 starts the next day.
            Assert.False(date.IsSameDay(monday, monday + 86400));
            Assert.Equal(monday, date.GetTime("20250421000000", "yyyyMMddHHmmss"));
        }

        [Fact]
        public void AppTypeAliasesNameOneRoleAndMasksMatchAnyShared()
        {
            Assert.Equal(AppType.Manager, AppType.GMTool);
            Assert.Equal(AppType.Cross, AppType.GameZone);
            AppType process = AppType.Game | AppType.GameZone;
            // Is matches any shared bit; Cross has the same value as GameZone, so it matches.
            Assert.True(process.Is(AppType.Cross));
            Assert.False(process.Is(AppType.Login));
            Assert.True(AppType.Server.Is(AppType.Watcher));
            Assert.False(AppType.Server.Is(AppType.Client));
        }

        private class Copied
        {
            /// <summary>
            /// The test overwrites both default values, so a copy that kept the defaults would
            /// fail.
            /// </summary>
            public int[] Ids = { 1, 2 };
            public List<string> Names = new List<string> { "a", "b" };
        }

        [Fact]
        public void DeepCopyByReflectCopiesArrayAndListFieldsItemByItem()
        {
            Copied source = new Copied { Ids = new[] { 3, 4, 5 }, Names = new List<string> { "c" } };
            Copied copy = ETHotfix.CommonUtil.DeepCopyByReflect(source);
            Assert.Equal(new[] { 3, 4, 5 }, copy.Ids);
            // The copy holds a new array with equal items.
            Assert.NotSame(source.Ids, copy.Ids);
            Assert.Equal(new[] { "c" }, copy.Names);
            Assert.NotSame(source.Names, copy.Names);
        }

        [Fact]
        public void CutStringCountsAChineseCharacterAsTwoBytes()
        {
            // a and b count as 1 byte each and 中 as 2, making 4. Adding 文 would make 6, which is
            // over 5, so the cut happens before it.
            Assert.Equal("ab中", ETHotfix.CommonUtil.CutString("ab中文", 5));
        }
    }
}
