/*
 * Checks the lucky-code exchange end to end, from the client through the game side to the zone,
 * plus direct zone calls via ZoneFixture.Send. Each fixture can clear named stores when it starts.
 * Clearing "luckycode" makes the zone's codes count from 1 again. The last test opens a second
 * fixture without clearing, to show that the handed-out codes and their owners survive a restart.
 */
using System.Linq;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// The lucky code (Data/Theme's row 620, pool 216, LuckyCodeTaskConfig: task 1 done on the
    /// first day, task 2 needs level 10) in one process --AppType=Game,GameZone: the game side
    /// checks the task and forwards to the zone (12040–12042), the zone hands out the codes and
    /// keeps them in the common store (luckycode:620).
    /// </summary>
    [Collection("Scene")]
    public class ThemeLuckyCodeTests
    {
        /// <summary>
        /// The theme row used by every call in these tests.
        /// </summary>
        private const int Id = 620;

        /// <summary>
        /// Only the store keys given in clear are wiped; calling Start() with none keeps earlier
        /// data.
        /// </summary>
        private static ZoneFixture Start(params string[] clear) => new ZoneFixture("Game,GameZone", null, clear);

        /// <summary>
        /// Reads the code the role's theme holds for a task index; 0 means no code was given for
        /// it.
        /// </summary>
        private static int Code(Role role, int index) => ThemeLuckyCode.CodeValue.Get(role.GetTheme<ThemeLuckyCode>(Id), index);

        [Fact]
        public void AFinishedTaskIsExchangedForTheZonesNextCodeOnce()
        {
            using ZoneFixture server = Start("luckycode");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);

            // With the store cleared, the first code the zone hands out is 1.
            Assert.Equal(1, client.Call(15012, new DData("id", Id, "index", 1)).QueryInt("value"));
            Assert.Equal(1, Code(role, 1));
            Assert.True(role.GetTheme<ThemeLuckyCode>(Id).IsTaskBonused(1));

            // 已兑换的任务、未完成的任务（等级 10）
            Assert.Equal("", Error(client.Call(15012, new DData("id", Id, "index", 1))));
            Assert.Equal("Activity_NotFinish", Error(client.Call(15012, new DData("id", Id, "index", 2))));
            Assert.Equal(0, Code(role, 2));
            // The zone's display counts one code, so the refused retry and the unfinished task
            // handed out nothing.
            Assert.Equal(1, ZoneFixture.Send(IMSGID.CMD_G2CS_ZONE_LUCKY_CODE_DISPLAY, new DData("id", Id)).QueryInt("count"));
        }

        [Fact]
        public void FromTheFourthServerDayOnlyAStrongRoleMayExchange()
        {
            using ZoneFixture server = Start("luckycode");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            role.Daily.ServerDay = 4;

            // Setting ServerDay to 4 brings in the power limit, so the exchange that succeeds on
            // the first day is refused here.
            Assert.Equal("Theme_LuckyCode_Limit", Error(client.Call(15012, new DData("id", Id, "index", 1))));
            role.Figure.MaxPower = 600000;
            // Raising MaxPower to 600000 is enough to pass the limit; the role still receives code
            // 1.
            Assert.Equal(1, client.Call(15012, new DData("id", Id, "index", 1)).QueryInt("value"));
        }

        [Fact]
        public void DisplayAndBoardShowEveryCodeInOrderAndAreKeptAcrossAStart()
        {
            long first, second;
            using (ZoneFixture server = Start("luckycode"))
            {
                using GameClient a = new GameClient(server.GameOuter), b = new GameClient(server.GameOuter);
                first = Login(a, out _).ActorId;
                second = Login(b, out _).ActorId;
                // Role a exchanges first and gets code 1; role b then gets code 2.
                a.Call(15012, new DData("id", Id, "index", 1));
                b.Call(15012, new DData("id", Id, "index", 1));
                // 排行上报（activity_oper 7）不带任务序号：同一玩家每次都得到新码
                Assert.Equal(3, ZoneFixture.Send(IMSGID.CMD_G2CS_ZONE_LUCKY_CODE_EXCHANGE, new DData("id", Id, "role", first)).QueryInt("value"));

                // 没有开放的幸运回馈：游戏服 Data_Error，跨服 Activity_Over
                Assert.Equal("Data_Error", Error(a.Call(15013, new DData("id", 999))));
                // The board query for row 520 is also refused on the game side.
                Assert.Equal("Data_Error", Error(a.Call(15014, new DData("id", 520))));
                Assert.Equal("Activity_Over", Error(ZoneFixture.Send(IMSGID.CMD_G2CS_ZONE_LUCKY_CODE_EXCHANGE, new DData("id", 520, "role", first))));
            }

            // This fixture clears nothing, so it must read back the three codes stored by the
            // first one.
            using (ZoneFixture server = Start())
            {
                using GameClient client = new GameClient(server.GameOuter);
                Login(client, out _);
                Assert.Equal(3, client.Call(15013, new DData("id", Id)).QueryInt("count"));
                DData[] list = client.Call(15014, new DData("id", Id)).QueryDataList("list", false).ToArray();
                Assert.Equal(new[] { 1, 2, 3 }, list.Select(x => x.QueryInt("value")));
                // The board lists codes in issue order with their owners: first, second, then
                // first again from the direct zone exchange.
                Assert.Equal(new[] { first, second, first }, list.Select(x => x.QueryLong("role")));
            }
        }
    }
}
