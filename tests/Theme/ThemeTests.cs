/*
 * Runs in-process Game servers on a temporary copy of the repo's theme data and drives theme
 * commands through a logged-in GameClient. ThemeScene appends two extra rows to ThemesConfig.bytes
 * before the server starts. The tests then read the role directly from PlayerComponent to check
 * its state or set it up. Login and Error are shared with the other theme test classes through a
 * static import. The collection attribute places every test in the Scene collection.
 */
using System;
using System.IO;
using System.Linq;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// A Game process started in-process on a copy of the repo's Data whose ThemesConfig adds a
    /// theme opening two seconds after the start for three seconds, and one that ended a day ago.
    /// </summary>
    public sealed class ThemeScene : IDisposable
    {
        /// <summary>
        /// Config id of the appended row that starts two seconds after construction and lasts three
        /// seconds.
        /// </summary>
        public const int Short = 190;

        /// <summary>
        /// Config id of the appended row whose start time is two days before construction.
        /// </summary>
        public const int Ended = 191;

        private readonly NetFixture m_Server;

        /// <summary>
        /// Temporary directory holding the copied theme data; Dispose deletes it.
        /// </summary>
        private readonly string m_Theme;

        /// <summary>
        /// The optional rows2 text goes right after the Ended row and before the closing bracket,
        /// so it must begin with a comma to keep the JSON array valid.
        /// </summary>
        public ThemeScene(string rows2 = "")
        {
            string theme = Path.Combine(TestHelper.RepoRoot, "Data", "Theme");
            // A fresh Guid in the directory name keeps each scene's copy apart from the others.
            m_Theme = Path.Combine(Path.GetTempPath(), "theme-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Theme);
            foreach (string file in Directory.GetFiles(theme))
                File.Copy(file, Path.Combine(m_Theme, Path.GetFileName(file)));
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // Strips trailing whitespace and then the array's closing bracket so that new rows can
            // be appended before the bracket is written back.
            string rows = File.ReadAllText(Path.Combine(theme, "ThemesConfig.bytes")).TrimEnd().TrimEnd(']');
            rows += $@",
  {{ ""Id"": {Short}, ""Name"": ""Short"", ""ThemeId"": 1003, ""StartTime"": ""{DateMgr.Game.GetTimeDesc(now + 2, "yyyyMMddHHmmss")}"", ""Duration"": 3, ""DurationUnit"": ""Second"" }},
  {{ ""Id"": {Ended}, ""Name"": ""Ended"", ""ThemeId"": 1003, ""StartTime"": ""{DateMgr.Game.GetTimeDesc(now - 2 * 86400, "yyyyMMddHHmmss")}"", ""Duration"": 1 }}{rows2}
]";
            File.WriteAllText(Path.Combine(m_Theme, "ThemesConfig.bytes"), rows);
            // The server starts only after the edited config is written, so it loads the copy
            // passed under the key Theme.
            m_Server = new NetFixture("Game", ("Theme", m_Theme));
        }

        public int GameOuter => m_Server.GameOuter;

        public void Dispose()
        {
            // The server is disposed before the directory is deleted, so the data files are no
            // longer in use when they are removed.
            m_Server.Dispose();
            Directory.Delete(m_Theme, true);
        }
    }

    [Collection("Scene")]
    public class ThemeTests
    {
        /// <summary>
        /// Each call logs in with a new random account. The guid string in the reply is turned back
        /// into a UID and used to look up the live Role in the same process.
        /// </summary>
        internal static Role Login(GameClient client, out DData reply)
        {
            reply = client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", "theme-" + Guid.NewGuid().ToString("N")));
            return PlayerComponent.Instance.Get(RadixHelper.UID(reply.QueryString("guid"))).Role;
        }

        /// <summary>
        /// Returns null when the reply has no error key, which is why the tests check success with
        /// Assert.Null.
        /// </summary>
        internal static string Error(DData reply) => reply.QueryString(ResponseUtil.ErrorKey);

        [Fact]
        public void ThemesOpenOnTheirScheduleAreSyncedToTheRoleAndDroppedWhenTheyClose()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client, out DData reply);
            DData themes = reply.QueryData("themes");
            // Theme 101 comes from the repo's own config and is open at login. Short starts two
            // seconds later, and Ended is outside its window.
            Assert.True(themes.ContainsKey("101"), reply.ToJson());
            Assert.False(themes.ContainsKey(ThemeScene.Short.ToString()));
            Assert.False(themes.ContainsKey(ThemeScene.Ended.ToString()));

            // Pumps the server until its schedule opens Short, giving up at the limit of 6000.
            Assert.True(NetFixture.Pump(() => role.GetTheme(ThemeScene.Short) != null, 6000));
            Theme theme = role.GetTheme(ThemeScene.Short);
            // The 3 is Short's Duration with DurationUnit Second.
            Assert.Equal(3, theme.EndTime - theme.StartTime);
            Assert.True(NetFixture.Pump(() => role.GetTheme(ThemeScene.Short) == null, 6000));
            Assert.False(ThemeComponent.Instance.Opening.ContainsKey(ThemeScene.Short));
            // Once the theme is closed, the same command on Short is refused with
            // Activity_Expired.
            Assert.Equal("Activity_Expired", Error(client.Call(15016, new DData("id", ThemeScene.Short, "no", 1))));
        }

        [Fact]
        public void SharedVerbsClaimTasksAfterProgressAndShopAndBuyOnlyWithTheCost()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client, out _);

            // Task 1 of the draw theme: ten draws (task pool 37), 20 diamonds.
            Assert.Equal("Activity_NotFinish", Error(client.Call(15017, new DData("id", 102, "task", 1))));
            // Adds progress straight to pool 37 instead of playing ten draws.
            role.AddThemeProg(37, 10);
            DData reply = client.Call(15017, new DData("id", 102, "task", 1));
            Assert.Null(Error(reply));
            Assert.Equal(20, role.Profile.Diamond);
            Assert.Equal("Activity_Bonused", Error(client.Call(15017, new DData("id", 102, "task", 1))));

            // Shop row 1 costs 100 gold for one diamond.
            Assert.Equal("NotEnough_Gold", Error(client.Call(15018, new DData("id", 104, "no", 1, "num", 1))));
            // Exactly the 100 gold the row costs, so gold is back at zero afterwards.
            role.GiveBonus(ItemType.Gold, 100, "test");
            Assert.Null(Error(client.Call(15018, new DData("id", 104, "no", 1, "num", 1))));
            // The 20 diamonds from the task plus the one bought make 21.
            Assert.Equal(21, role.Profile.Diamond);

            // Gift row 1 costs 60 diamonds for 500 gold.
            Assert.Equal("NotEnough_Diamond", Error(client.Call(15015, new DData("id", 103, "no", 1, "num", 1))));
            // The 21 diamonds plus 39 make exactly the 60 the gift costs, which leaves 0 diamonds
            // and 500 gold.
            role.GiveBonus(ItemType.Diamond, 39, "test");
            Assert.Null(Error(client.Call(15015, new DData("id", 103, "no", 1, "num", 1))));
            Assert.Equal(0, role.Profile.Diamond);
            Assert.Equal(500, role.Profile.Gold);

            Assert.Null(Error(client.Call(15020, new DData("id", 104))));
            Assert.True(role.GetTheme(104).NewFlag);
        }

        [Fact]
        public void DrawSpendsTheThemeItemAndIsRefusedWithoutIt()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("NotEnough_Item", Error(client.Call(15003, new DData("id", 102, "num", 1))));

            role.GiveBonus(ItemType.Item, 2002, 1, "test");
            DData reply = client.Call(15003, new DData("id", 102, "num", 1));
            Assert.Null(Error(reply));
            Assert.Equal(0, role.GetItemNum(2002));
            Assert.True(role.Profile.Gold > 0 || role.Profile.Diamond > 0, reply.ToJson());
        }

        [Fact]
        public void CarnivalCardMatchesPairsForScoreAndBuysTimesWithDiamonds()
        {
            using ThemeScene scene = new ThemeScene();
            using GameClient client = new GameClient(scene.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Error(client.Call(15004, new DData("id", 101, "level", 1))));
            CarnivalCard card = role.GetTheme<CarnivalCard>(101);

            // Number of cards on level 1, which the loops scan as positions 1 to count.
            int count = CommonConfig.CarnivalCardLevelNum[1];
            int lhs = 0, rhs = 0;
            // Finds the first pair of positions holding equal non-zero values. The inner break
            // leaves the row, and the rhs check stops the outer loop.
            for (int i = 1; i <= count && rhs == 0; i++)
                for (int j = i + 1; j <= count; j++)
                    if (card.GetCardValue(i) != 0 && card.GetCardValue(i) == card.GetCardValue(j))
                    {
                        lhs = i;
                        rhs = j;
                        break;
                    }
            Assert.NotEqual(0, rhs);
            Assert.Null(Error(client.Call(15006, new DData("id", 101, "lhs", lhs, "rhs", rhs))));
            Assert.True(card.Score > 0);

            // The role has no diamonds at this point, so buying a time is refused.
            Assert.Equal("NotEnough_Diamond", Error(client.Call(15008, new DData("id", 101, "num", 1))));
        }
    }
}
