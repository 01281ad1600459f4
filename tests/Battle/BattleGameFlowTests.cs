using System;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;

namespace ETServer.Tests
{
    /// <summary>
    /// A role's command starts a battle and its balance has the battle process check it (one
    /// process with the game and battle roles, as the README starts it).
    /// </summary>
    [Collection("Scene")]
    public class BattleGameFlowTests
    {
        private static Player Login(GameClient client)
        {
            DData login = client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", "battle-flow-" + Guid.NewGuid().ToString("N")));
            return PlayerComponent.Instance.Get(RadixHelper.UID(login.QueryString("guid")));
        }

        [Fact]
        public void SecretMapBattleStartedByTheRoleIsCheckedAtItsBalance()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Player player = Login(client);
            TeamEns team = player.Role.Teams.Create(TeamConfig.GetTeam(TeamType.SecretMap));
            foreach ((int slot, int unitId) in new[] { (10000, Castle), (101, Lancer), (102, Knight), (201, Berserker) })
            {
                Assert.True(player.Role.AddUnit(unitId, 1, "test"));
                team.UnitUp(slot, player.Role.UnitContainer.GetUnitByClassId(unitId));
            }

            // The monster node beside the birth cell of chapter 1's first map.
            long seed = client.Call(6128, new DData("TriggerPos", 2001)).QueryLong("seed");
            Assert.NotEqual(0L, seed);
            Assert.Equal(seed, player.GetBattleSeed(BattleType.SecretMap));

            // The check wins the battle with the role's team: a lost claim is refused and the
            // battle stays for the next claim.
            DData balance = new DData("TriggerPos", 2001, "Layer", 0, "sid", 104, "lv", 1);
            balance.SetBoolean("isWin", false);
            Assert.Equal("Battle_NotMatch", client.Call(6129, balance.Clone()).QueryString("error"));
            Assert.NotNull(player.GetBattle(BattleType.SecretMap));
            balance.SetBoolean("isWin", true);
            DData won = client.Call(6129, balance);

            Assert.True(ErrType.IsSuccess(won), won.ToJson());
            Assert.Null(player.GetBattle(BattleType.SecretMap));
            Assert.Contains("1001", won.QueryData("bonus").ToJson());
        }

        /// <summary>
        /// The check fights the node's own event and level (config 104, level 1), whatever event
        /// and level the claim names: a castle alone loses there, so its claimed win is refused.
        /// </summary>
        [Fact]
        public void SecretMapClaimIsCheckedAgainstTheNodesOwnLevel()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Player player = Login(client);
            Assert.True(player.Role.AddUnit(Castle, 1, "test"));
            player.Role.Teams.Create(TeamConfig.GetTeam(TeamType.SecretMap)).UnitUp(10000, player.Role.UnitContainer.GetUnitByClassId(Castle));

            client.Call(6128, new DData("TriggerPos", 2001));
            DData claim = new DData("TriggerPos", 2001, "Layer", 0, "sid", 105, "lv", 99, "fill", new DData("sid", 105, "lv", 99), "test", true);
            claim.SetBoolean("isWin", true);
            Assert.Equal("Battle_NotMatch", client.Call(6129, claim).QueryString("error"));
        }

        /// <summary>
        /// A skip (6140, open once the chapter is finished) has the battle process run the started
        /// battle at once; the balance then takes that result without a second check.
        /// </summary>
        [Fact]
        public void JumpedSecretMapBattleIsBalancedWithItsCheckedResult()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            using GameClient client = new GameClient(server.GameOuter);
            Player player = Login(client);
            DData args = new DData("TriggerPos", 2001, "Layer", 0, "sid", 104, "lv", 1);
            args.SetLong("seed", client.Call(6128, new DData("TriggerPos", 2001)).QueryLong("seed"));
            Assert.Equal("Data_Error", client.Call(6140, args.Clone()).QueryString("error"));

            SecretMapInfoSystem.AddFinishValue(player.Role.SecretMapInfo, 1, SecretMapInfo.FinishMax);
            DData jumped = client.Call(6140, args.Clone());

            Assert.False(jumped.QueryBoolean("iswin"), jumped.ToJson());
            Assert.NotNull(jumped.QueryData("resultDb"));
            Assert.NotNull(player.GetBattleDb(BattleType.SecretMap));
            args.SetBoolean("isJump", true);
            args.SetBoolean("isWin", false);
            Assert.True(ErrType.IsSuccess(client.Call(6129, args)));
            Assert.Null(player.GetBattle(BattleType.SecretMap));
        }
    }
}