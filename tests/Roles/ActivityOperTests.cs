/*
 * Sends the activity_oper GM command to the Game role as inner message 103 and reads back what it
 * changed in Redis and on the role. Oper wraps the role guid and the operation arguments, Load
 * reads one key from the common Redis, and NewRole makes a player under a random name so runs
 * never share a role. Each test seeds its state first, then checks the results of each operation
 * type.
 */
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The GM command activity_oper through 103 on one process of Game, GameZone and GameArea:
    /// the top of rank 1001 handed to the zone's lucky codes (type 7, theme 620) and to area
    /// service 2's (type 6, theme 621), the area's dropped (type 5), and the tactical trial's reset
    /// (types 8 and 9, theme 520).
    /// </summary>
    [Collection("Scene")]
    public class ActivityOperTests
    {
        private static DData Oper(long guid, DData args)
        {
            return NetFixture.Wait(InnerCommand.Send(AppType.Game, 103, new DData("cmd", "activity_oper", "guid", guid, "args", args)));
        }

        private static DData Load(string key) => NetFixture.Wait(Redis.COMMON.LoadDDataAsync(key));

        private static long NewRole()
        {
            return NetFixture.Wait(SingleComponent<PlayerComponent>.Instance.GetOrCreate("activity-oper-" + System.Guid.NewGuid().ToString("N"))).Guid;
        }

        [Fact]
        public void TopRanksGetTheZonesAndTheAreasCodesAndTheAreaDropsItsOwn()
        {
            using RolesScene scene = new RolesScene("Game,GameZone,GameArea");
            // Reads the cluster config again so that the area services it lists can be reached by
            // the area operations below.
            App.ReloadCluster();
            // Removes keys left by earlier runs, so the counts below start from zero.
            foreach (string key in new[] { "rank:1001:0:0", "luckycode:620:p1", "area:2:luckycode:621:p1" })
                NetFixture.Wait(Redis.COMMON.SafeRemoveKeyAsync(key));
            RolesScene.Wait(SingleComponent<ZoneThemeComponent>.Instance.LoadLuckyCodes());
            long guid = NewRole();
            // Puts the new role into rank 1001 with score 10, so it is a top entry when types 7
            // and 6 run.
            RolesScene.Wait(Api.Rank.TryInsertAsync(1001, 0, guid.UID(), 10, 0));

            Assert.True(ErrType.IsSuccess(Oper(guid, new DData("type", 7))));
            Assert.True(ErrType.IsSuccess(Oper(guid, new DData("type", 6))));
            // each top role is reported three times
            Assert.Equal(3, Load("luckycode:620:p1").QueryInt("p1"));
            Assert.Equal(3, Load("area:2:luckycode:621:p1").QueryInt("p1"));
            // In p2, the entry "3" must name this role under p1.
            Assert.Equal(guid, Load("area:2:luckycode:621:p2").QueryData("3").QueryLong("p1"));

            Assert.True(ErrType.IsSuccess(Oper(guid, new DData("type", 5, "id", 621))));
            // Type 5 with id 621 drops the whole area key, while the zone's 620 count stays at 3.
            Assert.Null(Load("area:2:luckycode:621:p1"));
            Assert.Equal(3, Load("luckycode:620:p1").QueryInt("p1"));
            // The area service still answers an exchange for theme 621 with value 1, and id 9 has
            // no proxy.
            Assert.Equal(1, NetFixture.Wait(SingleComponent<AreaPlayServiceComponent>.Instance.GetProxy<AreaThemeServiceProxy>(2).CMD_G2AS_AREA_LUCKY_CODE_EXCHANGE(new DData("id", 621, "role", guid))).QueryInt("value"));
            Assert.Null(SingleComponent<AreaPlayServiceComponent>.Instance.GetProxy<AreaThemeServiceProxy>(9));
        }

        [Fact]
        public void TacticalTrialResetRunsOnTheZoneThenSavesTheRolesCountersAndTheTutorialNeedsTheHero()
        {
            using ZoneFixture server = new ZoneFixture("Game,GameZone", ((string, string)?)null, "tacticaltrial");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = ThemeTests.Login(client, out _);
            long guid = role.Guid;
            TacticalTrial trial = role.GetTheme<TacticalTrial>(520);
            trial.FreeTimes = 1;
            trial.PaidTimes = 2;

            // With the current StartTime as the version, type 8 echoes the version and resets the
            // role to 5 free and 0 paid times; a stale version gets Activity_Over.
            Assert.Equal(trial.StartTime, Oper(guid, new DData("type", 8, "id", 520, "version", trial.StartTime)).QueryLong("version"));
            Assert.Equal(5, trial.FreeTimes);
            Assert.Equal(0, trial.PaidTimes);
            Assert.Equal("Activity_Over", Oper(guid, new DData("type", 8, "id", 520, "version", 1)).QueryString(ResponseUtil.ErrorKey));

            // Type 9 returns the hero it was given; a second hero under the same version gets
            // Data_Expired.
            Assert.Equal(12001, Oper(guid, new DData("type", 9, "id", 520, "version", trial.StartTime, "hero", 12001)).QueryInt("hero"));
            Assert.Equal("Data_Expired", Oper(guid, new DData("type", 9, "id", 520, "version", trial.StartTime, "hero", 12002)).QueryString(ResponseUtil.ErrorKey));
        }
    }
}
