/*
 * Runs a checked battle, stores its log through BattleRecordSystem for a logged-in role, then
 * reads it back through a client's 1208 and 1209 calls and after the record component is reloaded.
 * The record component is set up with Init before any use and is brought back with Unload then
 * Init. At the end the stored log is run again through BattleHelper.QueryBattle and compared with
 * the first run.
 */
using System;
using System.Collections.Generic;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;

namespace ETServer.Tests
{
    /// <summary>
    /// A checked battle's log is stored as a report, listed (1208) and fetched (1209) by a client,
    /// kept over a stop and start, and runs the same battle again.
    /// </summary>
    [Collection("Scene")]
    public class BattleRecordTests
    {
        /// <summary>
        /// Pump drives the server loop until the task completes, and its result is asserted so that
        /// a stalled task fails here. GetResult then rethrows any exception the task ended with.
        /// </summary>
        private static void Wait(ETTask task)
        {
            Assert.True(NetFixture.Pump(() => task.IsCompleted));
            task.GetResult();
        }

        [Fact]
        public void ReportIsStoredListedFetchedKeptOverARestartAndReplaysTheSameBattle()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            BattleRecordComponent records = BattleRecordComponent.Instance;
            // App_Init's call (App_Init waits for the other roles' parts).
            Wait(BattleRecordSystem.Init(records));

            DData check = PvpCheck(11);
            // A single tactic input at frame 25 means the log that is stored and replayed carries
            // an input, not only the teams and seed.
            InputTactics input = new InputTactics((int)TacticsSet.UnitSkill, false);
            input.SetFrame(25);
            check.Set("inputs", new List<string> { input.Serialize() });
            DData result = NetFixture.Wait(BattleHelper.QueryBattle(BattleType.PVE, check));
            Assert.True(ErrType.IsSuccess(result), result.ToJson());

            using GameClient client = new GameClient(server.GameOuter);
            DData login = client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", "record-" + Guid.NewGuid().ToString("N")));
            long guid = RadixHelper.UID(login.QueryString("guid"));
            // A random group keeps this run's list apart from records left by other runs, so the
            // asserts on index 0 expect this role's entry.
            int group = new Random().Next(1, int.MaxValue);
            BattleRecordSystem.Record(records, BattleType.Normal, guid, group, result.QueryData("logDb"), 100);

            DData list = client.Call(1208, new DData("type", (int)BattleType.Normal, "group", group)).QueryData("records");
            DData entry = list.QueryDataList("t")[0];
            Assert.Equal(login.QueryString("guid"), entry.QueryString("guid"));
            Assert.Equal(login.QueryString("guid"), list.QueryDataList("p")[0].QueryString("guid"));

            // After Unload then Init, the list must give back the same entry, equal as JSON, so
            // the report outlives a stop and start.
            Wait(BattleRecordSystem.Unload(records));
            Wait(BattleRecordSystem.Init(records));
            DData again = client.Call(1208, new DData("type", (int)BattleType.Normal, "group", group)).QueryData("records");
            Assert.Equal(entry.ToJson(), again.QueryDataList("t")[0].ToJson());

            DData fetched = client.Call(1209, new DData("type", (int)BattleType.Normal, "group", group, "id", entry.QueryString("id")));
            DData log = DData.FromBytes(fetched.Query<byte[]>("record")).QueryData("r");
            Assert.Equal(result.QueryData("logDb").ToJson(), log.ToJson());
            Assert.Equal(ErrType.Data_Error, client.Call(1209, new DData("type", (int)BattleType.Normal, "group", group, "id", "none")).QueryString(ResponseUtil.ErrorKey));

            DData replay = NetFixture.Wait(BattleHelper.QueryBattle(BattleType.PVE, log));
            Assert.Equal(result.QueryData("stat").ToJson(), replay.QueryData("stat").ToJson());
            Assert.Equal(result.QueryBoolean("iswin"), replay.QueryBoolean("iswin"));
        }
    }
}
