using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The welcome-back and wish themes started by their client command (Data/Theme's rows 400–449).
    /// </summary>
    [Collection("Scene")]
    public class ThemeWelcomeBackTests
    {
        /// <summary>
        /// The welcome-back sign theme (400) pays a logged-in day only inside a window, which opens
        /// for a level-60 role back after ten days away; a day is paid once.
        /// </summary>
        [Fact]
        public void WelcomeBackSignPaysALoggedInDayOnceInsideTheWindow()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            DData day1 = new DData("id", 400, "day", 1);
            Assert.Equal("Data_Error", Error(client.Call(15134, day1.Clone())));

            ThemeWelcomeBackSign theme = role.GetTheme<ThemeWelcomeBackSign>(400);
            role.Figure.Level = 60;
            role.Figure.LastOfflineTime = DateMgr.Game.Now - 11 * 86400L;
            theme.WelcomeBackEnter();
            Assert.True(theme.IsInStartupState());

            Assert.Null(Error(client.Call(15134, day1.Clone())));
            Assert.Equal(100, role.Profile.Gold);
            Assert.Equal("Data_Error", Error(client.Call(15134, day1)));
            Assert.Equal("Data_Error", Error(client.Call(15134, new DData("id", 400, "day", 2))));
        }

        /// <summary>
        /// The wish draw theme (401) takes as its wish only a number its wish table holds.
        /// </summary>
        [Fact]
        public void WishDrawSetTakesOnlyAConfiguredWish()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Data_Error", Error(client.Call(15027, new DData("id", 401, "wish", 2))));
            Assert.Null(Error(client.Call(15027, new DData("id", 401, "wish", 1))));
            Assert.Equal(1, role.GetTheme<ThemeWishDraw>(401).ProgValue);
        }
    }
}
