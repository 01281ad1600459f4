using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// Theme battles started by their client command (Data/Theme's rows 300–399: boss 300, display 301,
    /// tohno tower 303, hero play 304).
    /// </summary>
    [Collection("Scene")]
    public class ThemeBattleTests
    {
        /// <summary>
        /// The role's team of the type: castle, two guards and a charger.
        /// </summary>
        private static void TeamUp(Role role, TeamType type) => TeamUp(role, (int)type);

        /// <summary>
        /// The role's team of the number: castle, two guards and a charger.
        /// </summary>
        internal static void TeamUp(Role role, int teamNo)
        {
            TeamEns team = role.Teams.Create(teamNo);
            foreach ((int slot, int unitId) in new[] { (10000, Castle), (101, Lancer), (102, Knight), (201, Berserker) })
            {
                role.AddUnit(unitId, 1, "test");
                team.UnitUp(slot, role.UnitContainer.GetUnitByClassId(unitId));
            }
        }

        /// <summary>
        /// The role's team of the number with its castle only (no unit that attacks), or with one
        /// guard beside it.
        /// </summary>
        internal static void CastleUp(Role role, int teamNo, int guard = 0)
        {
            TeamEns team = role.Teams.Create(teamNo);
            foreach ((int slot, int unitId) in guard > 0 ? new[] { (10000, Castle), (101, guard) } : new[] { (10000, Castle) })
            {
                role.AddUnit(unitId, 1, "test");
                team.UnitUp(slot, role.UnitContainer.GetUnitByClassId(unitId));
            }
        }

        /// <summary>
        /// The boss battle is checked by the battle process with the role's tower team (the
        /// units the request names are not the role's and are not fought): its damage and stage
        /// are the check's, the stages passed pay their rewards, the best damage enters the
        /// theme's rank, and the daily tries run out after three.
        /// </summary>
        [Fact]
        public void ThemeBossBattleIsCheckedByTheBattleProcessAndPaysItsStages()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Daily_Boss_CantSweep", Error(client.Call(15093, new DData("id", 300))));

            DData args = new DData("id", 300, "team", PvpCheck(1).QueryData("team"), "tId", 300, "tDay", 1, "boss", 29001);
            Assert.Null(Error(client.Call(15092, args.Clone())));
            ThemeBoss theme = role.GetTheme<ThemeBoss>(300);
            Assert.Equal(1, theme.BossStep);
            Assert.Equal(0, theme.BossDamage);

            TeamUp(role, TeamType.Tower);
            DData reply = client.Call(15092, args.Clone());
            Assert.Null(Error(reply));
            Assert.Equal(2, theme.BossStep);
            Assert.True(theme.BossDamage > 300, reply.ToJson());
            // Stages 1 and 2 pay 100 and 200 gold (and stage 1 the first try's 100).
            Assert.Equal(400, role.Profile.Gold);
            Assert.Null(role.Player.GetBattle(BattleType.ThemeBoss));
            long date = ThemeComponent.Instance.GetHandler<Theme_ThemeBoss>(300).RankDate;
            Assert.True(NetFixture.Pump(() => NetFixture.Wait(Api.Rank.QueryIndexAsync(300, 300, role.Guid, date)) > 0));

            Assert.Null(Error(client.Call(15093, new DData("id", 300))));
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
    

        /// <summary>
        /// The tower battle takes the role's tower team against the stage's level (tower chapter
        /// 250000): a castle-only team loses it; its balance is checked by the battle process (a
        /// claim that does not match the check is refused) and pays the new stars' rewards.
        /// </summary>
        [Fact]
        public void TohnoTowerBattleIsCheckedAtItsBalanceAndPaysTheNewStars()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            using GameClient other = new GameClient(server.GameOuter);
            Role castle = Login(other, out _);
            CastleUp(castle, (int)TeamType.TohnoTower);
            other.Call(15036, new DData("id", 303, "no", 1));
            Assert.Equal("Battle_NotMatch", Error(other.Call(15037, new DData("id", 303, "no", 1, "isWin", true, "B", 3))));

            Role role = Login(client, out _);
            Assert.Equal("Activity_Locked", Error(client.Call(15036, new DData("id", 303, "no", 2))));
            TeamUp(role, TeamType.TohnoTower);

            Assert.NotEqual(0L, client.Call(15036, new DData("id", 303, "no", 1)).QueryLong("seed"));
            Assert.Equal("Battle_NotMatch", Error(client.Call(15037, new DData("id", 303, "no", 1, "isWin", false))));
            DData over = client.Call(15037, new DData("id", 303, "no", 1, "isWin", true, "B", 3));
            Assert.Null(Error(over));
            Assert.Equal(30, role.Profile.Gold);
            Assert.Null(role.Player.GetBattle(BattleType.TohnoTower));
        }

        /// <summary>
        /// Without a battle process to check it, a hero play win is refused and moves nothing.
        /// </summary>
        [Fact]
        public void HeroPlayWinIsRefusedWhenNoBattleProcessChecksIt()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            TeamUp(role, TeamConfig.ThemeHero);
            Assert.NotEqual(0L, client.Call(15062, new DData("id", 304, "no", 1)).QueryLong("seed"));
            Assert.Equal("Battle_NotMatch", Error(client.Call(15064, new DData("id", 304, "no", 1, "isWin", true))));
            Assert.Equal(0, role.GetTheme<ThemeHeroPlay>(304).ProgValue);
        }
    

        /// <summary>
        /// The hero play battle needs the role's hero play guards and only the stage after the
        /// reached one; its balance is checked by the battle process and moves the progress on.
        /// </summary>
        [Fact]
        public void HeroPlayBattleTakesTheNextStageAndIsCheckedAtItsBalance()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Team_Cant_Empty", Error(client.Call(15062, new DData("id", 304, "no", 1))));
            TeamUp(role, TeamConfig.ThemeHero);
            Assert.NotNull(Error(client.Call(15062, new DData("id", 304, "no", 2))));

            Assert.NotEqual(0L, client.Call(15062, new DData("id", 304, "no", 1)).QueryLong("seed"));
            Assert.Null(Error(client.Call(15064, new DData("id", 304, "no", 1, "isWin", true))));
            Assert.Equal(1, role.GetTheme<ThemeHeroPlay>(304).ProgValue);
            Assert.Equal(40, role.Profile.Gold);
        }
    

        /// <summary>
        /// The carnival dungeon battle takes the role's attacker team against the stage's level (a
        /// castle-only team loses it); its balance is checked by the battle process, pays the
        /// level group's reward and moves to the next stage, so a balance of another stage is
        /// refused.
        /// </summary>
        [Fact]
        public void CarnivalDungeonBattleIsCheckedAtItsBalanceAndMovesToTheNextStage()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            using GameClient other = new GameClient(server.GameOuter);
            CastleUp(Login(other, out _), (int)TeamType.Attacker);
            other.Call(15009, new DData("id", 305, "no", 0));
            Assert.Equal("Battle_NotMatch", Error(other.Call(15011, new DData("no", 0, "isWin", true))));

            Role role = Login(client, out _);
            TeamUp(role, TeamType.Attacker);
            Assert.NotEqual(0L, client.Call(15009, new DData("id", 305, "no", 0)).QueryLong("seed"));
            Assert.Equal("Activity_Refreshed", Error(client.Call(15011, new DData("no", 1, "isWin", true))));

            Assert.Null(Error(client.Call(15011, new DData("no", 0, "isWin", true))));
            Assert.Equal(1, role.GetTheme<CarnivalDungeon>(305).ProgValue2);
            Assert.Equal(60, role.Profile.Gold);
        }
    }
}
