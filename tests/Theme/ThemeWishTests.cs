using System.Linq;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.ThemeTests;

namespace ETServer.Tests
{
    /// <summary>
    /// Wish draws, wishes, the house, the VIP cards and the welcome-back rewards,
    /// started by their client commands (Data/Theme's rows 580–589).
    /// </summary>
    [Collection("Scene")]
    public class ThemeWishTests
    {
        /// <summary>
        /// The wish draw (580) gives its one free draw, refuses a ten-draw the role cannot pay, pays
        /// the wished hero within its guard of ten once tickets are held, and its times reward once.
        /// </summary>
        [Fact]
        public void WishDrawPaysTheWishedHeroWithinItsGuardAndTheTimesRewardOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Equal("Data_Error", Error(client.Call(15028, new DData("id", 580, "num", 1))));
            Assert.Null(Error(client.Call(15027, new DData("id", 580, "wish", 1))));
            Assert.Null(Error(client.Call(15028, new DData("id", 580, "num", 1))));
            Assert.Equal("NotEnough_Diamond", Error(client.Call(15028, new DData("id", 580, "num", 10))));
            Assert.Equal("Activity_NotFinish", Error(client.Call(15030, new DData("id", 580, "times", 10))));

            role.GiveBonus(ItemType.Item, 2002, 10, "test");
            long gold = role.Profile.Gold;
            DData reply = client.Call(15028, new DData("id", 580, "num", 10));
            Assert.Null(Error(reply));
            Assert.Equal(0, role.GetItemNum(2002));
            Assert.Contains(0, reply.QueryIntList("cards"));
            Assert.True(role.UnitContainer.GetHerosCount() > 0);
            Assert.True(role.Profile.Gold >= gold + 100, reply.ToJson());
            Assert.Equal(11, role.GetTheme<ThemeWishDraw>(580).ProgValue3);

            long diamond = role.Profile.Diamond;
            Assert.Null(Error(client.Call(15030, new DData("id", 580, "times", 10))));
            Assert.Equal(diamond + 50, role.Profile.Diamond);
            Assert.Equal("Activity_Bonused", Error(client.Call(15030, new DData("id", 580, "times", 10))));
        }

        /// <summary>
        /// The shape draw (581) draws from the pool of its wish's hero, the guard of ten included,
        /// and takes only one or ten draws.
        /// </summary>
        [Fact]
        public void ShapeDrawDrawsTheWishPoolWithItsGuard()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Error(client.Call(15027, new DData("id", 581, "wish", 1))));
            Assert.Equal("", Error(client.Call(15029, new DData("id", 581, "num", 3))));
            role.GiveBonus(ItemType.Item, 2002, 10, "test");
            DData reply = client.Call(15029, new DData("id", 581, "num", 10));
            Assert.Null(Error(reply));
            Assert.Contains(0, reply.QueryIntList("cards"));
            Assert.Equal(10, role.GetTheme<ThemeWishDraw>(581).ProgValue3);
        }

        /// <summary>
        /// A wish (582 ice-snow, 583 spring outing) takes one unlocked choice a day, a locked one is
        /// refused and a choice is dropped by choosing it again; the spring wishes chosen are mailed
        /// when the theme closes.
        /// </summary>
        [Fact]
        public void WishesTakeOneUnlockedChoiceAndTheSpringWishIsMailedAtTheClose()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.Null(Error(client.Call(15068, new DData("id", 582, "item", 1))));
            Assert.Equal("Theme_IceSnow_NoSelectCount", Error(client.Call(15068, new DData("id", 582, "item", 2))));
            Assert.Equal("Theme_IceSnow_ChargeUnlock", Error(client.Call(15068, new DData("id", 582, "item", 3))));
            Assert.Equal("Data_Error", Error(client.Call(15068, new DData("id", 582, "item", 9))));
            Assert.Null(Error(client.Call(15068, new DData("id", 582, "item", 1))));
            Assert.Equal(0, role.GetTheme<IceSnowWish>(582).SelectBonus);

            Assert.Equal("Theme_IceSnow_ChargeUnlock", Error(client.Call(15080, new DData("id", 583, "item", 1))));
            Assert.Null(Error(client.Call(15080, new DData("id", 583, "item", 2))));
            ThemeComponent.Instance.GetHandler(583).Stop(role, role.GetTheme(583));
            DData mails = null;
            Assert.True(NetFixture.Pump(() => (mails = NetFixture.Wait(Redis.USER.LoadDDataAsync(MailComponentSystem.GetKey(role.Guid)))) != null));
            DData attach = mails.Values.Cast<DData>().Single().QueryDataList("attach").Single();
            Assert.Equal(100, attach.QueryInt("num"));
        }

        /// <summary>
        /// The house (584, spring outing) refreshes a diamond task slot to a task no slot holds;
        /// its box stays locked below 20000 diamonds, then pays them all once.
        /// </summary>
        [Fact]
        public void HouseRefreshesATaskSlotAndItsBoxPaysOnlyOnceFilled()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            IceSnowHouse house = role.GetTheme<IceSnowHouse>(584);
            int[] slots = new[] { 1, 2, 3 }.Select(i => IceSnowHouse.DiamondTaskFlag.Get(house, i)).ToArray();
            Assert.Equal(3, slots.Distinct().Count());
            Assert.Null(Error(client.Call(15074, new DData("id", 584, "task", slots[1]))));
            int free = new[] { 1, 2, 3, 4 }.Single(t => !slots.Contains(t));
            Assert.Equal(free, IceSnowHouse.DiamondTaskFlag.Get(house, 2));

            Assert.Equal("Theme_IceSnow_House_Lock", Error(client.Call(15075, new DData("id", 584))));
            house.Diamond = 20000;
            Assert.Null(Error(client.Call(15075, new DData("id", 584))));
            Assert.Equal(20000, role.Profile.Diamond);
            Assert.Equal("Theme_IceSnow_House_Empty", Error(client.Call(15075, new DData("id", 584))));
        }

        /// <summary>
        /// The ice-snow card (585) pays what it has gathered once; the spring-outing card (586) and
        /// the pass's VIP part (587) pay only once VIP is bought, which the theme charge hook does (a charged bill,
        /// tested in AccountTests): the test sets it as that hook would.
        /// </summary>
        [Fact]
        public void VipCardsPayTheirPartOnlyToAVip()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            int gathered = role.GetTheme(585).ProgValue;
            Assert.True(gathered > 0);
            Assert.Null(Error(client.Call(15076, new DData("id", 585))));
            Assert.Equal(gathered, role.Profile.Diamond);
            Assert.Equal("Theme_IceSnow_Vip_Empty", Error(client.Call(15076, new DData("id", 585))));

            Assert.Equal("FireworksVip_NotActivated", Error(client.Call(15077, new DData("id", 586))));
            Assert.Null(Error(client.Call(15016, new DData("id", 587, "no", 1))));
            Assert.Equal(100, role.Profile.Gold);
            Assert.Equal("Activity_NoVip2", Error(client.Call(15016, new DData("id", 587, "no", 1))));

            role.GetTheme(586).IsVip = true;
            role.GetTheme(587).IsVip = true;
            Assert.Null(Error(client.Call(15077, new DData("id", 586))));
            Assert.True(role.Profile.Diamond > gathered);
            long diamond = role.Profile.Diamond;
            Assert.Null(Error(client.Call(15016, new DData("id", 587, "no", 1))));
            Assert.Equal(100, role.Profile.Gold);
            Assert.Equal(diamond + 20, role.Profile.Diamond);
            Assert.Equal("Activity_Bonused", Error(client.Call(15016, new DData("id", 587, "no", 1))));
        }

        /// <summary>
        /// The welcome-back first reward (588) pays once inside the window of a level-60 role back
        /// after ten days, nothing outside it; the daily reward (589) pays each logged-in day once a
        /// day of idle gold at the role's chapter and level (1440 minutes of level 1-1's ExploreGold 1).
        /// </summary>
        [Fact]
        public void WelcomeBackFirstRewardPaysOnceInsideTheWindowAndTheDailyTakesEachDayOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, out _);
            Assert.False(client.Call(15133, new DData()).ContainsKey("bonus"));
            Assert.Equal(0, role.Profile.Diamond);

            role.Figure.Level = 60;
            role.Figure.LastOfflineTime = DateMgr.Game.Now - 11 * 86400L;
            role.GetTheme<ThemeWelcomeBack>(588).WelcomeBackEnter();
            ThemeWelcomeBackDaily daily = role.GetTheme<ThemeWelcomeBackDaily>(589);
            daily.WelcomeBackEnter();
            Assert.True(client.Call(15133, new DData()).ContainsKey("bonus"));
            Assert.Equal(100, role.Profile.Diamond);
            Assert.False(client.Call(15133, new DData()).ContainsKey("bonus"));

            Assert.False(daily.IsBonused(1));
            long gold = role.Profile.Gold;
            Assert.Null(Error(client.Call(15135, new DData("id", 589))));
            Assert.True(daily.IsBonused(1));
            Assert.Equal(gold + 1440, role.Profile.Gold);
            Assert.Null(Error(client.Call(15135, new DData("id", 589))));
            Assert.Equal(gold + 1440, role.Profile.Gold);
            Assert.False(daily.IsBonused(2));
        }
    }
}
