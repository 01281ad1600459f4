using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;

namespace ETServer.Tests
{
    /// <summary>
    /// Each battle mode a check can name runs its field to a result, with the mode's own keys in
    /// the log; the log replays the same battle.
    /// </summary>
    [Collection("Scene")]
    public class BattleFieldTests
    {
        [Theory]
        [InlineData(BattleType.Normal, "lv", 1)]
        [InlineData(BattleType.Tower, "lv", 1)]
        [InlineData(BattleType.PVE, "type", (int)BattleType.PVE)]
        [InlineData(BattleType.Rift, "riftlv", 3)]
        [InlineData(BattleType.TacticalTrialTutorial, "map", 1)]
        [InlineData(BattleType.TacticalTrial, "hero", Lancer)]
        [InlineData(BattleType.SecretMap, "sid", 104)]
        [InlineData(BattleType.ThemeBoss, "tId", 3200)]
        public void FieldOfTheModeRunsToAResult(BattleType battleType, string logKey, int logValue)
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            DData args = battleType switch
            {
                BattleType.Normal => new DData("type", (int)ServerCheckType.Adventure, "fill", new DData("cpt", 1, "lv", 1),
                    "team", PvpCheck(1).QueryData("team"), "eteam", new DData("team", new DData("TeamType", (int)TeamType.RobotAdventure))),
                BattleType.Tower => TowerCheck(1),
                BattleType.Rift => new DData("team", PvpCheck(1).QueryData("team"), "fill", new DData("lv", 1, "riftlv", 3)),
                BattleType.TacticalTrialTutorial => new DData("team", PvpCheck(1).QueryData("team"), "eteam", PvpCheck(1).QueryData("eteam"),
                    "fill", new DData("map", 1, "seconds", 60)),
                BattleType.TacticalTrial => new DData("team", PvpCheck(1).QueryData("team"), "eteam", PvpCheck(1).QueryData("eteam"),
                    "fill", new DData("hero", Lancer, "map", 1, "seconds", 60, "buffAttrs", new int[0], "buffValues", new int[0])),
                BattleType.SecretMap => new DData("team", PvpCheck(1).QueryData("team"), "fill", new DData("sid", 104, "lv", 1, "spos", 2001)),
                // The game side sets the boss's keys straight into the check (no "fill").
                BattleType.ThemeBoss => new DData("team", PvpCheck(1).QueryData("team"), "tId", 3200, "tDay", 1, "boss", 29001),
                _ => PvpCheck(1),
            };
            args.SetLong("seed", 3);
            DData result = NetFixture.Wait(BattleHelper.QueryBattle(battleType, args));

            Assert.True(ErrType.IsSuccess(result), result.ToJson());
            Assert.Equal((int)battleType, result.QueryInt("type"));
            DData logDb = result.QueryData("logDb");
            Assert.Equal(logValue, logDb.QueryInt(logKey));
            Assert.True(logDb.QueryInt("checkStep") > 0);
            if (battleType == BattleType.ThemeBoss)
            {
                // The boss's first stage (300 HP) falls: it rises again as stage 2, the step the
                // balance reads.
                Assert.Equal(2, logDb.QueryInt("checkStep"));
                Assert.True(result.QueryLong("checkDamage") > 300);
            }
            Assert.NotEmpty(result.QueryData("stat").QueryDataList("enemy"));

            // The log sent back as a check (as a report's "r" is) fights the same mode again.
            logDb.SetInt("checkKind", (int)BattleCheckKind.Battle);
            DData replay = NetFixture.Wait(InnerCommand.Send(AppType.Battle, 8001, logDb));
            Assert.Equal((int)battleType, replay.QueryInt("type"));
            Assert.Equal(result.QueryData("stat").ToJson(), replay.QueryData("stat").ToJson());
        }

        /// <summary>
        /// The tutorial's rules are laid over the units they name: an enemy rule raising the
        /// enemy Berserker to level 60 makes it deal more.
        /// </summary>
        [Fact]
        public void TutorialRuleSetsTheUnitItNames()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            long BerserkerDamage(params DData[] enemyRules)
            {
                DData args = new DData("team", PvpCheck(1).QueryData("team"), "eteam", PvpCheck(1).QueryData("eteam"), "seed", 3L,
                    "fill", new DData("map", 1, "seconds", 60, "enemyRules", enemyRules));
                DData result = NetFixture.Wait(BattleHelper.QueryBattle(BattleType.TacticalTrialTutorial, args));
                return result.QueryData("stat").QueryDataList("enemy").Find(u => u.QueryInt("UnitId") == Berserker).QueryLong("Damage");
            }
            Assert.True(BerserkerDamage(new DData("UnitId", Berserker, "Level", 60)) > BerserkerDamage());
        }

        /// <summary>
        /// The display battle takes its theme as the field's config (no check names one): the
        /// level's row comes from the theme's display chapter table.
        /// </summary>
        [Fact]
        public void DisplayFieldFindsItsChapterRowThroughItsTheme()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            BaseBattleField field = SingleEntity<BattleMgr>.Instance.CreateField(BattleType.ThemeDisplay);
            DData result = field.Start(new DData("seed", 3L, "team", PvpCheck(1).QueryData("team"), "eteam", PvpCheck(1).QueryData("eteam"),
                "fill", new DData("lv", 1)), new ThemeDisplay(null, "106", new DData()));

            Assert.Equal("Display 1", ((ThemeDisplayBattleField)field).Config.Name);
            Assert.Equal(1, result.QueryData("logDb").QueryInt("lv"));
            Assert.NotEmpty(result.QueryData("stat").QueryDataList("enemy"));
            field.Dispose();
        }
    }
}