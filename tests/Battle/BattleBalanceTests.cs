/*
 * Starts the balance run of BattleServerTestComponent by typing a call into the REPL test console,
 * and watches its private fields by reflection. SetOutput points the run's CSV output at a fresh
 * temp folder by rewriting BattleTest.json in the data path; it must be called before the run
 * starts. One fact lets a full level-1 run finish and checks its CSV; the other uses a small unit
 * table so that a run is still going when it sends 8002 and then calls Stop().
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The balance test started from the console runs its story simulation and writes its CSV to
    /// the folder of Data/BattleTest.json.
    /// </summary>
    [Collection("Scene")]
    public class BattleBalanceTests
    {
        /// <summary>
        /// The private m_IsTest flag, read through Running, is true while a run is in progress.
        /// </summary>
        private static readonly FieldInfo s_Running = typeof(BattleServerTestComponent).GetField("m_IsTest", BindingFlags.NonPublic | BindingFlags.Instance);

        private static bool Running => (bool)s_Running.GetValue(BattleServerTestComponent.Instance);

        private static string SetOutput()
        {
            // A unique folder per call keeps each fact's CSV files apart; the finally blocks
            // delete it.
            string output = Path.Combine(Path.GetTempPath(), "battle-test-" + Guid.NewGuid().ToString("N"));
            string setting = Path.Combine(App.DataPath, "BattleTest.json");
            // The settings file is deleted first, so the run reads only the OutputDir written
            // here.
            File.Delete(setting);
            File.WriteAllText(setting, new DData("OutputDir", output).ToJson());
            return output;
        }

        [Fact]
        public void NormalBattleFromTheConsoleWritesARowPerBattleToTheSettingsFolder()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            string output = SetOutput();
            try
            {
                ReplTestConsole console = new ReplTestConsole();
                console.Run("!BattleServerTestComponent.Instance.NormalBattle(1)");
                // The wait ends once the run has cleared its flag, with 60000 passed as Pump's
                // limit.
                Assert.True(NetFixture.Pump(() => !Running, 60000));

                string[] files = Directory.GetFiles(output, "Normal_Lv1_*.csv");
                Assert.NotEmpty(files);
                string[] lines = File.ReadAllLines(files[0]);
                Assert.True(lines.Length > 1);
                // The first data row has as many columns as the header.
                Assert.Equal(lines[0].Split(',').Length, lines[1].Split(',').Length);
            }
            finally
            {
                if (Directory.Exists(output))
                    Directory.Delete(output, true);
            }
        }

        /// <summary>
        /// A run gives the main loop a turn between its battles: the console comes back at once,
        /// 8002 is answered while it runs, and Stop() ends it before its last team (six free
        /// guards: 720 teams).
        /// </summary>
        [Fact]
        public void RunServesMessagesAndStopsAtStop()
        {
            // The unit table lists six guards (Id 1 to 6, with 12001 twice) and two chargers in
            // slots 1 and 2.
            string units = Path.GetTempFileName();
            File.WriteAllText(units, "[" + string.Join(",", new[] { 12001, 12002, 12003, 12004, 12005, 12001 }.Select((g, i) => new DData("Id", i + 1, "GuardId", g).ToJson()))
                + "," + new DData("Id", 7, "ChargerId", 13001, "ChargerSlot", 1).ToJson() + "," + new DData("Id", 8, "ChargerId", 13002, "ChargerSlot", 2).ToJson() + "]");
            using NetFixture server = new NetFixture("Battle,Cacher", ("HeroBattleTestUnitConfig.bytes", units));
            string output = SetOutput();
            try
            {
                ReplTestConsole console = new ReplTestConsole();
                console.Run("!BattleServerTestComponent.Instance.NormalBattle(1)");
                // Running is still true when Run returns, so the run has not finished before the
                // console returned.
                Assert.True(Running);
                Assert.True(ErrType.IsSuccess(NetFixture.Wait(InnerCommand.Send(AppType.Battle, 8002, new DData()))));
                Assert.True(Running);

                console.Run("!BattleServerTestComponent.Instance.Stop()");
                Assert.True(NetFixture.Pump(() => !Running));
                FieldInfo index = typeof(BattleServerTestComponent).GetField("m_Index", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo max = typeof(BattleServerTestComponent).GetField("m_MaxIndex", BindingFlags.NonPublic | BindingFlags.Instance);
                // The private team counter stopped below its maximum, so Stop() ended the run
                // before its last team.
                Assert.True((ulong)index.GetValue(BattleServerTestComponent.Instance) < (ulong)max.GetValue(BattleServerTestComponent.Instance));
            }
            finally
            {
                if (Directory.Exists(output))
                    Directory.Delete(output, true);
                File.Delete(units);
            }
        }
    }
}
