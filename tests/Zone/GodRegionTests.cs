/*
 * These tests drive the zone's god region with game-side commands sent through ZoneFixture.Send. A
 * host opens and guards request to join, then are taken one at a time or all at once. A reward can
 * be claimed once and is mailed, mails keep a pushed send time, and a fight holds both roles until
 * it ends. Each test starts a zone with the "godregion" records cleared.
 */
using System.Collections.Generic;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    [Collection("Scene")]
    public class GodRegionTests
    {
        [Fact]
        public void HostTakesAGuardAndItsRewardComesByMail()
        {
            using ZoneFixture zone = new ZoneFixture("godregion");
            // NewRole saves real players, because the reward is mailed later to the host's mailbox
            // key.
            string host = ZoneFixture.NewRole("host");
            string guard = ZoneFixture.NewRole("guard");

            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9240, new DData("guid", host))));
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9241, new DData("guid", guard, "host", host))));
            // The same guard asking the same host twice is refused, so a request is never
            // duplicated.
            Assert.Equal("GodRegion_Request_Exist", ZoneFixture.Send(9241, new DData("guid", guard, "host", host)).QueryString("error"));
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9242, new DData("guid", host, "target", guard))));
            Assert.Contains(guard, ZoneFixture.Send(9237, new DData("host", host)).QueryStringList("guards"));

            // 9246 sets g to 10 and f to 5. The first 9250 claim returns g as 10, and a second
            // claim is refused as already received.
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9246, new DData("guid", host, "g", 10, "f", 5))));
            DData reward = ZoneFixture.Send(9250, new DData("guid", host));
            Assert.Equal(10, reward.QueryInt("g"));
            Assert.Equal("GodRegion_Reward_Received", ZoneFixture.Send(9250, new DData("guid", host)).QueryString("error"));

            string key = MailComponentSystem.GetKey(RadixHelper.UID(host));
            DData mails = null;
            // Mail is written asynchronously, so the Redis load is retried until it returns data.
            // Every mail found must then carry two attachments.
            Assert.True(NetFixture.Pump(() => (mails = ZoneFixture.Wait(Redis.USER.LoadDDataAsync(key))) != null));
            foreach (KeyValuePair<string, object> mail in mails)
                Assert.Equal(2, ((DData)mail.Value).QueryDataList("attach").Count);
        }

        [Fact]
        public void AgreeAllTakesEveryWaitingRequest()
        {
            using ZoneFixture zone = new ZoneFixture("godregion");
            // Plain strings serve as guids here because this test never reads mail.
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9240, new DData("guid", "h9244"))));
            foreach (string guard in new[] { "g1", "g2", "g3" })
                Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9241, new DData("guid", guard, "host", "h9244"))));
            // With agree set to true, all three waiting requests become guards in the order they
            // were sent, and the request list is left empty.
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9244, new DData("guid", "h9244", "agree", true))));
            DData host = ZoneFixture.Send(9237, new DData("host", "h9244"));
            Assert.Equal(new[] { "g1", "g2", "g3" }, host.QueryStringList("guards"));
            Assert.Empty(host.QueryStringList("requests"));
        }

        [Fact]
        public void AMailKeepsTheSendTimeItWasGiven()
        {
            using ZoneFixture zone = new ZoneFixture("godregion");
            string host = ZoneFixture.NewRole("sendtime");
            // The time is pushed one day back as GodRegionHostReissueResult, and each stored mail
            // must keep it as "ct".
            long time = DateMgr.Game.Now - DateMgr.DAY_SECOND;
            Api.Player.Push(host, "GodRegionHostReissueResult", new DData("g", 1, "time", time));

            DData mails = null;
            Assert.True(NetFixture.Pump(() => (mails = ZoneFixture.Wait(Redis.USER.LoadDDataAsync(MailComponentSystem.GetKey(RadixHelper.UID(host))))) != null));
            foreach (KeyValuePair<string, object> mail in mails)
                Assert.Equal(time, ((DData)mail.Value).QueryLong("ct"));
        }

        [Fact]
        public void AFightHoldsBothSidesUntilItEnds()
        {
            using ZoneFixture zone = new ZoneFixture("godregion");
            // Once a attacks b, b is held, so c's attack on b is refused as in battle.
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9233, new DData("guid", "a", "target", "b"))));
            Assert.Equal("GodRegion_In_Battle", ZoneFixture.Send(9233, new DData("guid", "c", "target", "b")).QueryString("error"));
            // Ending the fight from b's side also closes it for a. That is why a's later end is
            // refused as expired, and c can then attack b.
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9235, new DData("guid", "b", "win", true))));
            Assert.Equal("GodRegion_Battle_Expired", ZoneFixture.Send(9235, new DData("guid", "a")).QueryString("error"));
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(9233, new DData("guid", "c", "target", "b"))));
            // 9247 lists exactly one fight, which is c's, so the ended fight is no longer counted.
            Assert.Single(ZoneFixture.Send(9247, DData.Empty).QueryData("datas"));
        }
    }
}
