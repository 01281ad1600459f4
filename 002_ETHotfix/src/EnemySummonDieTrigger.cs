/*
 * Listens to UnitDie and releases the skill at the position of any summoned unit from another real
 * camp. Trigger returns false, so this event is the only path.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 敌方召唤物死亡BUFF
    /// </summary>
    public class EnemySummonDieTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            BattleMsgExtend.Subscribe(data, "UnitDie", (long id) =>
            {
                if (!BaseTrigger(data)) return;
                var unit = data.BattleField.GetUnit(id);
                if (unit != null 
                    && unit.IsSummon
                    && unit.RealCamp != data.Unit.RealCamp)
                {
                    data.ReleaseSkill(unit.Position);
                }
            });
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
