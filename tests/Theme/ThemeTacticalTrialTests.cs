using System.Linq;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The tactical trial (Data/Theme's row 520, its activity, stage, hero, growth and reward rows)
    /// from the game side, in one process --AppType=Game,GameZone,Battle,Cacher: the tutorial
    /// battles checked by the battle process unlock it, the attack formation and the defence team,
    /// the zone's board (info, match, target, battle and its settlement), the daily reward and
    /// bought tries.
    /// </summary>
    [Collection("Scene")]
    public class ThemeTacticalTrialTests
    {
        private const int Id = 520;

        private const long SystemHero = TacticalTrialGrowth.SystemHeroIid;

        private static ZoneFixture Start() => new ZoneFixture("Game,GameZone,Battle,Cacher", ((string, string)?)null, "tacticaltrial");

        private static DData Args(TacticalTrial trial, params object[] keyValues)
        {
            DData args = new DData(keyValues);
            args.SetInt("id", Id);
            args.SetLong("version", trial.StartTime);
            return args;
        }

        private static TacticalTrial Trial(Role role) => role.GetTheme<TacticalTrial>(Id);

        /// <summary>
        /// A tutorial battle of the stage with the activity's hero (pool row 1) in slot 101, then its result.
        /// </summary>
        private static DData Tutorial(GameClient client, TacticalTrial trial, int stage)
        {
            DData battle = client.Call(15116, Args(trial, "stage", stage, "formation", new[] { new DData("slot", 101, "pool", 1) }));
            return client.Call(15117, Args(trial, "token", battle.QueryLong("token")));
        }

        /// <summary>
        /// A role whose player team (castle, knight, berserker) becomes its defence, with the
        /// tutorial won (the trial is unlocked), logged in again on a new client after it was saved
        /// and loaded; the new client.
        /// </summary>
        private static GameClient Unlocked(ZoneFixture server, out Role role, out TacticalTrial trial)
        {
            using (GameClient first = new GameClient(server.GameOuter))
            {
                role = Login(first, out _);
                TeamEns team = role.Teams.Create((int)TeamType.Player);
                foreach ((int slot, int unitId) in new[] { (10000, Castle), (101, Knight), (201, Berserker) })
                {
                    role.AddUnit(unitId, 1, "test");
                    team.UnitUp(slot, role.UnitContainer.GetUnitByClassId(unitId));
                }
                Tutorial(first, Trial(role), 1);
                Tutorial(first, Trial(role), 2);
            }
            long guid = role.Guid;
            Assert.True(NetFixture.Pump(() => PlayerComponent.Instance.Get(guid) == null));
            GameClient client = new GameClient(server.GameOuter);
            client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", role.Name));
            role = PlayerComponent.Instance.Get(guid).Role;
            trial = Trial(role);
            return client;
        }

        [Fact]
        public void TutorialBattlesAreCheckedByTheBattleProcessAndUnlockTheTrial()
        {
            using ZoneFixture server = Start();
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            TacticalTrial trial = Trial(role);
            Assert.False(client.Call(15164, Args(trial)).QueryBoolean("unlocked"));
            Assert.Equal("NotOpen", Error(client.Call(15116, Args(trial, "stage", 2, "formation", new[] { new DData("slot", 101, "pool", 1) }))));
            Assert.Equal("Data_Error", Error(client.Call(15116, Args(trial, "stage", 1, "formation", new[] { new DData("slot", 201, "pool", 2) }))));

            // A cancelled battle is kept as lost: its result replays the cancel and pays nothing.
            long token = client.Call(15116, Args(trial, "stage", 1, "formation", new[] { new DData("slot", 101, "pool", 1) })).QueryLong("token");
            Assert.True(client.Call(15118, Args(trial, "token", token)).QueryBoolean("cancelled"));
            Assert.True(client.Call(15117, Args(trial, "token", token)).QueryBoolean("cancelled"));
            Assert.Equal("Battle_NotMatch", Error(client.Call(15117, Args(trial, "token", token + 1))));
            Assert.Equal(0, role.Profile.Diamond);

            // A won stage pays its bonus (50); the trial stays locked until every stage is won.
            DData won = Tutorial(client, trial, 1);
            Assert.True(won.QueryBoolean("iswin"), won.ToJson());
            Assert.Equal(50, role.Profile.Diamond);
            Assert.Equal(0, trial.UnlockTime);

            // The last stage pays its bonus and the tutorial's (100) and unlocks the trial with 20 tries.
            DData last = Tutorial(client, trial, 2);
            Assert.Equal(200, role.Profile.Diamond);
            Assert.Equal(new[] { 1, 2 }, role.TacticalTrialInfo.GetCompletedStages(Lancer));
            Assert.True(last.QueryData("totalBonus").QueryList<DData>("list").Any());
            Assert.True(trial.UnlockTime > 0);
            Assert.Equal(20, trial.FreeTimes);
        }

        /// <summary>
        /// The unlock copies the player team into the defence team (kept over a reload), the
        /// formation places the system hero in the attack team, and the zone answers the info,
        /// the opponents (five of seats 200–250 and the top ten), a target's team and the battle,
        /// fought by the battle process and settled by the zone; its report is kept under the role.
        /// </summary>
        [Fact]
        public void FormationAndMatchLeadToABattleSettledByTheZone()
        {
            using ZoneFixture server = Start();
            using GameClient client = Unlocked(server, out Role role, out TacticalTrial trial);
            Assert.Equal(3, role.Player.GetTeamDb(TeamType.TacticalTrial).QueryData("team").QueryList<DData>("SlotInfos").Count);
            long knight = role.UnitContainer.GetUnitByClassId(Knight).IID;
            Assert.Equal("Data_Error", Error(client.Call(15110, Args(trial, "formation", new[] { new DData("slot", 101, "iid", knight) }))));
            Assert.Null(Error(client.Call(15110, Args(trial, "formation", new[] { new DData("slot", 101, "iid", SystemHero), new DData("slot", 102, "iid", knight) }))));
            Assert.Equal(101, trial.GetInt("systemSlot"));
            Assert.Equal(knight, Assert.Single(role.GetTeam(TeamType.TacticalTrialAttack).ID2Unit).Value);
            // The defence holds slot 101, so the system hero attacks from 103.
            Assert.Equal("Data_Error", Error(client.Call(15111, Args(trial, "slot", 201))));
            Assert.Null(Error(client.Call(15111, Args(trial, "slot", 103))));

            Assert.Equal(0, client.Call(15164, Args(trial)).QueryInt("rank"));
            Assert.Equal("DestinyArena_Rank_Change", Error(client.Call(15162, Args(trial, "rank", 200, "enemy", "Robot200"))));
            RankMember[] list = client.Call(15165, Args(trial)).QueryList<RankMember>("list").ToArray();
            Assert.Equal(15, list.Length);
            Assert.All(list.Take(5), x => Assert.InRange(x.Score, 200, 250));
            RankMember target = list[0];
            Assert.NotNull(client.Call(15162, Args(trial, "rank", (int)target.Score, "enemy", target.Guid)).QueryData("team"));

            DData result = client.Call(15163, Args(trial, "rank", (int)target.Score, "enemy", target.Guid));
            Assert.Null(Error(result));
            Assert.Equal(trial.StartTime, result.QueryLong("version"));
            Assert.Equal(target.Guid, result.QueryData("record").QueryString("enemy"));
            Assert.Contains(result.QueryData("battle").QueryData("team").QueryData("team").QueryList<DData>("SlotInfos"), x => x.QueryLong("IID") == SystemHero && x.QueryInt("Slot") == 103);
            Assert.Equal(19, trial.FreeTimes);
            Assert.NotNull(client.Call(1209, new DData("type", (int)BattleType.TacticalTrial, "group", role.Guid, "id", result.QueryData("record").QueryString("id"))).Query("record"));
            Assert.Empty(SingleComponent<ZoneThemeComponent>.Instance.GetHandler<ZTheme_TacticalTrial>(Id).Domain.InBattleDict);
        }

        /// <summary>
        /// The zone's daily reward is paid once; tries are bought only once the free ones are used,
        /// at the price quoted (50, 100, …) and with the diamonds for it, twelve a day at most.
        /// </summary>
        [Fact]
        public void TheDailyRewardIsPaidOnceAndTriesAreBoughtAtTheirQuote()
        {
            using ZoneFixture server = Start();
            using GameClient client = Unlocked(server, out Role role, out TacticalTrial trial);
            long day = DateMgr.Game.GetDayStartTime();
            Assert.Equal("Activity_Bonused", Error(client.Call(15166, Args(trial, "day", day))));
            SingleComponent<ZoneThemeComponent>.Instance.GetHandler<ZTheme_TacticalTrial>(Id).Domain.Members.AddMember(RadixHelper.UID(role.Guid)).DailyBonuses =
                new DData(day.ToString(), new DData("rank", 200, "items", new[] { 1002 }, "amounts", new[] { 20 }, "state", 0));
            Assert.NotNull(client.Call(15164, Args(trial)).QueryData("daily"));
            Assert.Null(Error(client.Call(15166, Args(trial, "day", day))));
            Assert.Equal(220, role.Profile.Diamond);
            Assert.Equal("Activity_Bonused", Error(client.Call(15166, Args(trial, "day", day))));

            DData quote = client.Call(15115, Args(trial, "count", 2));
            Assert.True(quote.QueryBoolean("quoteChanged"));
            trial.FreeTimes = 0;
            Assert.Equal("Data_Error", Error(client.Call(15115, Args(trial, "count", 13))));
            DData two = Args(trial, "count", 2, "day", trial.DailyRefreshTime, "bought", 0, "price", 150);
            Assert.Null(Error(client.Call(15115, two)));
            Assert.Equal(70, role.Profile.Diamond);
            Assert.Equal(2, trial.PaidTimes);
            // The same quote again is stale; the fresh one (150) costs more than is left.
            Assert.True(client.Call(15115, two).QueryBoolean("quoteChanged"));
            Assert.Equal("NotEnough_Diamond", Error(client.Call(15115, Args(trial, "day", trial.DailyRefreshTime, "bought", 2, "price", 150))));
        }

        /// <summary>
        /// The link picks a battle hero of the activity and a hero of the role to inherit from (a
        /// new battle hero resets the own-hero choice and the system slot); own mode needs a unit
        /// of the battle hero; only a stage's key is read.
        /// </summary>
        [Fact]
        public void LinkOwnAndReadKeepToTheActivitysHeroesAndStages()
        {
            using ZoneFixture server = Start();
            using GameClient client = Unlocked(server, out Role role, out TacticalTrial trial);
            role.Teams.Create((int)TeamType.HeroMatch).UnitUp(10000, role.UnitContainer.GetUnitByClassId(Castle));
            long knight = role.UnitContainer.GetUnitByClassId(Knight).IID;

            Assert.Equal("Data_Error", Error(client.Call(15114, Args(trial, "own", true))));
            role.AddUnit(Lancer, 1, "test");
            Assert.Null(Error(client.Call(15114, Args(trial, "own", true))));
            Assert.True(trial.UseOwnHero);

            Assert.Equal("Data_Error", Error(client.Call(15112, Args(trial, "unit", knight, "hero", Knight))));
            Assert.Null(Error(client.Call(15112, Args(trial, "unit", knight, "hero", 12002))));
            Assert.Equal(12002, TacticalTrialConfig.GetBattleHero(trial));
            Assert.False(trial.UseOwnHero);
            Assert.Equal(knight.ToString(), trial.LinkedUnitId);

            Assert.Equal("Data_Error", Error(client.Call(15113, Args(trial, "key", 9))));
            Assert.Null(Error(client.Call(15113, Args(trial, "key", 2))));
            Assert.Equal(new[] { 2 }, trial.ReadStageKeys);
            Assert.True(client.Call(15167, Args(trial)).QueryBoolean("guide"));
        }

        /// <summary>
        /// The rules the jobs rest on: the price of bought tries, whom a rank may challenge and
        /// which opponents it is shown, and the stage order of the tutorial.
        /// </summary>
        [Fact]
        public void PricesOpponentsAndStageOrderFollowTheTrialsRules()
        {
            int[] prices = { 50, 100, 150, 200 };
            Assert.Equal(50 + 100 + 150, TacticalTrialRules.GetBuyTotalPrice(0, 3, prices));
            Assert.Equal(200 * 3, TacticalTrialRules.GetBuyTotalPrice(9, 3, prices));
            Assert.Equal(-1, TacticalTrialRules.GetBuyTotalPrice(10, 3, prices));
            Assert.Equal(-1, TacticalTrialRules.GetBuyPrice(0, new[] { 50, 0 }));

            Assert.True(TacticalTrialRules.CanChallenge(0, 200));
            Assert.False(TacticalTrialRules.CanChallenge(0, 199));
            Assert.True(TacticalTrialRules.CanChallenge(30, 15));
            Assert.False(TacticalTrialRules.CanChallenge(30, 30));
            Assert.False(TacticalTrialRules.CanChallenge(1, 2));
            Assert.Equal(new[] { 15, 16, 17, 18, 19 }, TacticalTrialRules.SelectOpponentRanks(30, new[] { 0, 0, 0, 0 }));
            Assert.Equal(Enumerable.Range(1, 10), TacticalTrialRules.SelectOpponentRanks(7, null));

            int[] keys = { 1, 2, 3 };
            Assert.True(TacticalTrialRules.IsStageUnlocked(1, keys, null));
            Assert.False(TacticalTrialRules.IsStageUnlocked(3, keys, new[] { 2 }));
            Assert.True(TacticalTrialRules.IsStageUnlocked(3, keys, new[] { 1, 2 }));
            Assert.Equal(new long[] { 86400, 2 * 86400 }, TacticalTrialRules.GetDailyBalanceTimes(0, 3 * 86400, 0, 10 * 86400));
        }
    }
}
