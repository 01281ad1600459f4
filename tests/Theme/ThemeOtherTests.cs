using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The other theme families started by their client command (Data/Theme's rows 300–399).
    /// </summary>
    [Collection("Scene")]
    public class ThemeOtherTests
    {
        /// <summary>
        /// An assign theme (carnival display, 302) takes only shapes the role owns; what they
        /// produce over time is paid in the theme's item when claimed.
        /// </summary>
        [Fact]
        public void AssignTakesOwnedShapesAndPaysWhatTheyProduced()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            DData set = new DData("id", 302, "items", new[] { 5001 });
            Assert.Equal("Data_Error", Error(client.Call(15031, set.Clone())));

            role.ShapeContainer.New(5001, new DData());
            Assert.Null(Error(client.Call(15031, set)));
            Assert.Equal("Activity_NoBonus", Error(client.Call(15032, new DData("id", 302))));

            role.GetTheme<ThemeAssign>(302).BalanceTime -= 3600;
            Assert.Null(Error(client.Call(15032, new DData("id", 302))));
            Assert.True(role.Profile.Gold > 0);
        }
    }
}
