using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// More theme battles started by their client command (Data/Theme's rows 450–499: boss relay 450, boss rise 451, void clash 452).
    /// </summary>
    [Collection("Scene")]
    public class ThemeBossBattleTests
    {
        /// <summary>
        /// The boss relay battle takes the theme's teams (RoleTeamConfig rows of theme 450) against
        /// the stage's boss; its balance is checked by the battle process (a claim that does not
        /// match is refused) or takes its skip's result, counts the try and keeps the best damage,
        /// which differs with the team.
        /// </summary>
        [Fact]
        public void BossRelayBattleIsCheckedAtItsBalanceAndCountsTheTry()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            using GameClient other = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Team_Cant_Empty", Error(client.Call(15059, new DData("id", 450))));
            ThemeBattleTests.TeamUp(role, RoleTeamConfig.BossRise);
            Role weak = Login(other, out _);
            ThemeBattleTests.CastleUp(weak, RoleTeamConfig.BossRise, BattleTestHelper.Lancer);

            Assert.NotEqual(0L, client.Call(15059, new DData("id", 450)).QueryLong("seed"));
            long seed = other.Call(15059, new DData("id", 450)).QueryLong("seed");
            Assert.Equal("Battle_NotMatch", Error(client.Call(15061, new DData("theme", 450, "isWin", true))));
            Assert.Null(Error(client.Call(15061, new DData("theme", 450, "isWin", false))));
            Assert.False(other.Call(15060, new DData("theme", 450, "seed", seed)).QueryBoolean("iswin"));
            Assert.Null(Error(other.Call(15061, new DData("theme", 450, "isWin", false, "isJump", true))));
            BossRelayBattle theme = role.GetTheme<BossRelayBattle>(450);
            Assert.Equal(1, theme.JoinTimes);
            long damage = weak.GetTheme<BossRelayBattle>(450).LongProgValue2;
            Assert.True(damage > 0 && theme.LongProgValue2 > damage, $"{theme.LongProgValue2} {damage}");
            Assert.Null(role.Player.GetBattle(BattleType.BossRelay));
        }

        /// <summary>
        /// The boss rise battle is fought by the battle process when it starts (the role's boss
        /// rise team against the stage's boss); its balance takes that result and answers the
        /// score and the damage, which differs with the team. A theme that is not a boss rise is
        /// refused.
        /// </summary>
        [Fact]
        public void BossRiseBattleIsFoughtAtItsStartAndBalancedFromItsResult()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            using GameClient other = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            ThemeBattleTests.TeamUp(role, RoleTeamConfig.BossRise);
            ThemeBattleTests.CastleUp(Login(other, out _), RoleTeamConfig.BossRise, BattleTestHelper.Lancer);
            Assert.Equal("Activity_Over", Error(client.Call(15042, new DData("id", 300))));

            Assert.NotEqual(0L, client.Call(15042, new DData("id", 451)).QueryLong("seed"));
            DData over = client.Call(15043, new DData("id", 451, "isJump", true));
            Assert.Null(Error(over));
            Assert.Equal(role.GetTheme<BossRiseBattle>(451).ProgValue, over.QueryInt("p1"));
            Assert.Null(role.Player.GetBattle(BattleType.BossRise));
            other.Call(15042, new DData("id", 451));
            long damage = other.Call(15043, new DData("id", 451, "isJump", true)).QueryLong("p2");
            Assert.True(damage > 0 && over.QueryLong("p2") > damage, $"{over.QueryLong("p2")} {damage}");
        }

        /// <summary>
        /// The void clash battle starts for one of its three teams (index 1–3, another index is
        /// refused) outside the first six hours of the game day, and its skip is fought by the
        /// battle process on the stage boss's level at the team's storey (a castle-only team loses
        /// storey 2), which keeps the result for the balance.
        /// </summary>
        [Fact]
        public void VoidClashBattleStartsForOneOfItsTeamsAndItsSkipIsFoughtByTheBattleProcess()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            string closed = ThemeExtension.IsVoidClashBattleForbiddenTime() ? "VoidClash_Time" : null;
            Assert.Equal(closed ?? "Data_Error", Error(client.Call(15125, new DData("id", 452, "index", 4))));
            ThemeBattleTests.CastleUp(role, RoleTeamConfig.VoidClash1);
            role.GetTheme<VoidClashBattle>(452).NewLevel1 = 200;

            DData start = client.Call(15125, new DData("id", 452, "index", 1));
            Assert.Equal(closed, Error(start));
            if (closed == null)
            {
                Assert.Equal("Data_Error", Error(client.Call(15126, new DData("id", 452, "seed", start.QueryLong("seed")))));
                DData skip = client.Call(15126, new DData("id", 452, "seed", start.QueryLong("seed"), "index", 1));
                Assert.False(skip.QueryBoolean("iswin"), skip.ToJson());
                Assert.NotNull(role.Player.GetBattleDb(BattleType.VoidClash));
            }
        }
    }
}
