/*
 * Each test starts a Game server in process, logs a fresh account in through a real client, then
 * takes the server's own Role from PlayerComponent and calls its rules directly, sometimes mixed
 * with client commands on the same role. Login has to come first, because the role exists only
 * once the login reply is back.
 */
using System;
using System.Collections.Generic;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The role rules (RoleExtension) on the role a new account gets by logging in to the game
    /// server; the made-up rows they read are Data/ItemConfig, BoxConfig, UnlockConfig and
    /// OnlineRewardConfig.
    /// </summary>
    [Collection("Scene")]
    public class RoleRuleTests
    {
        private static Role Login(GameClient client, string account)
        {
            // A GUID suffix makes every account name new, so each test gets a role with default
            // holdings rather than one left by an earlier run.
            DData reply = client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", account + "-" + Guid.NewGuid().ToString("N")));
            // The reply carries the guid as text, and RadixHelper.UID turns it into the numeric
            // key PlayerComponent uses. The Role returned is the live server object, so direct
            // changes are what later client calls see.
            return PlayerComponent.Instance.Get(RadixHelper.UID(reply.QueryString("guid"))).Role;
        }

        [Fact]
        public void TheBlessCommandIsRefusedWithoutItsItemAndPaysItWhenTheRoleHasIt()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, "bless");

            // With no item 1100 held, command 1217 answers with the NotEnough_Item key and
            // BlessLevel stays 0.
            Assert.Equal("NotEnough_Item", client.Call(1217, new DData("num", 2)).QueryString(ResponseUtil.ErrorKey));
            Assert.Equal(0, role.Profile.BlessLevel);

            // Worked case: with 3 of item 1100, a request for num 2 raises BlessLevel from 0 to 2
            // and leaves 1 item, so each level costs one item.
            role.GiveBonus(1100, 3, "test");
            Assert.True(ErrType.IsSuccess(client.Call(1217, new DData("num", 2))));
            Assert.Equal(2, role.Profile.BlessLevel);
            Assert.Equal(1, role.GetItemNum(1100));
        }

        [Fact]
        public void CurrenciesAreAddedRewardedCheckedAndUsed()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, "coins");

            // CheckCostX names what is short (gold, diamond or a plain item) and returns null when
            // the cost can be paid; a negative amount gives Data_Error.
            Assert.Equal("NotEnough_Gold", role.CheckCostX(ItemConfig.Gold, 10));
            Assert.Equal("NotEnough_Diamond", role.CheckCostX(ItemConfig.Diamond, 1));
            Assert.Equal("NotEnough_Item", role.CheckCostX(1100, 1));
            Assert.Equal("Data_Error", role.CheckCostX(ItemConfig.Gold, -1));

            role.GiveBonus(ItemType.Gold, 100, "test");
            role.GiveBonus(BonusInfo.Build(ItemType.Diamond, 7, ItemConfig.Diamond), "test");
            Assert.Equal(100, role.Profile.Gold);
            // CheckCost is the boolean form: it holds at exactly the balance (100 of 100) and
            // fails one above it.
            Assert.True(role.CheckCost(ItemConfig.Gold, 100));
            Assert.False(role.CheckCost(ItemConfig.Gold, 101));
            Assert.Null(role.CheckCostX(ItemConfig.Diamond, 7));

            // Cost takes the same two shapes as GiveBonus: 100 - 30 leaves 70 gold, and spending
            // the 7 diamonds leaves 0.
            role.Cost(ItemConfig.Gold, 30, "test");
            role.Cost(BonusInfo.Build(ItemType.Diamond, 7, ItemConfig.Diamond), "test");
            Assert.Equal(70, role.Profile.Gold);
            Assert.Equal(0, role.Profile.Diamond);

            // ExportBonus lists what was granted, not the balance, so gold shows 100 although only
            // 70 remain.
            List<DData> bonus = role.ExportBonus().QueryDataList("list");
            Assert.Contains(bonus, b => b.QueryInt("id") == ItemConfig.Gold && b.QueryLong("num") == 100);
            Assert.Contains(bonus, b => b.QueryInt("id") == ItemConfig.Diamond && b.QueryLong("num") == 7);
        }

        [Fact]
        public void AnObtainBoxGivesEachOfItsItemsForEveryBoxOpened()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, "box");

            // Opening zero boxes returns 0 and leaves the reward map null rather than empty.
            Assert.Equal(0, role.UseBox(3001, 0, "test", out Dictionary<int, int> none));
            Assert.Null(none);
            // Two of box 3001 give 4 of item 1100 and 100 gold, which is 2 and 50 per box, and the
            // same amounts reach the holdings.
            Assert.Equal(2, role.UseBox(3001, 2, "test", out Dictionary<int, int> rewards));
            Assert.Equal(4, rewards[1100]);
            Assert.Equal(100, rewards[ItemConfig.Gold]);
            Assert.Equal(4, role.GetItemNum(1100));
            Assert.Equal(100, role.Profile.Gold);
        }

        [Fact]
        public void RecordsCountKeepTheirMaximumAndFlagChangesOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, "records");

            role.SetRecord(RecordType.HeroLevel, 5);
            role.AddRecord(RecordType.HeroLevel, 3);
            Assert.Equal(8, role.GetRecord(RecordType.HeroLevel));
            // SetMaxRecord writes only a larger value and says whether it did: 4 loses to 8, and
            // 10 wins.
            Assert.False(role.SetMaxRecord(RecordType.HeroLevel, 4));
            Assert.True(role.SetMaxRecord(RecordType.HeroLevel, 10));
            Assert.Equal(10, role.GetRecord(RecordType.HeroLevel));
            // AddRecord does not clamp at zero: 10 - 15 = -5, then + 3 gives -2.
            role.AddRecord(RecordType.HeroLevel, -15);
            role.AddRecord(RecordType.HeroLevel, 3);
            Assert.Equal(-2, role.GetRecord(RecordType.HeroLevel));

            // This SetRecord form keeps a set of values per type and returns true only for a new
            // value, so the second 42 reports no change.
            Assert.True(role.SetRecord(RecordType.UnitActivation, 42, true));
            Assert.False(role.SetRecord(RecordType.UnitActivation, 42, true));
            Assert.True(role.HasRecord(RecordType.UnitActivation, 42));
            Assert.False(role.HasRecord(RecordType.UnitActivation, 43));

            // Daily records are kept apart: 2 + 1 reads 3 from GetDailyRecord, while GetRecord
            // with the same type reads 0.
            role.AddDailyRecord(DailyRecordType.HalloweenDraw, 2);
            role.AddDailyRecord(DailyRecordType.HalloweenDraw, 1);
            Assert.Equal(3, role.GetDailyRecord(DailyRecordType.HalloweenDraw));
            Assert.Equal(0, role.GetRecord(DailyRecordType.HalloweenDraw));
        }

        [Fact]
        public void ARemovedUnitLeavesNoLinkToItOnEitherSide()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, "links");
            foreach (int unitId in new[] { BattleTestHelper.Lancer, BattleTestHelper.Knight, BattleTestHelper.Cleric })
                role.AddUnit(unitId, 1, "test");
            UnitEns main = role.UnitContainer.GetUnitByClassId(BattleTestHelper.Lancer);
            UnitEns follower = role.UnitContainer.GetUnitByClassId(BattleTestHelper.Knight);
            // The links below chain through the unit to be removed (main ← removed ← follower),
            // and each pair is set on both sides at once.
            UnitEns removed = role.UnitContainer.GetUnitByClassId(BattleTestHelper.Cleric);
            (removed.Link, main.Linked) = (main.IID, removed.IID);
            (follower.Link, removed.Linked) = (removed.IID, follower.IID);
            role.ResonanceInfo.Units = new List<long>();

            // Removing the middle unit clears the links that point at it from both neighbours, so
            // follower.Link and main.Linked drop to 0.
            role.RemoveUnit(removed.IID, "test");
            Assert.Null(role.GetUnit(removed.IID));
            Assert.Equal(0, follower.Link);
            Assert.Equal(0, main.Linked);
        }

        [Fact]
        public void AnUnlockHoldsUnlessItsConfigIsDisabled()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, "unlock");

            // A new role has 150 locked. After SetUnlock, 150 holds but 140 still reads false, so
            // IsUnlock checks more than whether SetUnlock was called.
            Assert.False(role.IsUnlock(150));
            role.SetUnlock(150);
            role.SetUnlock(140);
            Assert.True(role.IsUnlock(150));
            Assert.False(role.IsUnlock(140));
        }

        [Fact]
        public void AForgeNeedsAnUnlockedSlotKeepsItsGroupAndInstallsOnlyOnAnEmptyNode()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = Login(client, "forge");
            // With slots 301, 302 and 304 locked there is no pool, and the forge fails with a text
            // message.
            foreach (int slot in new[] { 301, 302, 304 })
                role.Profile.SetSlotUnlock(slot, false);

            Assert.False(role.TryGeneratePartExForgeResult(out _, out string refused));
            Assert.Contains("没有可用的新组件奖池", refused);
            foreach (int slot in new[] { 301, 302, 304 })
                role.Profile.SetSlotUnlock(slot, true);
            // Once the slots are open, the forge succeeds, keeps its chosen group under fg (1 to
            // 3) and returns a result with a non-zero rid.
            Assert.True(role.TryGeneratePartExForgeResult(out DData result, out string error), error);
            Assert.InRange(role.PartExInfo.GetInt("fg"), 1, 3);
            Assert.NotEqual(0, result.QueryLong("rid"));

            // A forge result installs only once, creating a unit found by the returned iid; a
            // second install of it, or a DData that never came from the forge, is refused.
            Assert.True(role.TryInstallPartExForgeResult(result, out long iid, out error), error);
            Assert.NotNull(role.UnitContainer.GetUnit(iid));
            Assert.False(role.TryInstallPartExForgeResult(result, out _, out error));
            Assert.False(role.TryInstallPartExForgeResult(new DData("uid", 1), out _, out error));

            // The next forge reads the kept group instead of choosing again, so an fg of 7 makes
            // it fail with group=7 in the error.
            role.PartExInfo.SetInt("fg", 7);
            Assert.False(role.TryGeneratePartExForgeResult(out _, out error));
            Assert.Contains("group=7", error);
        }
    }
}
