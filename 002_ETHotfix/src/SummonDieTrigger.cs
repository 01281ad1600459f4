/*
 * Releases the skill at the position of a dying summon of the owner's camp. It listens to UnitDie
 * only, since Trigger always returns false.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 召唤物死亡触发的技能
    /// </summary>
    public class SummonDieTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            //监听单位死亡
            data.Subscribe("UnitDie", (long id) =>
            {
                //是否满足触发条件
                if (!BaseTrigger(data, true)) return;
                //是否满足条件
                SubUnit unit = data.BattleField.GetUnit(id, true);
                if (unit != null && unit.IsSummon && unit.RealCamp == data.Unit.RealCamp)
                {
                    //如果死亡的单位是自己召唤出来的，则不触发自己的技能
                    if (data.Config.SkillType == SkillType.Summon && unit.UnitId == data.Config.SummonId)
                    {
                        // A summoning skill ignores deaths of the unit type it summons, matched by
                        // UnitId rather than by which unit summoned it.
                        return;
                    }
                    data.ReleaseSkill(unit.Position, false, true);
                }
            }, true);
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
