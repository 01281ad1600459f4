using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The manager's side of the state reports (1001), recorded for the tests.
    /// </summary>
    public class ReportStateProbe : AInnerMessage
    {
        public static readonly List<DData> Reports = new List<DData>();

        public override ushort MsgID => 1001;

        protected override ETTask Process(DData args)
        {
            Reports.Add(args);
            return ETTask.CompletedTask;
        }
    }

    /// <summary>
    /// A GM command of the tests' own: the zone answers what it got, an area the service it ran
    /// for, the dists record it.
    /// </summary>
    public class roles_test_oper : IGMCommand
    {
        public static readonly List<DData> Dists = new List<DData>();

        public override ETTask<DData> ProcessZone(DData args)
        {
            return ETTask<DData>.FromResult(new DData("zone", args));
        }

        public override ETTask<DData> ProcessArea(PlayServiceConfig service, DData args)
        {
            return ETTask<DData>.FromResult(new DData("area", service.Id));
        }

        public override ETTask<DData> ProcessDist(DData args)
        {
            Dists.Add(args);
            return ResponseUtil.SuccessTask();
        }
    }

    /// <summary>
    /// Time tasks of the tests' own: one of the role under test (its events recorded), one of
    /// another role.
    /// </summary>
    [TimeTask(AppType.Battle)]
    public class roles_test_task : ATimeTask
    {
        public static readonly List<string> Events = new List<string>();

        public override string Name => "roles_test_task";

        protected override void Setup()
        {
            m_Scheduler.SetTime(DateMgr.Game.Now + 1).SetStep(1, TimeUnitType.Second);
        }

        protected override void OnStart(TimeScheduler scheduler) => Events.Add("start");

        protected override void OnStep(TimeScheduler scheduler) => Events.Add("step " + scheduler.Step);
    }

    [TimeTask(AppType.Login)]
    public class roles_login_task : ATimeTask
    {
        public override string Name => "roles_login_task";

        protected override void Setup()
        {
        }
    }

    [Event("Hourly")]
    public class roles_test_hourly : AEvent<long, int>
    {
        public static readonly List<(long, int)> Runs = new List<(long, int)>();

        public override void Run(long now, int hour) => Runs.Add((now, hour));
    }

    [Collection("Scene")]
    public class RolesTests
    {
        [Fact]
        public void VersionGateAcceptsTheCurrentClientAndRefusesAnOldOne()
        {
            using RolesScene scene = new RolesScene("Login");
            VersionComponent version = SingleComponent<VersionComponent>.Instance;
            Assert.True(version.CheckLogin("1.0.0", 1));
            Assert.True(version.CheckLogin("1.0.10", 2));
            Assert.False(version.CheckLogin("0.9.9", 1));
            Assert.False(version.CheckLogin("", 1));
        }

        [Fact]
        public void AppStartRunsTheRoleTimeTasksAtTheirTimeAndTheHourlyEvent()
        {
            using RolesScene scene = new RolesScene("Battle", false);
            using RolesScene.TestHandlers handlers = new RolesScene.TestHandlers();
            roles_test_task.Events.Clear();
            scene.Start();
            Assert.True(NetFixture.Pump(() => SingleComponent<TimeTaskComponent>.Instance != null));

            TimeTaskComponent tasks = SingleComponent<TimeTaskComponent>.Instance;
            Assert.Contains("roles_test_task", tasks.Tasks.Keys);
            Assert.DoesNotContain("roles_login_task", tasks.Tasks.Keys);
            Assert.Empty(roles_test_task.Events);
            Assert.True(NetFixture.Pump(() => roles_test_task.Events.Count >= 2, 5000));
            Assert.Equal(new[] { "start", "step 1" }, roles_test_task.Events.Take(2));

            long next = ((ATimeTask)tasks.Tasks["Hourly"]).Scheduler.NextStepTime;
            Assert.Equal(0, next % DateMgr.SECONDS_OF_HOUR);
            Assert.InRange(next - DateMgr.Game.Now, 1, DateMgr.SECONDS_OF_HOUR);
            HourlyTask.Publish(1745168400);
            Assert.Equal((1745168400L, 1), roles_test_hourly.Runs.Last());
        }

        [Fact]
        public void AppReadyPullsTheManagersListsBeforeReady()
        {
            using (RolesScene scene = new RolesScene("Manager,Game,Login"))
            {
                SingleComponent<WordFilterComponent>.Instance.Datas["BanWords"] = "foo";
                SingleComponent<WhiteListComponent>.Instance.Datas = new DData("ip", "127.0.0.1");
                AppProgress progress = new AppProgress();
                RolesScene.Wait(AsyncEvent.AppReady.Publish(progress));
                Assert.Equal(0.9, progress.Value);
                Assert.True(App.IsReady);
                Assert.Equal("foo", SingleComponent<WordFilterComponent>.Instance.Datas["BanWords"]);
                Assert.Equal("127.0.0.1", SingleComponent<WhiteListComponent>.Instance.Datas.QueryString("ip"));
                Assert.False(WordFilter.I.CheckWord("a foo"));
            }
            WordFilter.I.BanWord.Init(null);
        }

        [Fact]
        public void StateChangeIsNotifiedToTheManagerButOriginalIsNot()
        {
            using RolesScene scene = new RolesScene("Battle,Manager");
            using RolesScene.TestHandlers handlers = new RolesScene.TestHandlers();
            ReportStateProbe.Reports.Clear();
            ServerStateComponent state = SingleComponent<ServerStateComponent>.Instance;

            RolesScene.Wait(state.SetState(ServerState.Maintain));
            Assert.True(NetFixture.Pump(() => ReportStateProbe.Reports.Count == 1));
            Assert.Equal((int)ServerState.Maintain, ReportStateProbe.Reports[0].QueryInt("state"));

            RolesScene.Wait(state.SetState(ServerState.Original));
            NetFixture.Pump(() => false, 300);
            Assert.Single(ReportStateProbe.Reports);
            Assert.Equal(ServerState.Maintain, state.State);
        }

        [Fact]
        public void NewBlackWordIsSavedCaughtAndLoadedAgainAfterARestart()
        {
            using RolesScene scene = new RolesScene("GMTool");
            WordFilterComponent filter = SingleComponent<WordFilterComponent>.Instance;
            RolesScene.Wait(filter.Init());
            Assert.True(WordFilter.I.CheckWord("a bar b"));

            Assert.Equal(0, NetFixture.Wait(filter.SetFilterWordAsync("BanWords", "foo\r\n bar ")).QueryInt("code"));
            Assert.False(WordFilter.I.CheckWord("a bar b"));
            Assert.Equal(2301, NetFixture.Wait(filter.SetFilterWordAsync("RegexWords", "(unclosed")).QueryInt("code"));

            Program.Close();
            WordFilter.I.BanWord.Init(null);
            scene.Start();
            RolesScene.Wait(SingleComponent<WordFilterComponent>.Instance.Init());
            Assert.False(WordFilter.I.CheckWord("a bar b"));
            Assert.True(WordFilter.I.CheckWord("a baz b"));
        }

        [Fact]
        public void GMCommandByClassNameRunsOnTheZoneTheAreaTheDistsAndAPlayer()
        {
            using RolesScene scene = new RolesScene("Game,GameZone,GameArea");
            using RolesScene.TestHandlers handlers = new RolesScene.TestHandlers();
            roles_test_oper.Dists.Clear();
            DebugComponent debug = SingleComponent<DebugComponent>.Instance;

            DData reply = NetFixture.Wait(debug.SendZone("roles_test_oper", new DData("x", 1)));
            Assert.Equal(1, reply.QueryData("zone").QueryInt("x"));
            Assert.Equal(ErrType.Data_Error, NetFixture.Wait(debug.SendZone("no_such_oper", DData.Empty)).QueryString(ResponseUtil.ErrorKey));

            App.ReloadCluster();
            Assert.Equal(2, NetFixture.Wait(debug.SendArea(2, "roles_test_oper", new DData("z", 2))).QueryInt("area"));
            Assert.Equal(ErrType.Data_Error, NetFixture.Wait(debug.SendArea(9, "roles_test_oper", DData.Empty)).QueryString(ResponseUtil.ErrorKey));

            debug.PostZoneDists("roles_test_oper", new DData("y", 2));
            Assert.True(NetFixture.Pump(() => roles_test_oper.Dists.Count == 1));
            Assert.Equal(2, roles_test_oper.Dists[0].QueryInt("y"));

            PlayerComponent players = SingleComponent<PlayerComponent>.Instance;
            long guid = NetFixture.Wait(players.GetOrCreate("roles-gm-" + System.Guid.NewGuid().ToString("N"))).Guid;
            DData abyss(int id) => new DData("cmd", "abyss_oper", "guid", guid, "args", new DData("type", "abyss_attr", "id", id));
            Assert.True(ErrType.IsSuccess(NetFixture.Wait(InnerCommand.Send(AppType.Game, 103, abyss(21)))));
            Assert.True(ErrType.IsSuccess(NetFixture.Wait(InnerCommand.Send(AppType.Game, 103, abyss(71)))));
            Assert.False(ErrType.IsSuccess(NetFixture.Wait(InnerCommand.Send(AppType.Game, 103, new DData("cmd", "abyss_oper", "guid", guid + 1)))));
            RolesScene.Wait(players.Remove(guid));
            Assert.Equal(new[] { 21 }, NetFixture.Wait(players.GetOrLoad(guid)).AbyssInfo.AttrList);
        }

        [Fact]
        public void HotReloadMovesTheComponentsAndRunsTheirLoadAndReloadClusterReadsThePlayServices()
        {
            using RolesScene scene = new RolesScene("Login,GameArea");
            WhiteListComponent whiteList = SingleComponent<WhiteListComponent>.Instance;
            whiteList.Datas = new DData("ip", "127.0.0.1");
            scene.Write("Cluster/Version", File.ReadAllText(Path.Combine(scene.Data, "Cluster/Version")).Replace("\"ServerVersion\": \"1.0.0\"", "\"ServerVersion\": \"1.1.0\""));

            RolesScene.Wait(App.Reload());
            Assembly hotfix = Game.EventSystem.Get("ETHotfix");
            Assert.NotSame(typeof(WhiteListComponent).Assembly, hotfix);
            Assert.Null(SingleComponent<WhiteListComponent>.Instance);
            Component moved = Game.Scene.GetComponent(hotfix.GetType("ETHotfix.WhiteListComponent"));
            Assert.Same(whiteList.Datas, moved.GetType().GetField("Datas").GetValue(moved));
            Component version = Game.Scene.GetComponent(hotfix.GetType("ETHotfix.VersionComponent"));
            MethodInfo checkLogin = hotfix.GetType("ETHotfix.VersionComponentSystem").GetMethod("CheckLogin");
            Assert.False((bool)checkLogin.Invoke(null, new object[] { version, "1.0.0", 1 }));
            Assert.True((bool)checkLogin.Invoke(null, new object[] { version, "1.1.0", 1 }));

            scene.Write("Cluster/PlayService.json", "{ \"Services\": [ { \"Id\": 2, \"AppId\": 1 }, { \"Id\": 3, \"AppId\": 2 } ] }");
            App.ReloadCluster();
            Component area = Game.Scene.GetComponent(hotfix.GetType("ETHotfix.AreaPlayServiceComponent"));
            System.Collections.IDictionary services = (System.Collections.IDictionary)area.GetType().GetField("Configs").GetValue(area);
            Assert.Equal(new object[] { 2 }, services.Keys.Cast<object>());
        }
    }
}
