using System;
using System.IO;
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
        [Fact]
        public void NormalBattleFromTheConsoleWritesARowPerBattleToTheSettingsFolder()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            string output = Path.Combine(Path.GetTempPath(), "battle-test-" + Guid.NewGuid().ToString("N"));
            string setting = Path.Combine(App.DataPath, "BattleTest.json");
            File.Delete(setting);
            File.WriteAllText(setting, new DData("OutputDir", output).ToJson());
            try
            {
                ReplTestConsole console = new ReplTestConsole();
                console.Run("!BattleServerTestComponent.Instance.NormalBattle(1)");
                FieldInfo running = typeof(BattleServerTestComponent).GetField("m_IsTest", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True(NetFixture.Pump(() => !(bool)running.GetValue(BattleServerTestComponent.Instance), 60000));

                string[] files = Directory.GetFiles(output, "Normal_Lv1_*.csv");
                Assert.NotEmpty(files);
                string[] lines = File.ReadAllLines(files[0]);
                Assert.True(lines.Length > 1);
                Assert.Equal(lines[0].Split(',').Length, lines[1].Split(',').Length);
            }
            finally
            {
                if (Directory.Exists(output))
                    Directory.Delete(output, true);
            }
        }
    }
}
