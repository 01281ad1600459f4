/*
 * Each test starts a Game server in the process with NetFixture, logs in one or more GameClients
 * under unique accounts, and sends numbered commands. Each one checks the reply's error key or its
 * success, and reads the logged-in Role's state directly. Role state is often set on the server
 * side before a command, to put the role in the case under test. Items and diamonds given with
 * GiveBonus let the tests derive each command's cost from what is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The client commands of the first commit, each through the start's own dispatch: a game
    /// server started as the README's command does, a logged-in client sending the command.
    /// </summary>
    [Collection("Scene")]
    public class CommandTests
    {
        /// <summary>
        /// Reads the reply's error key, which the tests compare with the error name they expect.
        /// </summary>
        private static string Error(DData reply) => reply.QueryString(ResponseUtil.ErrorKey);

        /// <summary>
        /// Logs in under the prefix plus a fresh GUID so that each run gets a new role. It fails
        /// the test unless the login succeeded, and returns the role's guid string as sent to the
        /// client.
        /// </summary>
        private static string Login(GameClient client, string prefix)
        {
            DData reply = client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", prefix + Guid.NewGuid().ToString("N")));
            Assert.True(ErrType.IsSuccess(reply), reply.ToJson());
            return reply.QueryString("guid");
        }

        /// <summary>
        /// Turns the guid string into its numeric id with RadixHelper.UID and takes the Role that
        /// PlayerComponent holds for that player, so tests can read and change it while the client
        /// stays connected.
        /// </summary>
        private static Role LoginRole(GameClient client, string prefix) => PlayerComponent.Instance.Get(RadixHelper.UID(Login(client, prefix))).Role;

        private static bool Ok(DData reply) => ErrType.IsSuccess(reply);

        [Fact]
        public void PlayerInfoShowsAnotherRolesFigureAndRefusesAnUnknownRole()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient other = new GameClient(server.GameOuter);
            string otherGuid = Login(other, "info-a-");
            using GameClient client = new GameClient(server.GameOuter);
            Login(client, "info-b-");

            // 1201 answers with the other role's guid and a figure whose name starts with that
            // account's prefix; a guid no role has gives Data_Error.
            DData reply = client.Call(1201, new DData("guid", otherGuid));
            Assert.Equal(otherGuid, reply.QueryString("guid"));
            Assert.StartsWith("info-a-", reply.QueryData("figure").QueryString("name"));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(1201, new DData("guid", "zzzzzz"))));
        }

        [Fact]
        public void PlayerInfoOfAnOfflineRoleLetsItGoAgain()
        {
            using NetFixture server = new NetFixture("Game");
            string otherGuid;
            // Disposing the first client ends its connection, and the pump waits until
            // PlayerComponent no longer holds that player, so 1201 has to read an offline role.
            using (GameClient other = new GameClient(server.GameOuter))
                otherGuid = Login(other, "offline-");
            Assert.True(NetFixture.Pump(() => PlayerComponent.Instance.Get(RadixHelper.UID(otherGuid)) == null));
            using GameClient client = new GameClient(server.GameOuter);
            Login(client, "viewer-");

            Assert.StartsWith("offline-", client.Call(1201, new DData("guid", otherGuid)).QueryData("figure").QueryString("name"));
            // Looking up the offline role must not leave it loaded in PlayerComponent.
            Assert.Null(PlayerComponent.Instance.Get(RadixHelper.UID(otherGuid)));
        }

        [Fact]
        public void TwoLogRecordsSentTogetherAreBothKept()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            long guid = RadixHelper.UID(Login(client, "logpair-"));
            // Two records of one type are sent back to back. The loop asks 1202 up to 20 times
            // until both show, in case they are not yet stored when the sends return, and their
            // ids must be 1 then 2 in send order.
            Api.LogRecord.Send(LogRecordType.Ladder, guid, new DData("id", 1));
            Api.LogRecord.Send(LogRecordType.Ladder, guid, new DData("id", 2));

            List<DData> list = null;
            for (int i = 0; i < 20 && (list?.Count ?? 0) < 2; i++)
                list = client.Call(1202, new DData("type", LogRecordType.Ladder)).QueryDataList("list");
            Assert.Equal(new[] { 1, 2 }, list.Select(record => record.QueryInt("id")));
        }

        [Fact]
        public void LogRecordsAreReadBackByTypeAndVersion()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            long guid = RadixHelper.UID(Login(client, "logrec-"));
            // The add is pumped to completion before reading, so 1202 sees the record.
            ETTask add = LogRecordComponentSystem.Add(LogRecordType.Ladder, guid, new DData("id", 7, "iswin", true));
            Assert.True(NetFixture.Pump(() => add.IsCompleted));

            DData reply = client.Call(1202, new DData("type", LogRecordType.Ladder));
            long version = reply.QueryLong("version");
            Assert.True(version > 0);
            Assert.Equal(7, reply.QueryDataList("list")[0].QueryInt("id"));
            // 1211 given the version just read returns no list key.
            Assert.False(client.Call(1211, new DData("type", LogRecordType.Ladder, "version", version)).ContainsKey("list"));
            // A type that is not a log record type is refused.
            Assert.Equal(ErrType.Data_Error, Error(client.Call(1202, new DData("type", "p5"))));
        }
    

        [Fact]
        public void RandomNameIsMadeOfTheShippedParts()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            // Before login 1210 is refused. After it, the name must split into one First part and
            // one Last part of RandomName.txt: some First entry is a prefix, and the rest is
            // exactly a Last entry.
            Assert.Equal(ErrType.Data_Error, Error(client.Call(1210, DData.Empty)));
            Login(client, "name-");

            string name = client.Call(1210, DData.Empty).QueryString("name");
            DData parts = DData.RestoreJson(System.IO.File.ReadAllText(System.IO.Path.Combine(TestHelper.RepoRoot, "Data", "Other", "RandomName.txt")));
            Assert.Contains(parts.QueryStringList("First"), first => name.StartsWith(first) && parts.QueryStringList("Last").Contains(name.Substring(first.Length)));
        }
    

        [Fact]
        public void NewMarksAreClearedByItemAndByKindBits()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "newflag-");
            // The marks are set directly, nhi to 5 and nhf to 7, so the asserts below can see
            // which one each 1213 call clears. Id 6 leaves nhi at 5, id 5 clears it to 0, and nhf
            // stays 7 until type 4.
            role.Profile.SetInt("nhi", 5);
            role.Profile.SetInt("nhf", 7);

            // an id clears the mark of that item only
            Assert.True(Ok(client.Call(1213, new DData("type", 1, "id", 6))));
            Assert.Equal(5, role.Profile.GetInt("nhi"));
            Assert.True(Ok(client.Call(1213, new DData("type", 1, "id", 5))));
            Assert.Equal(0, role.Profile.GetInt("nhi"));
            Assert.Equal(7, role.Profile.GetInt("nhf"));

            // bit 1 is the head icon, bit 2 the head frame: 4 clears the frame
            Assert.True(Ok(client.Call(1213, new DData("type", 4))));
            Assert.Equal(0, role.Profile.GetInt("nhf"));
        }

        [Fact]
        public void AppellationsAreActivatedWornTakenOffAndExpiredOnesRecovered()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "title-");
            Assert.Equal("", Error(client.Call(1214, new DData("id", 60001))));
            // Once item 60001 is given, 1214 activates it as a TEMP appellation. 1212 type 6 then
            // wears it as the figure's title, and 1216 type 6 takes it off again, back to 0.
            role.GiveBonus(60001, 1, "test");

            Assert.True(Ok(client.Call(1214, new DData("id", 60001))));
            Assert.Equal(AppellationType.TEMP, role.Appellation.GetEns(60001).Type);
            Assert.Equal("", Error(client.Call(1214, new DData("id", 60001))));

            Assert.True(Ok(client.Call(1212, new DData("type", 6, "id", 60001))));
            Assert.Equal(60001, role.Player.Figure.Title);
            Assert.True(Ok(client.Call(1216, new DData("type", 6, "id", 60001))));
            Assert.Equal(0, role.Player.Figure.Title);
            Assert.Equal("", Error(client.Call(1216, new DData("type", 6, "id", 60001))));

            // a time-limited title past its end adds nothing, can't be worn, and is taken back
            role.GiveBonus(60002, 1, "test");
            Assert.True(Ok(client.Call(1212, new DData("type", 6, "id", 60002))));
            // Setting Time to the game's now makes 60002 count as ended. 1212 then fails with
            // Appellation_Unlock, and 1215 removes it, lists its key in the update, leaves the
            // title at 0 and keeps 60001.
            role.Appellation.GetEns(60002).Time = DateMgr.Game.Now;
            Assert.Equal("Appellation_Unlock", Error(client.Call(1212, new DData("type", 6, "id", 60002))));
            DData recovered = client.Call(1215, DData.Empty);
            Assert.True(Ok(recovered));
            Assert.Null(role.Appellation.GetEns(60002));
            Assert.True(recovered.QueryData("_update").QueryData("appellations").ContainsKey("60002"));
            Assert.Equal(0, role.Player.Figure.Title);
            Assert.NotNull(role.Appellation.GetEns(60001));
        }

        [Fact]
        public void FigureChangeTakesOnlyWhatTheRoleHas()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "figure-");
            // Icon 30001 is refused until the profile records it as got, and after that 1212 type
            // 1 sets the figure's icon. Type 3 with 37001, which was never given, gives
            // Chat_Frame_Unlock.
            Assert.Equal("Head_Icon_Unlock", Error(client.Call(1212, new DData("type", 1, "id", 30001))));
            role.Profile.SetGotHeadIcon(30001);
            Assert.True(Ok(client.Call(1212, new DData("type", 1, "id", 30001))));
            Assert.Equal(30001, role.Player.Figure.Icon);
            Assert.Equal("Chat_Frame_Unlock", Error(client.Call(1212, new DData("type", 3, "id", 37001))));
            Assert.Equal("", Error(client.Call(1212, new DData("type", 9, "id", 1))));
        }

        [Fact]
        public void HeroBlessSpendsBlessItemsUpToTheCap()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "bless-");
            // Without bless items, 1217 returns an error key.
            Assert.NotNull(Error(client.Call(1217, new DData("num", 5))));
            // With 10 items, num 5 raises BlessLevel to 5 and leaves 5 items. From 1498, num 5
            // stops at the cap 1500, spending only 2 and leaving 3, and one more is refused with
            // Unit_Max_Bless_Level.
            role.GiveBonus(ItemConfig.HeroBless, 10, "test");

            Assert.True(Ok(client.Call(1217, new DData("num", 5))));
            Assert.Equal(5, role.Profile.BlessLevel);
            Assert.Equal(5, role.GetItemNum(ItemConfig.HeroBless));
            role.Profile.BlessLevel = 1498;
            Assert.True(Ok(client.Call(1217, new DData("num", 5))));
            Assert.Equal(1500, role.Profile.BlessLevel);
            Assert.Equal(3, role.GetItemNum(ItemConfig.HeroBless));
            Assert.Equal("Unit_Max_Bless_Level", Error(client.Call(1217, new DData("num", 1))));
            Assert.Equal("", Error(client.Call(1217, new DData("num", 0))));
        }

        [Fact]
        public void UpdateShowsAUsedUpStackAsRemoved()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "usedup-");
            role.GiveBonus(ItemConfig.HeroBless, 2, "test");
            // This is the index of the single stack of 2 bless items. Spending both must list that
            // index in the update with a null value, and the role no longer holds it.
            string index = role.Items.FindByClassId(ItemConfig.HeroBless, false)[0].Index;

            DData items = client.Call(1217, new DData("num", 2)).QueryData("_update").QueryData("items");
            Assert.True(items.ContainsKey(index));
            Assert.Null(items.Query(index));
            Assert.Null(role.Items.Query(index));
        }

        [Fact]
        public void OnlyClientRecordKeysAreSetAndNoDailyOne()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "record-");

            // 1203 sets client record keys: AutoDismiss as a flag, and MonsterAppear under subType
            // 3 with value 7. Key 30 is refused and stays unset, and 1204 refuses AutoDismiss.
            Assert.True(Ok(client.Call(1203, new DData("type", ETHotfix.RecordKey.AutoDismiss, "value", true))));
            Assert.True(role.HasRecord(ETHotfix.RecordKey.AutoDismiss));
            Assert.True(Ok(client.Call(1203, new DData("type", ETHotfix.RecordKey.MonsterAppear, "subType", 3, "value", 7))));
            Assert.Equal(7, role.GetRecord(ETHotfix.RecordKey.MonsterAppear, 3));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(1203, new DData("type", 30, "value", true))));
            Assert.False(role.HasRecord(30));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(1204, new DData("type", ETHotfix.RecordKey.AutoDismiss, "value", true))));
        }

        [Fact]
        public void DownloadAndQuestionBonusesAreClaimedOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "bonus-");

            // 1099 pays 1000 diamonds once; the second call gives Activity_Bonused and the balance
            // stays 1000.
            DData first = client.Call(1099, DData.Empty);
            Assert.True(Ok(first), first.ToJson());
            Assert.Equal(1000, role.Profile.Diamond);
            Assert.Equal("Activity_Bonused", Error(client.Call(1099, DData.Empty)));
            Assert.Equal(1000, role.Profile.Diamond);

            // 1025 stays NotOpen with only the OpenQuestion unlock, and succeeds once record 1092
            // is set an hour ahead of game time. The claim sets record 30, a key that 1203 refuses
            // from the client, and a second claim gives Activity_Bonused.
            Assert.Equal("NotOpen", Error(client.Call(1025, DData.Empty)));
            role.Profile.SetUnlock(Modfunction.OpenQuestion, true);
            Assert.Equal("NotOpen", Error(client.Call(1025, DData.Empty)));
            role.SetRecord(1092, DateMgr.Game.Now + 3600);
            Assert.True(Ok(client.Call(1025, DData.Empty)));
            Assert.True(role.HasRecord(30));
            Assert.Equal("Activity_Bonused", Error(client.Call(1025, DData.Empty)));
        }

        [Fact]
        public void DroneSlotIsBoughtWithWingsOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "drone-");
            // 9100 gives Data_Error before GetDrone(1, true), and NotEnough_Item after it while
            // the role has no wings.
            Assert.Equal(ErrType.Data_Error, Error(client.Call(9100, new DData("id", 1, "slot", 1))));
            DroneEns drone = role.DroneContainer.GetDrone(1, true);
            Assert.Equal("NotEnough_Item", Error(client.Call(9100, new DData("id", 1, "slot", 1))));

            // With 7 wings the slot is bought and 2 are left, so it costs 5. Buying slot 1 again,
            // or buying for drone 9, gives Data_Error.
            role.GiveBonus(ItemId.Wing, 7, "test");
            Assert.True(Ok(client.Call(9100, new DData("id", 1, "slot", 1))));
            Assert.True(drone.CheckDroneSlot(1));
            Assert.Equal(2, role.GetItemNum(ItemId.Wing));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(9100, new DData("id", 1, "slot", 1))));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(9100, new DData("id", 9, "slot", 1))));
        }

        [Fact]
        public void PartExForgeIsReachedByANewRoleAndRefusesTheSeventhRequestInASecond()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "partex-");
            // a new role meets the unlock (server day 0) and the slots (level 1)
            Assert.Equal("NotEnough_Material", Error(client.Call(9690, DData.Empty)));
            role.GiveBonus(2146, 1, "test");

            DData forged = client.Call(9690, DData.Empty);
            Assert.True(forged.ContainsKey("result"), forged.ToJson());
            Assert.Equal(0, role.GetItemNum(2146));
            // The call above the give, the one that returned a result and these 4 make six within
            // the second, so none is refused; the seventh, below, gives PartEx_RequestFast.
            for (int i = 0; i < 4; i++)
                Assert.NotEqual("PartEx_RequestFast", Error(client.Call(9690, DData.Empty)));
            Assert.Equal("PartEx_RequestFast", Error(client.Call(9690, DData.Empty)));
        }

        [Fact]
        public void APendingPartExResultIsSettledAndTheNextForgeAnswers()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "pending-");
            role.GiveBonus(2146, 5, "test");
            // the first part of each kind is installed at once; a later one waits for 9691
            for (int i = 0; i < 3 && role.PartExInfo.PendingResult == null; i++)
                client.Call(9690, DData.Empty);
            // Up to 3 forges run until one leaves a PendingResult, whose rid is what 9691 settles.
            // Settling with useNew true clears PendingResult, and the next 9690 answers with a
            // result again.
            long rid = role.PartExInfo.PendingResult.QueryLong("rid");

            DData resolved = client.Call(9691, new DData("resultId", rid, "useNew", true));
            Assert.True(Ok(resolved), resolved.ToJson());
            Assert.Null(role.PartExInfo.PendingResult);
            Assert.True(client.Call(9690, DData.Empty).ContainsKey("result"));
        }

        [Fact]
        public void PartExArtisanUpgradeIsPaidWithEssenceAndSpedUpWithDiamonds()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "artisan-");
            // OpenSwitch is unlocked first so that the refusal is about material. With 10 of item
            // 2147, 9692 sets ArtisanTargetLevel to 1, and a second 9692 while that target is set
            // gives Data_Error.
            role.Profile.SetUnlock(Modfunction.OpenSwitch, true);
            Assert.Equal("NotEnough_Material", Error(client.Call(9692, DData.Empty)));
            role.GiveBonus(2147, 10, "test");

            Assert.True(Ok(client.Call(9692, DData.Empty)));
            Assert.Equal(1, role.Player.PartExInfo.ArtisanTargetLevel);
            Assert.Equal(ErrType.Data_Error, Error(client.Call(9692, DData.Empty)));
            // 9693 needs diamonds: from 100 it raises ArtisanLevel to 1 and leaves 90, so the
            // speed-up costs 10.
            Assert.Equal("NotEnough_Diamond", Error(client.Call(9693, DData.Empty)));
            role.GiveBonus(ItemId.Diamond, 100, "test");
            Assert.True(Ok(client.Call(9693, DData.Empty)));
            Assert.Equal(1, role.Player.PartExInfo.ArtisanLevel);
            Assert.Equal(90, role.Profile.Diamond);
        }

        [Fact]
        public void SecretMapAssignmentIsTakenAndSpedUpWithDiamonds()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "secret-");

            // the supply point beside the birth node gives its reward at once; a far node is refused
            Assert.Equal(500, client.Call(6124, new DData("TriggerPos", 2003)).QueryData("bonus").QueryDataList("list")[0].QueryInt("num"));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(6124, new DData("TriggerPos", 1004))));

            // the gathering point (one minute) is assigned; speeding it up costs 10 diamonds
            Assert.True(Ok(client.Call(6124, new DData("TriggerPos", 3002))));
            // GetIID builds the assignment's id from 1, 1 and node 3002, and 6125 and 6126 take
            // that same id.
            long iid = SecretMapNodeEns.GetIID(1, 1, 3002);
            // The quick finish fails with NotEnough_Item while the role has no diamonds; from 100
            // it costs 10 and completes the assignment.
            Assert.Equal(ErrType.NotEnough_Item, Error(client.Call(6125, new DData("IID", iid, "IsQuick", true))));
            role.GiveBonus(ItemId.Diamond, 100, "test");
            Assert.True(Ok(client.Call(6125, new DData("IID", iid, "IsQuick", true))));
            Assert.Equal(90, role.Profile.Diamond);
            Assert.True(role.SecretMapAssignContainer.Get(iid).IsComplete);
            // 6125 without IsQuick on a complete assignment succeeds and leaves it complete, but
            // another quick finish gives Data_Error. 6126 then removes it and names its index in
            // the smassigns update.
            Assert.True(Ok(client.Call(6125, new DData("IID", iid))));
            Assert.True(role.SecretMapAssignContainer.Get(iid).IsComplete);
            Assert.Equal(ErrType.Data_Error, Error(client.Call(6125, new DData("IID", iid, "IsQuick", true))));
            string index = role.SecretMapAssignContainer.Get(iid).Index;
            Assert.True(client.Call(6126, new DData("IID", iid)).QueryData("_update").QueryData("smassigns").ContainsKey(index));
            Assert.Null(role.SecretMapAssignContainer.Get(iid));
        }

        [Fact]
        public void SecretMapArchiveRewardIsTakenOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "archive-");
            // Chapter 1 is set with Map 1 and Finish 10. 6131 for archive 1 then marks arc 1 as 1
            // in the update and pays 50 diamonds, and a second claim gives Data_Error.
            role.SecretMapInfo.SetChapterData(1, new DData("Map", 1, "Finish", 10));

            DData reply = client.Call(6131, new DData("Id", 1));
            Assert.Equal(1, reply.QueryData("_update").QueryData("secretmap").QueryData("arc").QueryInt("1"));
            Assert.Equal(50, role.Profile.Diamond);
            Assert.Equal(ErrType.Data_Error, Error(client.Call(6131, new DData("Id", 1))));
        }

        [Fact]
        public void LeavingADiceMatchPaysItsBonusOnce()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "dicematch-");
            // MatchTimes with key "0" set to 1 lets 8412 type 0 start a match. The bonus is put in
            // after entering, and 8416 leaves the match, pays the 50 diamonds and refuses a second
            // leave.
            role.DiceMapInfo.MatchTimes = new DData("0", 1);
            Assert.True(Ok(client.Call(8412, new DData("type", 0))));
            role.DiceMapInfo.MatchMapBonus = new DData(ItemId.Diamond.ToString(), 50);

            DData reply = client.Call(8416, DData.Empty);
            Assert.True(Ok(reply), reply.ToJson());
            Assert.False(role.DiceMapInfo.InMatchMap);
            Assert.Equal(ErrType.Data_Error, Error(client.Call(8416, DData.Empty)));
            Assert.Equal(50, role.Profile.Diamond);
        }

        [Fact]
        public void DiceAreBoughtUpToTheLevelsCountAndGivenOnceADay()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = LoginRole(client, "dice-");
            // Buying 2 dice with 8409 needs diamonds; from 100 it leaves 60, so each die costs 20.
            // p1 4 gives DiceMap_Buy_Times_NotEnough, p1 0 gives Data_Error, and 8413 gives
            // DiceMap_Node_Error.
            Assert.Equal("NotEnough_Diamond", Error(client.Call(8409, new DData("p1", 2))));
            role.GiveBonus(ItemId.Diamond, 100, "test");

            Assert.True(Ok(client.Call(8409, new DData("p1", 2))));
            Assert.Equal(2, role.GetItemNum(ItemConfig.Dice));
            Assert.Equal(60, role.Profile.Diamond);
            Assert.Equal("DiceMap_Buy_Times_NotEnough", Error(client.Call(8409, new DData("p1", 4))));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(8409, new DData("p1", 0))));
            Assert.Equal("DiceMap_Node_Error", Error(client.Call(8413, DData.Empty)));

            // the daily dice come once the board is unlocked, and once a day
            Assert.True(Ok(client.Call(8408, DData.Empty)));
            // Before the unlock 8408 succeeds but adds no dice. After Level_DiceMap is unlocked,
            // two calls raise the count from 2 to 12, so the day's 10 are given once.
            Assert.Equal(2, role.GetItemNum(ItemConfig.Dice));
            role.Profile.SetUnlock(UnlockID.Level_DiceMap, true);
            Assert.True(Ok(client.Call(8408, DData.Empty)));
            Assert.True(Ok(client.Call(8408, DData.Empty)));
            Assert.Equal(12, role.GetItemNum(ItemConfig.Dice));
        }
    }
}
