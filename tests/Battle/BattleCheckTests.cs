/*
 * Sends battle checks to the battle role, through BattleHelper.QueryBattle or straight into the
 * battle server's queue, and compares their results. Track records the name of each check as its
 * task completes, so the order list gives the order in which the queue served them. The queue
 * tests change the queue's priority and aging by commands 8003 and 8004 and, for aging, replace
 * the queue's clock.
 */
using System.Collections.Generic;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;

namespace ETServer.Tests
{
    /// <summary>
    /// A game process asks the battle process for checks (8001); the manager's 8003/8004 order the
    /// battle process's queue.
    /// </summary>
    [Collection("Scene")]
    public class BattleCheckTests
    {
        [Fact]
        public void CheckOfTwoTeamsRepliesWinnerAndStatsAndTheSameSeedGivesTheSameResult()
        {
            using NetFixture server = new NetFixture("Game,Battle,Cacher");
            // A PvP check with seed 42, whose seed comes back in the log.
            DData first = NetFixture.Wait(BattleHelper.QueryBattle(BattleType.PVE, PvpCheck(42)));
            Assert.True(ErrType.IsSuccess(first), first.ToJson());
            Assert.True(first.ContainsKey("iswin"));
            Assert.NotEmpty(first.QueryData("stat").QueryDataList("self"));
            Assert.NotEmpty(first.QueryData("stat").QueryDataList("enemy"));
            Assert.Equal(42, first.QueryData("logDb").QueryLong("seed"));

            DData again = NetFixture.Wait(BattleHelper.QueryBattle(BattleType.PVE, PvpCheck(42)));
            // The same seed gives a byte-for-byte identical reply.
            Assert.Equal(first.ToJson(), again.ToJson());

            // The same arguments sent straight to 8001, not through QueryBattle, are answered with
            // Battle_Error.
            DData noKind = NetFixture.Wait(InnerCommand.Send(AppType.Battle, 8001, PvpCheck(42)));
            Assert.Equal("Battle_Error", noKind.QueryString(ResponseUtil.ErrorKey));
        }

        /// <summary>
        /// A melee hero's FightTarget skill (the Rogue's Shadow Strike) fires by itself once its
        /// unit stands in attack range: it beats the army sooner, so it takes less of the army's
        /// fire than with the auto-skill switch off.
        /// </summary>
        [Fact]
        public void MeleeSkillFiresWithoutAnInput()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            // The tactic list holds only the auto-skill switch (1 on, 0 off); the result is the
            // damage the Rogue took in that battle.
            long RogueSuffer(int autoSkill)
            {
                DData args = new DData("type", (int)ServerCheckType.PVP, "seed", 5L, "tacticList", new List<int> { autoSkill },
                    "team", Team((10000, Castle), (201, Rogue)), "eteam", Team((10000, Castle), (301, Army)));
                DData result = NetFixture.Wait(BattleHelper.QueryBattle(BattleType.PVE, args));
                return result.QueryData("stat").QueryDataList("self").Find(u => u.QueryInt("UnitId") == Rogue).QueryLong("Suffer");
            }
            Assert.True(RogueSuffer(1) < RogueSuffer(0));
        }

        /// <summary>
        /// Records the name only after the check's task completes, so the list is in completion
        /// order.
        /// </summary>
        private static async ETVoid Track(ETTask<DData> check, List<string> order, string name)
        {
            await check;
            order.Add(name);
        }

        /// <summary>
        /// All checks are enqueued before the pump gives the loop a turn, so the queue alone
        /// decides which is served first.
        /// </summary>
        private static List<string> RunQueued(params (string name, DData args)[] checks)
        {
            List<string> order = new List<string>();
            foreach ((string name, DData args) in checks)
                Track(BattleServerComponent.Instance.EnqueueTask(args), order, name).Coroutine();
            Assert.True(NetFixture.Pump(() => order.Count == checks.Length));
            return order;
        }

        [Fact]
        public void PriorityOfABattleTypeGoesFirstAndAgingLiftsALongWaitingCheck()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            DData tower = TowerCheck(1);
            // Command 8003 gives Tower checks priority 5, so the tower check enqueued after the
            // PvP check is served first.
            Assert.True(ErrType.IsSuccess(NetFixture.Wait(InnerCommand.Send(AppType.Battle, 8003, new DData("type", (int)BattleType.Tower, "priority", 5)))));

            Assert.Equal(new[] { "tower", "pvp" }, RunQueued(("pvp", PvpCheck(1)), ("tower", tower)));

            // Command 8004 sets an aging time of 10 seconds; the replaced clock then moves 60 *
            // 1000 between the PvP and the tower enqueue.
            Assert.True(ErrType.IsSuccess(NetFixture.Wait(InnerCommand.Send(AppType.Battle, 8004, new DData("second", 10)))));
            long now = 0;
            BattleServerComponent.Instance.Now = () => now;
            List<string> order = new List<string>();
            Track(BattleServerComponent.Instance.EnqueueTask(PvpCheck(1)), order, "pvp").Coroutine();
            now = 60 * 1000;
            Track(BattleServerComponent.Instance.EnqueueTask(tower), order, "tower").Coroutine();
            Assert.True(NetFixture.Pump(() => order.Count == 2));
            // The PvP check has waited past the aging time, so it is served before the tower check
            // despite Tower's priority.
            Assert.Equal(new[] { "pvp", "tower" }, order);
        }
    }
}
