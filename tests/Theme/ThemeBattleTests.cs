using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// Theme battles started by their client command (Data/Theme's rows 300–399: boss 300, display 301).
    /// </summary>
    [Collection("Scene")]
    public class ThemeBattleTests
    {
        /// <summary>
        /// The boss battle is checked by the battle process: its damage and stage are the check's,
        /// the stages passed pay their rewards, and the daily tries run out after three.
        /// </summary>
        [Fact]
        public void ThemeBossBattleIsCheckedByTheBattleProcessAndPaysItsStages()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Daily_Boss_CantSweep", Error(client.Call(15093, new DData("id", 300))));

            DData args = new DData("id", 300, "team", PvpCheck(1).QueryData("team"), "tId", 300, "tDay", 1, "boss", 29001);
            DData reply = client.Call(15092, args.Clone());
            Assert.Null(Error(reply));
            ThemeBoss theme = role.GetTheme<ThemeBoss>(300);
            Assert.Equal(2, theme.BossStep);
            Assert.True(theme.BossDamage > 300, reply.ToJson());
            // Stages 1 and 2 pay 100 and 200 gold.
            Assert.Equal(300, role.Profile.Gold);
            Assert.Null(role.Player.GetBattle(BattleType.ThemeBoss));

            Assert.Null(Error(client.Call(15093, new DData("id", 300))));
            Assert.Null(Error(client.Call(15092, args.Clone())));
            Assert.Equal("Daily_Boss_Challenged", Error(client.Call(15092, args)));
        }

        /// <summary>
        /// The display battle is fought on the client: the balance takes only the chapter it was
        /// started for, marks it finished and refuses a second start of it.
        /// </summary>
        [Fact]
        public void DisplayBattleBalancesOnlyTheStartedChapterOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Error(client.Call(15033, new DData("id", 301, "cond", 1))));
            Assert.Equal("Battle_NotMatch", Error(client.Call(15066, new DData("cond", 2))));
            Assert.Null(Error(client.Call(15066, new DData("cond", 1))));

            Assert.True(ThemeDisplay.FinishFlag.Check(role.GetTheme<ThemeDisplay>(301), 1));
            Assert.Equal("Activity_NoRepeatChapter", Error(client.Call(15033, new DData("id", 301, "cond", 1))));
        }
    }
}
