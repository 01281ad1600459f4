/*
 * Checks battle rules by entering a field through BattleTestHelper.Enter, placing, buffing or
 * killing units directly, then stepping frames and asserting on HP, buff stacks, skill counts,
 * shields and positions. Each test opens a NetFixture with the Battle and Cacher roles before the
 * field; both are in using declarations, so the field is disposed first and the server after it.
 */
using System.Collections.Generic;
using ETHotfix;
using ETModel;
using Xunit;
using static ETServer.Tests.BattleTestHelper;

namespace ETServer.Tests
{
    /// <summary>
    /// The rules a battle rests on, in a field entered from a check and stepped frame by frame
    /// (0.2 s a frame): buffs, skill triggers, behaviour-tree nodes and recorded inputs.
    /// </summary>
    [Collection("Scene")]
    public class BattleRuleTests
    {
        /// <summary>
        /// Both sides have a castle in slot 10000 and an army in slot 301.
        /// </summary>
        private static BaseBattleField TwoArmies()
        {
            // Armies out of each other's reach: nothing but the buff touches their HP.
            return Enter(Team((10000, Castle), (301, Army)), Team((10000, Castle), (301, Army)));
        }

        [Fact]
        public void PeriodicBuffStacksToItsMaxTicksOncePerSecondByItsStacksAndExpires()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            using BaseBattleField field = TwoArmies();
            // The buff's source is the player army and its holder is the enemy army.
            SubUnit from = field.Unit(Army), unit = field.Unit(Army, BattleCamp.Enemy);
            // Buff 2002: LastFire, 20% of the attack each second for 3 s, at most 3 stacks; it
            // ticks once when it is put on.
            int hp = unit.Hp;
            SingleComponent<BuffHelper>.Instance.AddBuff(2002, unit, from, 0);
            // The damage of the one tick on put-on with a single stack; later ticks are compared
            // against it.
            int single = hp - unit.Hp;
            Assert.True(single > 0);
            BuffData buff = null;
            for (int i = 0; i < 3; i++)
                buff = SingleComponent<BuffHelper>.Instance.AddBuff(2002, unit, from, 0);
            // Four adds leave the count at 3, so an add past the cap does not raise it.
            Assert.Equal(3, buff.RefCounter.RefCount);

            List<(int frame, int damage)> ticks = new List<(int, int)>();
            // 25 frames is 5 s, which is longer than the buff lasts, so the loop also sees it end.
            for (int frame = 1; frame <= 25; frame++)
            {
                hp = unit.Hp;
                field.Step();
                if (unit.Hp != hp)
                    ticks.Add((frame, hp - unit.Hp));
            }
            // The ticks land five frames (1 s) apart, and each hits for three single-stack ticks.
            // Nothing falls after frame 11.
            Assert.Equal(new[] { (1, 3 * single), (6, 3 * single), (11, 3 * single) }, ticks);
            Assert.False(unit.BuffComponent.ExistBuff(BuffType.LastFire));
            // The caster's HP is untouched throughout.
            Assert.Equal(from.MaxHp, from.Hp);
        }

        [Fact]
        public void ChanceBuffOfOnePercentPassesAboutOnceInAHundredRolls()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            using BaseBattleField field = TwoArmies();
            // Buff 2004 is put on the enemy army with the player army as its source.
            BuffData buff = SingleComponent<BuffHelper>.Instance.AddBuff(2004, field.Unit(Army, BattleCamp.Enemy), field.Unit(Army), 0);
            // Prob is in ten-thousandths: 100 is 1%.
            buff.Prob = 100;
            int passed = 0;
            for (int i = 0; i < 10000; i++)
                if (buff.CheckProp())
                    passed++;
            // About 100 passes are expected out of 10000; the wide range absorbs random spread.
            Assert.InRange(passed, 50, 200);
        }

        [Fact]
        public void DeadTriggerBlastsTheEnemiesWithinItsAreaWhenItsUnitDies()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            using BaseBattleField field = Enter(Team((10000, Castle), (201, Berserker), (202, Rogue)), Team((10000, Castle), (201, Bomber)));
            SubUnit bomber = field.Unit(Bomber, BattleCamp.Enemy), near = field.Unit(Berserker), far = field.Unit(Rogue);
            // Only near is moved, to 2 along x from the bomber. Far stays where the field placed
            // it.
            near.Position = new Fix3(bomber.Position.x - 2, bomber.Position.y, bomber.Position.z);
            field.Step();
            // After a frame alive, near is still whole, so the blast comes from the death and not
            // from the bomber's presence.
            Assert.Equal(near.MaxHp, near.Hp);

            bomber.ForceDead(far.Id, 0);
            Assert.True(near.Hp < near.MaxHp);
            // Far is the id passed to ForceDead, yet it keeps full HP, so the blast picks its
            // targets by area.
            Assert.Equal(far.MaxHp, far.Hp);
        }

        [Fact]
        public void HeroDieTriggerRevivesOnlyItsFirstDeadHeroWithHalfItsHpAfterTheWait()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            using BaseBattleField field = Enter(Team((10000, Castle), (101, Lancer), (102, Cleric)), Team((10000, Castle), (301, Army)));
            SubUnit lancer = field.Unit(Lancer), cleric = field.Unit(Cleric);
            // Two frames run before the death, so the trigger is set up by then.
            field.Steps(2);

            lancer.ForceDead(cleric.Id, 0);
            field.Steps(4);
            // Four frames (0.8 s) after the death the lancer is still down.
            Assert.True(lancer.IsDie);
            field.Steps(2);
            Assert.False(lancer.IsDie);
            // Two frames later it is back with MaxHp / 2; for example, 1000 max HP gives 500.
            Assert.Equal(lancer.MaxHp / 2, lancer.Hp);

            lancer.ForceDead(cleric.Id, 0);
            field.Steps(20);
            // A second death 20 frames (4 s) long brings no revive.
            Assert.True(lancer.IsDie);
        }

        [Fact]
        public void CommonTriggerValueCapsHowOftenTheSkillFires()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            using BaseBattleField field = Enter(Team((10000, Castle), (102, Cleric)), Team((10000, Castle), (301, Army)));
            SkillData bless = field.Unit(Cleric).SkillComponent.GetSkillData(1200402);
            // Cooldown 1 s, TriggerValue 2: two casts, then none in the next 10 s.
            field.Steps(60);
            Assert.Equal(2, bless.NormalCount);
        }

        [Fact]
        public void StealAttrTakesHalfTheTargetsAttackButNoMoreThanAFifthOfTheCasters()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            using BaseBattleField field = Enter(Team((10000, Castle), (101, Warlock)), Team((10000, Castle), (101, Lancer)));
            SubUnit warlock = field.Unit(Warlock), lancer = field.Unit(Lancer, BattleCamp.Enemy);
            int own = warlock.UnitData.Attack, target = lancer.UnitData.Attack;
            // This makes the cap decide the amount. For example, own 100 and target 300 give half
            // 150 against a cap of 20, so 20 is taken.
            Assert.True(target / 2 > own / 5);

            field.Steps(3);
            // In the example above, the warlock's attack ends at 120.
            Assert.Equal(own + own / 5, warlock.UnitData.Attack);
            // The target loses the same amount (within Fix64 rounding).
            Assert.InRange(target - lancer.UnitData.Attack, own / 5, own / 5 + 1);
        }

        [Fact]
        public void BloodArmorShieldGrowsWithEachCastUpToItsCap()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            using BaseBattleField field = Enter(Team((10000, Castle), (104, Knight)), Team((10000, Castle), (301, Army)));
            SubUnit knight = field.Unit(Knight);
            // Cast at 2 s and every 10 s after: 20% of the knight's HP each time, at most 30% in all.
            field.Steps(15);
            // 15 frames is 3 s, which covers one cast. The low bound allows one point of rounding.
            Assert.InRange(knight.UnitData.Shield.GetShield(knight.Id), knight.MaxHp / 5 - 1, knight.MaxHp / 5);
            field.Steps(110);
            // 125 frames in all (25 s) cover casts at 2, 12 and 22 s. Their 60% is held to the 30%
            // cap.
            Assert.InRange(knight.UnitData.Shield.GetShield(knight.Id), knight.MaxHp * 3 / 10 - 1, knight.MaxHp * 3 / 10);
        }

        [Fact]
        public void ChargeOfNoAreaMovesEachTargetByItsOwnGapFromTheTreePosition()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            using BaseBattleField field = Enter(Team((10000, Castle), (201, Rogue)), Team((10000, Castle), (201, Berserker), (202, Rogue)));
            SubUnit caster = field.Unit(Rogue), near = field.Unit(Berserker, BattleCamp.Enemy), far = field.Unit(Rogue, BattleCamp.Enemy);
            // The field runs one frame before the units are moved, so the positions set below are
            // the ones the charge starts from.
            field.Step();
            Fix3 from = new Fix3(Fix64.New(5), caster.Position.y, caster.Position.z);
            near.Position = new Fix3(from.x + 2, from.y, from.z);
            far.Position = new Fix3(from.x + 5, from.y, from.z);
            long releaseId = field.IDGenerater.Get();
            // The tree reads its start point from the release data stored under this id.
            field.SkillRelease.Add(releaseId, new DData(DataKey.Position, from));
            // Fast enough to arrive within the frame, so the run ends at once.
            NPBehave.NPBehaveData tree = new NPBehave.NPBehaveData();
            // A one-node tree: the action node at index 1 runs the charge.
            tree.allNode[1] = new NPBehave.NPActionNodeData { actionData = new NPCharge { Data = new MoveData { Speed = 1000 } } };
            // Coroutine starts the run without awaiting it; near and far are the targets, in that
            // order.
            new ETRuntimeTree(field, caster.SkillComponent.MainSkill, releaseId, tree).Run(LongArray.Create(new[] { near.Id, far.Id })).Coroutine();

            int dir = caster.Forward;
            Assert.Equal(from.x + 4 * dir, near.Position.x);
            // With Forward 1, near goes from 2 to 4 past the point and far from 5 to 10, so each
            // moves by its own gap.
            Assert.Equal(from.x + 10 * dir, far.Position.x);
        }

        [Fact]
        public void RecordedInputReleasesTheHandSkillAtItsFrame()
        {
            using NetFixture server = new NetFixture("Battle,Cacher");
            InputReleaseSkill input = new InputReleaseSkill(Rogue);
            // The input is set for frame 10.
            input.SetFrame(10);
            // Tactics off: the hand skill only fires by input.
            using BaseBattleField field = Enter(Team((10000, Castle), (201, Rogue)), Team((10000, Castle), (301, Army)), input);
            SkillData skill = field.Unit(Rogue).SkillComponent.MainSkill;
            field.Steps(9);
            // Nine steps reach frame 9, before the input's frame.
            Assert.Equal(0, skill.NormalCount);
            field.Step();
            // The tenth step reaches frame 10 and casts once.
            Assert.Equal(1, skill.NormalCount);
            field.Steps(40);
            // Forty more frames bring no second cast, so the input fires only once.
            Assert.Equal(1, skill.NormalCount);
        }
    }
}
