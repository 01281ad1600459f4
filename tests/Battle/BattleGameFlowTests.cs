using System;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// A role's command starts a battle and its balance has the battle process check it (one
    /// process with the game and battle roles, as the README starts it).
    /// </summary>
    [Collection("Scene")]
    public class BattleGameFlowTests
    {
        [Fact]
        public void SecretMapBattleStartedByTheRoleIsCheckedAtItsBalance()
        {
            using NetFixture server = new NetFixture("Game,GMTool,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            DData login = client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", "battle-flow-" + Guid.NewGuid().ToString("N")));
            Player player = PlayerComponent.Instance.Get(RadixHelper.UID(login.QueryString("guid")));

            // The monster node beside the birth cell of chapter 1's first map.
            long seed = client.Call(6128, new DData("TriggerPos", 2001)).QueryLong("seed");
            Assert.NotEqual(0L, seed);
            Assert.Equal(seed, player.GetBattleSeed(BattleType.SecretMap));

            // The role has no secret map team: the check loses the battle, so a won claim is
            // refused and the battle stays for the next claim.
            DData balance = new DData("TriggerPos", 2001, "Layer", 0, "sid", 104, "lv", 1);
            balance.SetBoolean("isWin", true);
            Assert.Equal("Battle_NotMatch", client.Call(6129, balance.Clone()).QueryString("error"));
            Assert.NotNull(player.GetBattle(BattleType.SecretMap));
            balance.SetBoolean("isWin", false);
            DData lost = client.Call(6129, balance);

            Assert.True(ErrType.IsSuccess(lost), lost.ToJson());
            Assert.Null(player.GetBattle(BattleType.SecretMap));
        }
    }
}
