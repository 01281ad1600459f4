using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The void clash's cross-server part (Data/Theme's row 452) in one process
    /// --AppType=Game,GameZone,Battle,Cacher: the balance reports the role's best score to the zone
    /// (12020), and the camp scores (12022, the client's 15130) sum the scores of each camp (the
    /// game server in the role's guid).
    /// </summary>
    [Collection("Scene")]
    public class ThemeVoidClashScoreTests
    {
        private const int Id = 452;

        private static ZoneFixture Start() => new ZoneFixture("Game,GameZone,Battle,Cacher", ((string, string)?)null, "voidclash");

        private static ZTheme_VoidClashBattle Handler => SingleComponent<ZoneThemeComponent>.Instance.GetHandler<ZTheme_VoidClashBattle>(Id);

        /// <summary>
        /// A guid of a role made by the game server appId.
        /// </summary>
        private static long Guid(int appId, int no) => (1L << 32) | ((long)appId << 16) | (long)no;

        private static DData Score(int appId, int no, int score) => ZoneFixture.Send(IMSGID.CMD_G2CS_THEME_VOIDCLASH_SCORE, new DData("id", Id, "guid", Guid(appId, no), "v", score));

        private static DData Camps(int appId) => ZoneFixture.Send(IMSGID.CMD_G2CS_THEME_VOIDCLASH_QUERY_SCORE, new DData("id", Id, "guid", Guid(appId, 1)));

        [Fact]
        public void AWonBalanceShowsInTheCampScores()
        {
            using ZoneFixture server = Start();
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            ThemeBattleTests.TeamUp(role, RoleTeamConfig.VoidClash1);
            Assert.Empty(client.Call(15130, new DData("id", Id)).QueryData("camps"));

            // The first six hours of the game day refuse the start (VoidClash_Time): the battle is added as 15125 adds it.
            if (ThemeExtension.IsVoidClashBattleForbiddenTime())
                role.Player.AddBattle(BattleType.VoidClash, IdGenerater.GenerateId(), TeamType.VoidClashMemA);
            else
                client.Call(15125, new DData("id", Id, "index", 1));
            Assert.Equal(15000, client.Call(15127, new DData("id", Id, "index", 1)).QueryInt("ns"));

            DData look = client.Call(15130, new DData("id", Id));
            int camp = RadixHelper.AppId(role.Guid);
            Assert.Equal(camp, look.QueryInt("camp"));
            Assert.Equal(15000, look.QueryData("camps").QueryLong(camp.ToString()));
            Assert.Equal("Activity_Over", Error(client.Call(15130, new DData("id", 999))));
        }

        /// <summary>
        /// A role's report replaces its last one; a camp's score is the sum of its roles' scores,
        /// each camp apart; a report without a role or for a theme the zone doesn't run is refused.
        /// </summary>
        [Fact]
        public void CampsSumTheLatestScoreOfEachOfTheirRoles()
        {
            using ZoneFixture server = Start();
            Assert.Null(Error(Score(1, 1, 15000)));
            Assert.Null(Error(Score(1, 1, 30000)));
            Assert.Null(Error(Score(1, 2, 4000)));
            Assert.Null(Error(Score(2, 1, 15000)));
            DData look = Camps(2);
            Assert.Equal(2, look.QueryInt("camp"));
            Assert.Equal(34000, look.QueryData("camps").QueryLong("1"));
            Assert.Equal(15000, look.QueryData("camps").QueryLong("2"));
            Assert.Equal(2, look.QueryData("camps").Count);

            Assert.Equal("Data_Error", Error(ZoneFixture.Send(IMSGID.CMD_G2CS_THEME_VOIDCLASH_SCORE, new DData("id", Id, "v", 100))));
            Assert.Equal("Activity_Over", Error(ZoneFixture.Send(IMSGID.CMD_G2CS_THEME_VOIDCLASH_SCORE, new DData("id", 999, "guid", Guid(1, 3), "v", 100))));
            Assert.Equal("Activity_Over", Error(ZoneFixture.Send(IMSGID.CMD_G2CS_THEME_VOIDCLASH_QUERY_SCORE, new DData("id", 999, "guid", Guid(1, 3)))));
            Assert.Equal(2, Camps(1).QueryData("camps").Count);
        }

        /// <summary>
        /// The scores are kept in the common store and loaded again with the handlers; a season of
        /// another start time starts with none.
        /// </summary>
        [Fact]
        public void ScoresAreKeptForTheSeasonOfTheirStartTime()
        {
            using ZoneFixture server = Start();
            Score(1, 1, 15000);
            ZoneThemeComponent zone = SingleComponent<ZoneThemeComponent>.Instance;
            ZoneFixture.Wait(zone.LoadHandlers());
            Assert.Equal(15000, Camps(1).QueryData("camps").QueryLong("1"));

            Handler.Domain.Profile.Version = Handler.StartTime - 1;
            Assert.True(ZoneFixture.Wait(Handler.Domain.FlushAsync()));
            ZoneFixture.Wait(zone.LoadHandlers());
            Assert.Empty(Camps(1).QueryData("camps"));
            Assert.Equal(Handler.StartTime, Handler.Domain.Profile.Version);
        }
    }
}
