/*
 * Each test runs two or three sessions on one account. A session logs in, changes the live role,
 * disconnects and waits until the server drops the player, so the next login runs the enter-world
 * rules on what leaving stored.
 */
using System;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The player-profile recovery rules the game server runs as a role leaves and enters the
    /// world (PlayerProfileSystem's EnterWorld/LeaveWorld handlers), through the login path.
    /// </summary>
    [Collection("Scene")]
    public class WorldRecoveryTests
    {
        /// <summary>
        /// Logs the account in, runs the action on its role as it entered, and leaves the world.
        /// </summary>
        private static void Session(NetFixture server, string account, Action<Role> action)
        {
            long guid;
            using (GameClient client = new GameClient(server.GameOuter))
            {
                // The account is used as given, so every session in a test reaches the same role.
                guid = RadixHelper.UID(client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", account)).QueryString("guid"));
                action(PlayerComponent.Instance.Get(guid).Role);
            }
            // Disposing the client ends the connection, and pumping until the player is gone lets
            // the leave-world work finish before the next login.
            Assert.True(NetFixture.Pump(() => PlayerComponent.Instance.Get(guid) == null));
        }

        [Fact]
        public void LeavingAddsTheOnlineTimeAndEnteringTakesBackAnExpiredHeadFrame()
        {
            using NetFixture server = new NetFixture("Game");
            string account = "world-" + Guid.NewGuid().ToString("N");
            Session(server, account, role =>
            {
                role.SetUnlock(134);
                // The clock started 100 seconds ago; head entry 5 ended one second ago, entry 6
                // carries 0, and the frame points at entry 5.
                role.Profile.OnlineRewardStartTime = DateMgr.Game.Now - 100;
                role.Profile.LimitedHead = new DData("5", (long)DateMgr.Game.Now - 1, "6", 0L);
                role.Figure.Frame = Const.FItemClassId.LIMITED_HEAD + 5;
            });
            Session(server, account, role =>
            {
                // Leaving added about 100 seconds (plus pumping time), and entering restarted the
                // clock at login.
                Assert.InRange(role.Profile.OnlineRewardTotalTime, 100, 110);
                Assert.InRange(role.Profile.OnlineRewardStartTime, DateMgr.Game.Now - 5, DateMgr.Game.Now);
                // Only the past end time is removed and 0 is kept; the frame that pointed at the
                // removed entry falls back to 36001.
                Assert.False(role.Profile.LimitedHead.ContainsKey("5"));
                Assert.True(role.Profile.LimitedHead.ContainsKey("6"));
                Assert.Equal(36001, role.Figure.Frame);
            });
        }

        [Fact]
        public void AnExpiredFrameGivenWithItsTimeIsTakenBackAtLogin()
        {
            using NetFixture server = new NetFixture("Game");
            string account = "frame-" + Guid.NewGuid().ToString("N");
            Session(server, account, role =>
            {
                // The same take-back applies to a frame given with its own end time.
                role.Profile.SetGotHeadFrame(36002, DateMgr.Game.Now - 1);
                role.Figure.Frame = 36002;
            });
            Session(server, account, role =>
            {
                Assert.False(role.Profile.HasHeadFrame(36002));
                Assert.Equal(36001, role.Figure.Frame);
            });
        }

        [Fact]
        public void WithoutItsUnlockOrPastTheTopRewardTheOnlineTimeStaysAsItIs()
        {
            using NetFixture server = new NetFixture("Game");
            string account = "still-" + Guid.NewGuid().ToString("N");
            Session(server, account, role => role.Profile.OnlineRewardStartTime = DateMgr.Game.Now - 100);
            Session(server, account, role =>
            {
                // Without unlock 134, the 100 seconds are not added.
                Assert.Equal(0, role.Profile.OnlineRewardTotalTime);
                role.SetUnlock(134);
                role.Profile.OnlineRewardTotalTime = 600;
                role.Profile.SetOnlineRewardBonusRecived(2, true);
                role.Profile.OnlineRewardStartTime = 1;
            });
            Session(server, account, role =>
            {
                // With unlock 134, once reward 2 is marked received, neither the total of 600 nor
                // the start time of 1 is touched.
                Assert.Equal(600, role.Profile.OnlineRewardTotalTime);
                Assert.Equal(1, role.Profile.OnlineRewardStartTime);
            });
        }
    }
}
