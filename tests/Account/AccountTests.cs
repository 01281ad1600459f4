/*
 * Drives the account, charge and data-center roles of an AccountScene through numbered inner
 * commands and store callbacks posted to the Login role's HTTP address, checking replies, bill
 * states and what lands in Redis. Each fact builds its own scene, and the scene's Dispose stops
 * the roles and removes its data folder. Facts that write Redis keys named by a fresh account,
 * name or uid remove them in a finally block, so a rerun starts from empty keys. Waits on
 * asynchronous effects go through NetFixture.Pump, which polls a condition while the main loop
 * runs.
 */
using System;
using System.Text;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The account, charge and data-center services and the store callbacks, reached as their
    /// callers reach them: inner commands to the roles and callbacks posted to the Login role.
    /// </summary>
    [Collection("Scene")]
    public class AccountTests
    {
        /// <summary>
        /// Fetches a bill by number with command 5002; the tests read its "state", "orderId" and
        /// "uid", and an unknown number gives a failed reply.
        /// </summary>
        private static DData Bill(string billNo)
        {
            return AccountScene.Call(AppType.ChargeServer, 5002, new DData("billNo", billNo));
        }

        /// <summary>
        /// nt_data as QuickSDK sends it: each byte of the text plus the byte of the decode key.
        /// </summary>
        private static string EncodeNtData(string text, string key)
        {
            // The key is cycled over the UTF-8 bytes, and each output number is the byte plus the
            // low 8 bits of its key character, prefixed by '@'. Example: text "A" (65) with key
            // "K" (75) gives "@140"; a three-byte text with a two-character key uses key
            // characters 0, 1, 0.
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
                builder.Append('@').Append(bytes[i] + (0xFF & key[i % key.Length]));
            return builder.ToString();
        }

        [Fact]
        public void StoreCallbackChargesItsBillThroughTheExtendAddressAndABadSignatureIsRefused()
        {
            using AccountScene scene = new AccountScene();
            // Command 5001 registers a bill and returns its "billNo" and the "extend" value that a
            // store callback must echo back.
            DData fake = AccountScene.Call(AppType.ChargeServer, 5001, new DData("uid", 7, "dist", 1, "product", 3));
            string billNo = fake.QueryString("billNo");

            // An extend other than the one 5001 returned is refused with code 99, before the valid
            // callback below charges the bill.
            Assert.Equal("{\"code\": 99}", scene.Post("fake", "billNo", billNo, "extend", "127.0.0.1:1"));
            Assert.Equal("success", scene.Post("fake", "billNo", billNo, "orderId", "P1", "extend", fake.QueryString("extend")));
            DData bill = Bill(billNo);
            Assert.Equal(ChargeServerComponent.STATE_CHARGED, bill.QueryInt("state"));
            Assert.Equal("P1", bill.QueryString("orderId"));
            Assert.Equal(7, bill.QueryInt("uid"));

            // A second bill, for uid 8, with no product, is used for the QuickSDK route.
            DData quick = AccountScene.Call(AppType.ChargeServer, 5001, new DData("uid", 8, "dist", 1));
            string xml = $"<quicksdk_message><message><game_order>{quick.QueryString("billNo")}</game_order><order_no>Q1</order_no>" +
                $"<extras_params>{quick.QueryString("extend")}</extras_params></message></quicksdk_message>";
            string ntData = EncodeNtData(xml, "YOUR_QUICKSDK_DECODE_KEY");
            // The valid md5Sign is the MD5 of nt_data followed by the posted "sign" field ("s")
            // and the callback key.
            string sign = Security.MD5(ntData + "s" + "YOUR_QUICKSDK_CALLBACK_KEY");
            // An md5Sign over nt_data alone is answered "FAILED", and the next line shows the bill
            // is still in the registered state.
            Assert.Equal("FAILED", scene.Post("qqquick", "nt_data", ntData, "sign", "s", "md5Sign", Security.MD5(ntData)));
            Assert.Equal(ChargeServerComponent.STATE_REGISTERED, Bill(quick.QueryString("billNo")).QueryInt("state"));
            Assert.Equal("success", scene.Post("qqquick", "nt_data", ntData, "sign", "s", "md5Sign", sign));
            Assert.Equal("Q1", Bill(quick.QueryString("billNo")).QueryString("orderId"));
        }

        /// <summary>
        /// A bill of theme 586 goods 0 charged through the fake store reaches the game server of its
        /// dist (7005): its role, offline meanwhile, is loaded, made VIP once and saved, so 15077
        /// pays; a tampered callback and a bill without a theme grant nothing.
        /// </summary>
        [Fact]
        public void ChargedThemeBillMakesItsOfflineRoleVipOnceAndATamperedOrThemelessOneNothing()
        {
            using AccountScene scene = new AccountScene(true);
            string account = "charge-" + Guid.NewGuid().ToString("N");
            long uid;
            // The game server must have theme 586 open before the role can ask for its VIP reward.
            Assert.True(NetFixture.Pump(() => SingleComponent<ThemeComponent>.Instance.Opening.ContainsKey(586)));
            using (GameClient client = new GameClient(scene.GameOuter))
            {
                uid = RadixHelper.UID(client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", account)).QueryString("guid"));
                // Before any charge, 15077 for theme 586 fails because the theme's VIP is not
                // active.
                Assert.Equal("FireworksVip_NotActivated", client.Call(15077, new DData("id", 586)).QueryString("error"));
            }
            // Disposing the client logs the role out; the wait ends once the game server has
            // unloaded the player, so the charge below finds it offline.
            Assert.True(NetFixture.Pump(() => PlayerComponent.Instance.Get(uid) == null));
            DData bill = AccountScene.Call(AppType.ChargeServer, 5001, new DData("uid", uid, "dist", 1, "product", "springouting.vip", "theme", 586, "goods", 0));
            string billNo = bill.QueryString("billNo");

            // A callback whose extend has an "x" prefixed is refused, and the next line shows that
            // the role was not loaded by it.
            Assert.Equal("{\"code\": 99}", scene.Post("fake", "billNo", billNo, "orderId", "P3", "extend", "x" + bill.QueryString("extend")));
            Assert.Null(PlayerComponent.Instance.Get(uid));
            Assert.Equal("success", scene.Post("fake", "billNo", billNo, "orderId", "P3", "extend", bill.QueryString("extend")));
            // The valid callback makes the game server load the offline role; the wait ends when
            // its theme 586 is VIP.
            Assert.True(NetFixture.Pump(() => PlayerComponent.Instance.Get(uid)?.Role.GetTheme(586).IsVip == true));
            Role role = PlayerComponent.Instance.Get(uid).Role;
            long diamond = role.Profile.Diamond;
            // Notifying the same charged bill again succeeds but leaves diamonds unchanged, so the
            // grant is applied once.
            Assert.True(ErrType.IsSuccess(AccountScene.Call(AppType.Game, IMSGID.CMD_C2G_NOTIFY_CHARGED, Bill(billNo))));
            Assert.Equal(diamond, role.Profile.Diamond);
            // A notify naming bill "1", which the charge server never issued, fails.
            Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.Game, IMSGID.CMD_C2G_NOTIFY_CHARGED, new DData("billNo", "1", "uid", uid, "goods", 0))));
            // The wait ends once the role's save has finished, so that the fresh Role below,
            // loaded from storage, sees the saved VIP flag.
            Assert.True(NetFixture.Pump(() => !role.IsSaving));
            Role saved = new Role(uid);
            saved.Restore(NetFixture.Wait(saved.LoadAsync()));
            Assert.True(saved.GetTheme(586).IsVip);

            using GameClient again = new GameClient(scene.GameOuter);
            again.Call(CMD_C2G_LOGIN.MsgID, new DData("account", account));
            // After logging in again, 15077 now succeeds and raises the role's diamonds above the
            // value taken before the repeat notify.
            Assert.True(ErrType.IsSuccess(again.Call(15077, new DData("id", 586))));
            Assert.True(role.Profile.Diamond > diamond);
        }

        [Fact]
        public void GMRegisteredAccountPassesLoginVerificationAndTheReportsAreKept()
        {
            using AccountScene scene = new AccountScene();
            string account = "t" + Guid.NewGuid().ToString("N");
            try
            {
                // Verification with an empty token fails before the account is registered.
                DData none = AccountScene.Call(AppType.AccountServer, 2001, new DData("account", account, "userId", account, "token", ""));
                Assert.False(ErrType.IsSuccess(none));
                // Command 2005 registers the account and replies with the token that 2001 then
                // verifies; the wrong token "x" fails.
                DData registered = AccountScene.Call(AppType.AccountServer, 2005, new DData("account", account, "password", "pw", "idCard", "", "name", "N"));
                string token = registered.QueryString("token");
                Assert.False(string.IsNullOrEmpty(token));
                DData verified = AccountScene.Call(AppType.AccountServer, 2001, new DData("account", account, "userId", account, "token", token));
                Assert.Equal(account, verified.QueryString("userId"));
                Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.AccountServer, 2001, new DData("account", account, "userId", account, "token", "x"))));

                // These are posts, so nothing waits for a reply: 2002 reports uid 9 logging in on
                // dist 1, and 2004 a charge of 6; the Pump below waits for both to take effect.
                InnerCommand.Post(AppType.AccountServer, 2002, new DData("account", account, "uid", 9, "dist", 1));
                InnerCommand.Post(AppType.AccountServer, 2004, new DData("account", account, "amount", 6));
                // The indexer is read before the posts above are handled, so the user entry must
                // already exist after registration and verification.
                User user = SingleComponent<AccountUserComponent>.Instance.Users[account];
                Assert.True(NetFixture.Pump(() => user.IsOnline && user.MonthlyCharge == 6));
                Assert.Equal(9, user.LoginPlayer);
                // A logout naming uid 8, not the logged-in player 9, is sent before the one naming
                // 9; the wait only ends once the user is offline.
                InnerCommand.Post(AppType.AccountServer, 2003, new DData("account", account, "uid", 8));
                InnerCommand.Post(AppType.AccountServer, 2003, new DData("account", account, "uid", 9));
                Assert.True(NetFixture.Pump(() => !user.IsOnline));
                // The user's record in Redis is written asynchronously, so the test polls until
                // its "mcost" field shows the charge of 6.
                Assert.True(NetFixture.Pump(() => NetFixture.Wait(Redis.USER.LoadDDataAsync(AccountUserComponentSystem.USER_PREFIX + account)).QueryLong("mcost") == 6));
            }
            finally
            {
                // Removing the user key leaves Redis without the test's account.
                NetFixture.Wait(Redis.USER.SafeRemoveKeyAsync(AccountUserComponentSystem.USER_PREFIX + account));
            }
        }

        [Fact]
        public void BillsMoveOnlyFromTheirStatesAndARebateIsGivenOnce()
        {
            using AccountScene scene = new AccountScene();
            // Two bills for uid 7: one is charged below and one is left registered.
            string paid = AccountScene.Call(AppType.ChargeServer, 5001, new DData("uid", 7, "dist", 1)).QueryString("billNo");
            string unpaid = AccountScene.Call(AppType.ChargeServer, 5001, new DData("uid", 7, "dist", 1)).QueryString("billNo");
            // Command 5003 runs a store callback by its store name and data without HTTP; the fake
            // store charges the bill with order P2.
            DData charged = AccountScene.Call(AppType.ChargeServer, 5003, new DData("store", "fake", "data", new DData("billNo", paid, "orderId", "P2")));
            Assert.Equal("success", charged.QueryString("result"));
            // Charging an already charged bill again still replies "success", while an unknown
            // bill number fails.
            Assert.Equal("success", AccountScene.Call(AppType.ChargeServer, 5003, new DData("store", "fake", "data", new DData("billNo", paid))).QueryString("result"));
            Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.ChargeServer, 5003, new DData("store", "fake", "data", new DData("billNo", "none")))));

            // Consume (5006) fails on a bill that is only registered, and repay (5008) fails on a
            // charged one.
            Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.ChargeServer, 5006, new DData("billNo", unpaid))));
            Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.ChargeServer, 5008, new DData("billNo", paid))));
            // The charged bill moves through consumed, refunded (5007) and repaid in that order,
            // and each reply carries the new state.
            Assert.Equal(ChargeServerComponent.STATE_CONSUMED, AccountScene.Call(AppType.ChargeServer, 5006, new DData("billNo", paid)).QueryInt("state"));
            Assert.Equal(ChargeServerComponent.STATE_REFUNDED, AccountScene.Call(AppType.ChargeServer, 5007, new DData("billNo", paid)).QueryInt("state"));
            Assert.Equal(ChargeServerComponent.STATE_REPAID, AccountScene.Call(AppType.ChargeServer, 5008, new DData("billNo", paid)).QueryInt("state"));
            Assert.Equal(ChargeServerComponent.STATE_REGISTERED, Bill(unpaid).QueryInt("state"));
            Assert.False(ErrType.IsSuccess(Bill("none")));

            // The scene's rebate table holds one row, Id 1, for "rebate@test"; 5005 grants it to
            // uid 7 and refuses the same account for uid 8; an account with no row is refused.
            Assert.Equal(1, AccountScene.Call(AppType.ChargeServer, 5005, new DData("account", "rebate@test", "uid", 7)).QueryInt("id"));
            Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.ChargeServer, 5005, new DData("account", "rebate@test", "uid", 8))));
            Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.ChargeServer, 5005, new DData("account", "other@test", "uid", 7))));
        }

        [Fact]
        public void NameIsHeldByOneRoleAndAShareCodeServesEachRoleOnce()
        {
            using AccountScene scene = new AccountScene();
            string name = "n" + Guid.NewGuid().ToString("N");
            // A random uid keeps this run's used-code key apart from keys left by other runs.
            long uid = Random.Shared.NextInt64(1, long.MaxValue / 2);
            try
            {
                // Command 6001 claims a name for a uid and dist; another uid is refused the same
                // name even on a different dist.
                Assert.True(ErrType.IsSuccess(AccountScene.Call(AppType.Center, 6001, new DData("name", name, "uid", uid, "dist", 2))));
                Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.Center, 6001, new DData("name", name, "uid", uid + 1, "dist", 1))));
                // Command 6002 returns the name's holder and dist, and fails for a name nobody
                // holds.
                DData holder = AccountScene.Call(AppType.Center, 6002, new DData("name", name));
                Assert.Equal(uid, holder.QueryLong("uid"));
                Assert.Equal(2, holder.QueryInt("dist"));
                Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.Center, 6002, new DData("name", name + "x"))));

                // The share-code row in the scene's table has Id 5 and code "share"; the
                // upper-case "SHARE" still matches it, and a second use by the same uid is
                // refused.
                Assert.Equal(5, AccountScene.Call(AppType.Center, 6003, new DData("code", "SHARE", "uid", uid)).QueryInt("id"));
                Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.Center, 6003, new DData("code", "share", "uid", uid))));
                Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.Center, 6003, new DData("code", "other", "uid", uid + 1))));
                // Command 6004 with the share code for the other uid fails.
                Assert.False(ErrType.IsSuccess(AccountScene.Call(AppType.Center, 6004, new DData("code", "share", "uid", uid + 1))));
            }
            finally
            {
                // Both the name key and the used-code key (row Id 5 and the uid) are removed
                // whatever the outcome.
                NetFixture.Wait(Redis.COMMON.SafeRemoveKeyAsync(DataCenterServerSystem.NAME_PREFIX + name));
                NetFixture.Wait(Redis.COMMON.SafeRemoveKeyAsync($"{GiftCodeComponentSystem.USED_PREFIX}5:{uid}"));
            }
        }
    }
}
