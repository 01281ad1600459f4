using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The rest of the theme battles (Data/Theme's rows 300, 305, 452): the void clash balance and
    /// its shop, task, reset and auto commands, the carnival dungeon's boss stage and its skip, the
    /// theme boss's reward receive, its role sync and the server sync 7134.
    /// </summary>
    [Collection("Scene")]
    public class ThemeBossStageTests
    {
        /// <summary>
        /// Starts the void clash battle of team index 1 by its command (15125); in the first six
        /// hours of the game day, which refuse the start, the battle is added as 15125 adds it.
        /// </summary>
        private static void StartVoidClash(GameClient client, Role role)
        {
            if (ThemeExtension.IsVoidClashBattleForbiddenTime())
                role.Player.AddBattle(BattleType.VoidClash, IdGenerater.GenerateId(), TeamType.VoidClashMemA);
            else
                Assert.NotEqual(0L, client.Call(15125, new DData("id", 452, "index", 1)).QueryLong("seed"));
        }

        /// <summary>
        /// The balance has the battle process fight the stage boss's level (chapter 380000–388000)
        /// at the team's storey: storey 1 is won (the next storey, 15000 a storey), storey 2 (a
        /// level-30 boss) is lost at its first wave and keeps the score. The team is the one the
        /// role set before it left (a loaded role's teams hold their units again).
        /// </summary>
        [Fact]
        public void VoidClashBalanceFightsTheStageBossAtTheTeamsStorey()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            DData account = new DData("account", "void-" + System.Guid.NewGuid().ToString("N"));
            Player left;
            using (GameClient first = new GameClient(server.GameOuter))
            {
                left = PlayerComponent.Instance.Get(RadixHelper.UID(first.Call(CMD_C2G_LOGIN.MsgID, account.Clone()).QueryString("guid")));
                ThemeBattleTests.TeamUp(left.Role, RoleTeamConfig.VoidClash1);
            }
            long guid = left.Id;
            Assert.True(NetFixture.Pump(() => left.IsDisposed));
            using GameClient client = new GameClient(server.GameOuter);
            client.Call(CMD_C2G_LOGIN.MsgID, account);
            Role role = PlayerComponent.Instance.Get(guid).Role;
            Assert.Equal("Data_Error", Error(client.Call(15127, new DData("id", 452, "index", 0))));

            StartVoidClash(client, role);
            DData won = client.Call(15127, new DData("id", 452, "index", 1));
            Assert.Equal(5, won.QueryInt("w"));
            Assert.Equal(15000, won.QueryInt("ns"));
            VoidClashBattle theme = role.GetTheme<VoidClashBattle>(452);
            Assert.Equal(200, theme.NewLevel1);
            Assert.Equal(15000, theme.MaxScore);
            Assert.Null(role.Player.GetBattle(BattleType.VoidClash));

            StartVoidClash(client, role);
            DData lost = client.Call(15127, new DData("id", 452, "index", 1));
            Assert.Equal(1, lost.QueryInt("w"));
            Assert.Equal(2, lost.QueryInt("s"));
            Assert.Equal(200, theme.NewLevel1);
            Assert.Equal(15000, theme.NewScore1);
            Assert.Equal(2, theme.JoinTimes);
        }

        /// <summary>
        /// The shop sells a row only for its cost and up to its limit; the join task pays once a
        /// battle was fought (the auto battle fights and balances at once), and only once; a reset
        /// puts the team back to storey 1 with no score but keeps the best.
        /// </summary>
        [Fact]
        public void VoidClashShopTaskResetAndAutoKeepTheirLimits()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            ThemeBattleTests.TeamUp(role, RoleTeamConfig.VoidClash1);

            // Shop row 1: 100 gold for a diamond, once.
            Assert.Equal("NotEnough_Gold", Error(client.Call(15128, new DData("id", 452, "no", 1, "num", 1))));
            role.GiveBonus(ItemType.Gold, 100, "test");
            Assert.Null(Error(client.Call(15128, new DData("id", 452, "no", 1, "num", 1))));
            Assert.Equal(1, role.Profile.Diamond);
            Assert.Equal("Activity_Shopout", Error(client.Call(15128, new DData("id", 452, "no", 1, "num", 1))));

            if (ThemeExtension.IsVoidClashBattleForbiddenTime())
            {
                Assert.Equal("VoidClash_Time", Error(client.Call(15132, new DData("id", 452, "index", 1))));
                StartVoidClash(client, role);
                client.Call(15127, new DData("id", 452, "index", 1));
            }
            else
            {
                DData auto = client.Call(15132, new DData("id", 452, "index", 1));
                Assert.True(auto.QueryBoolean("iswin"), auto.ToJson());
                Assert.False(auto.QueryBoolean("over"));
            }
            VoidClashBattle theme = role.GetTheme<VoidClashBattle>(452);
            Assert.Equal(1, theme.JoinTimes);

            // Task 1 (108, one battle): 50 diamonds.
            Assert.Null(Error(client.Call(15129, new DData("id", 452, "no", 1))));
            Assert.Equal(51, role.Profile.Diamond);
            Assert.Equal("Activity_Bonused", Error(client.Call(15129, new DData("id", 452, "no", 1))));

            Assert.Equal("Data_Error", Error(client.Call(15131, new DData("id", 452, "i", 4))));
            Assert.Null(Error(client.Call(15131, new DData("id", 452, "i", 1))));
            Assert.Equal(100, theme.NewLevel1);
            Assert.Equal(0, theme.NewScore1);
            Assert.Equal(15000, theme.MaxScore);
        }

        /// <summary>
        /// Stage 9 is the boss (its level's ogre): its skip needs unlock 123 and the theme's degree,
        /// and its balance pays the degree's damage rows the damage reached (row 2 from 1000), each
        /// once.
        /// </summary>
        [Fact]
        public void CarnivalDungeonBossStagePaysTheReachedDamageRowsOnce()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            ThemeBattleTests.TeamUp(role, (int)TeamType.Attacker);
            CarnivalDungeon theme = role.GetTheme<CarnivalDungeon>(305);
            theme.ProgValue2 = 9;

            long seed = client.Call(15009, new DData("id", 305, "no", 9)).QueryLong("seed");
            Assert.Equal("Data_Error", Error(client.Call(15010, new DData("id", 305, "no", 9, "seed", seed))));
            role.SetUnlock(123);
            Assert.Equal("Battle_NotMatch", Error(client.Call(15010, new DData("id", 305, "no", 9, "seed", seed, "degree", 1))));
            long damage = client.Call(15010, new DData("id", 305, "no", 9, "seed", seed)).QueryData("resultDb").QueryLong("damage");
            Assert.True(damage >= 1000, damage.ToString());

            Assert.Null(Error(client.Call(15011, new DData("no", 9, "isWin", true, "isJump", true))));
            Assert.Equal(50, role.Profile.Gold);
            Assert.True(theme.IsBonused(1));
            Assert.True(theme.IsBonused(2));
            Assert.Equal(damage, theme.MaxDamage);
            Assert.Equal(9, theme.ProgValue2);
            Assert.Null(role.Player.GetBattle(BattleType.CarnivalDungeonBoss));

            client.Call(15009, new DData("id", 305, "no", 9));
            Assert.Null(Error(client.Call(15011, new DData("no", 9, "isWin", true))));
            Assert.Equal(50, role.Profile.Gold);
        }

        /// <summary>
        /// The theme boss's receive refuses a fill before any step was received; its sync gives the
        /// role the open theme again; the server sync (7134, sent by nothing in the first commit)
        /// takes the boss data of this round only.
        /// </summary>
        [Fact]
        public void ThemeBossReceiveSyncAndServerSyncOfThisRound()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Data_Error", Error(client.Call(15094, new DData("id", 300, "isFill", true))));
            Assert.Null(Error(client.Call(15094, new DData("id", 300))));
            Assert.Equal("Activity_Over", Error(client.Call(15094, new DData("id", 452))));

            role.Themes.Remove("300");
            Assert.Null(Error(client.Call(15095, new DData("id", 300))));
            Assert.NotNull(role.GetTheme<ThemeBoss>(300));

            Theme_ThemeBoss handler = ThemeComponent.Instance.GetHandler<Theme_ThemeBoss>(300);
            InnerCommand.Post(AppType.Game, IMSGID.MSG_CS2G_THEME_BOSS_SYNC, new DData("id", 300, "version", handler.Data.StartTime + 1, "step", 7));
            InnerCommand.Post(AppType.Game, IMSGID.MSG_CS2G_THEME_BOSS_SYNC, new DData("id", 300, "version", handler.Data.StartTime, "damage", 5000L));
            Assert.True(NetFixture.Pump(() => handler.Data.Damage == 5000));
            Assert.NotEqual(7, handler.Data.Stage);
        }
    }
}
