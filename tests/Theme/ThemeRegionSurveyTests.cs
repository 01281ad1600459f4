/*
 * Drives the region survey theme through one game server and one logged-in client, calling its
 * sync, refresh, start, claim and claim-all commands and then checking the role's theme record and
 * profile. The helpers build request payloads that carry the theme id, region and instance, add
 * fresh heroes for a start, and move stored timestamps in the task entries back. Moving those
 * timestamps makes a task finished or a day passed without waiting. Tests also edit the role
 * returned by Login directly between calls, and the next command sees those edits.
 */
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The region survey (theme 560 of Data/Theme, six regions of one task pool)
    /// from its client commands 15157–15161.
    /// </summary>
    [Collection("Scene")]
    public class ThemeRegionSurveyTests
    {
        private const int Survey = 560;

        /// <summary>
        /// Four new heroes of the classes (two of job 4, which the shipped clue asks for).
        /// </summary>
        private static long[] Heroes(Role role, params int[] unitIds)
        {
            return unitIds.Select(unitId =>
            {
                role.AddUnit(unitId, 1, "test");
                return role.GetUnitList(unitId).Max();
            }).ToArray();
        }

        /// <summary>
        /// Moves the stored key of every task that has one back by seconds, as time passing would.
        /// </summary>
        private static void Back(ThemeRegionSurvey survey, long seconds, string key)
        {
            // The entries are edited in place and then assigned back through the setter, so the
            // shifted values are stored whether or not the getter handed out a copy.
            DData entries = survey.SurveyTaskEntries;
            foreach (KeyValuePair<string, object> entry in entries)
                if (((DData)entry.Value).QueryLong(key) > 0)
                    ((DData)entry.Value).AddLong(key, -seconds);
            survey.SurveyTaskEntries = entries;
        }

        /// <summary>
        /// Shifting both start and finish back by one full task duration puts the end of any
        /// started task in the past, so a claim now sees it as over; unstarted tasks are untouched.
        /// </summary>
        private static void Finish(ThemeRegionSurvey survey)
        {
            Back(survey, RegionSurveyTaskData.DurationSeconds, "start");
            Back(survey, RegionSurveyTaskData.DurationSeconds, "finish");
        }

        /// <summary>
        /// The extra arguments are appended after the fixed pairs in the order given, so callers
        /// pass them as alternating key and value.
        /// </summary>
        private static DData Task(int region, long instance, params object[] more)
        {
            return new DData(new object[] { "id", Survey, "region", region, "instance", instance }.Concat(more).ToArray());
        }

        /// <summary>
        /// Starts the region's first task of the day with four new heroes of the classes.
        /// </summary>
        private static string Start(GameClient client, Role role, int region, params int[] unitIds)
        {
            // The region number doubles as the instance id, which matches the first dealing, where
            // instance n goes to region n; after a refresh or a new day this helper would name a
            // stale instance.
            return Error(client.Call(15159, Task(region, region, "heroes", Heroes(role, unitIds))));
        }

        [Fact]
        public void SyncDealsSixTasksAndARefreshIsFreeThriceThenCostsDiamonds()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Error(client.Call(15157, new DData("id", Survey))));
            // A second sync on the same day keeps the tasks already dealt instead of dealing new
            // ones, so the instances are still 1 to 6.
            Assert.Null(Error(client.Call(15157, new DData("id", Survey))));
            ThemeRegionSurvey survey = role.GetTheme<ThemeRegionSurvey>(Survey);
            Assert.Equal(new long[] { 1, 2, 3, 4, 5, 6 }, survey.GetSurveyTasks().Select(task => task.InstanceId));

            // Each free refresh replaces region 1's task with the next instance number, 7, 8 and
            // then 9, so every call reads the current instance first.
            for (int i = 0; i < 3; i++)
                Assert.Null(Error(client.Call(15158, Task(1, survey.GetSurveyTask(1).InstanceId))));
            Assert.Equal(9, survey.GetSurveyTask(1).InstanceId);
            // The fourth refresh is no longer free, and with no diamonds it fails on the price.
            Assert.Equal("NotEnough_Diamond", Error(client.Call(15158, Task(1, 9))));
            role.Profile.Diamond = 25;
            // A quoted price that differs from the server's price is refused even though the role
            // could pay it; the matching quote of 20 is taken from 25, which leaves 5.
            Assert.Equal("Data_Error", Error(client.Call(15158, Task(1, 9, "price", 30))));
            Assert.Null(Error(client.Call(15158, Task(1, 9, "price", 20))));
            Assert.Equal(5, role.Profile.Diamond);
            // The paid refresh moved region 1 on to instance 10, so instance 9 is now stale and
            // the request is refused as bad data, not as a lack of diamonds.
            Assert.Equal("Data_Error", Error(client.Call(15158, Task(1, 9))));

            survey.SurveyClosed = true;
            Assert.Equal("Activity_Over", Error(client.Call(15157, new DData("id", Survey))));
        }

        [Fact]
        public void StartSendsFourHeroesAndTheClaimPaysOnceTheHourIsOver()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            long[] heroes = Heroes(role, 12001, 12002, 12003, 13001);
            // Three heroes are too few; a start needs all four.
            Assert.Equal("Data_Error", Error(client.Call(15159, Task(1, 1, "heroes", heroes.Take(3).ToArray()))));
            Assert.Null(Error(client.Call(15159, Task(1, 1, "heroes", heroes))));
            // Heroes still out on region 1 cannot be sent to region 2, and a running task can be
            // neither refreshed nor claimed early.
            Assert.Equal("Data_Error", Error(client.Call(15159, Task(2, 2, "heroes", heroes))));
            Assert.Equal("Data_Error", Error(client.Call(15158, Task(1, 1))));
            Assert.Equal("Data_Error", Error(client.Call(15160, Task(1, 1))));

            // 100 gold, with 4 × 5 % for the heroes, 20 % for the clue and 10 % privilege.
            Finish(role.GetTheme<ThemeRegionSurvey>(Survey));
            Assert.Null(Error(client.Call(15160, Task(1, 1))));
            Assert.Equal(150, role.Profile.Gold);
            // A claimed task cannot be paid again, and its heroes are free once more, so region 2
            // now accepts the same four.
            Assert.Equal("Data_Error", Error(client.Call(15160, Task(1, 1))));
            Assert.Null(Error(client.Call(15159, Task(2, 2, "heroes", heroes))));
        }

        [Fact]
        public void ClaimAllPaysEveryListedTaskThatIsOver()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Start(client, role, 3, 12001, 12002, 12003, 13001));
            Assert.Null(Start(client, role, 4, 12001, 12002, 12003, 13002));
            // Instance 5 is listed but was never started; before the finish the whole call is
            // refused.
            DData all = new DData("id", Survey, "instances", new long[] { 3, 4, 5 });
            Assert.Equal("Data_Error", Error(client.Call(15161, all.Clone())));

            Finish(role.GetTheme<ThemeRegionSurvey>(Survey));
            Assert.Null(Error(client.Call(15161, all.Clone())));
            // Both started tasks are paid, 300 gold in all, while the unstarted instance 5 adds
            // nothing and does not make the call fail; a repeat finds nothing left to pay.
            Assert.Equal(300, role.Profile.Gold);
            Assert.Equal("Data_Error", Error(client.Call(15161, all)));
        }

        /// <summary>
        /// The day's tasks are dealt again when the day changes: every region but the one whose
        /// heroes are still out gets a new task, and the free refreshes come back.
        /// </summary>
        [Fact]
        public void ANewDayDealsNewTasksButKeepsTheRunningOneAndFreesTheRefreshes()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Start(client, role, 1, 12001, 12002, 12003, 13001));
            // This free refresh takes instance 7 for region 2, so the next dealing goes on from 8.
            Assert.Null(Error(client.Call(15158, Task(2, 2))));
            ThemeRegionSurvey survey = role.GetTheme<ThemeRegionSurvey>(Survey);
            Back(survey, DateMgr.SECONDS_OF_DAY, "day");
            // The refresh record's day is moved back as well, and that is what lets the new day
            // reset the count of free refreshes.
            DData refresh = survey.SurveyRefresh;
            refresh.AddLong("day", -DateMgr.SECONDS_OF_DAY);
            survey.SurveyRefresh = refresh;

            Assert.Null(Error(client.Call(15157, new DData("id", Survey))));
            RegionSurveyTaskData[] tasks = survey.GetSurveyTasks();
            Assert.Equal(RegionSurveyTaskState.Running, tasks[0].StoredState);
            Assert.Equal(new long[] { 1, 8, 9, 10, 11, 12 }, tasks.Select(task => task.InstanceId));
            Assert.All(tasks.Skip(1), task => Assert.Equal(ThemeExtension.GetRegionSurveyDay(), task.GenerationDay));
            Assert.Equal(0, RegionSurveyRefreshData.FromData(survey.SurveyRefresh).FreeUsed);
        }

        /// <summary>
        /// At the close, a task whose heroes are still out is paid by mail as if finished, once.
        /// </summary>
        [Fact]
        public void TheCloseMailsTheRunningTaskOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Start(client, role, 1, 12001, 12002, 12003, 13001));
            ThemeRegionSurvey survey = role.GetTheme<ThemeRegionSurvey>(Survey);
            ThemeComponent.Instance.GetHandler(Survey).Stop(role, survey);
            survey.OnStop();
            DData mails = null;
            Assert.True(NetFixture.Pump(() => (mails = NetFixture.Wait(Redis.USER.LoadDDataAsync(MailComponentSystem.GetKey(role.Guid)))) != null));
            DData attach = mails.Values.Cast<DData>().Single().QueryDataList("attach").Single();
            Assert.Equal(150, attach.QueryInt("num"));
            Assert.True(survey.SurveyClosed);
        }
    }
}
