/*
 * Releases the skill at the position of any unit on the owner's battlefield that dies while in a
 * different real camp; Trigger returns false, so this UnitDie subscription is the only path.
 */
using System;

namespace ETHotfix
{
    public class EnemyDieTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            BattleMsgExtend.Subscribe(data, "UnitDie", (long id) =>
            {
                if (!BaseTrigger(data)) return;
                var unit = data.BattleField.GetUnit(id);
                if (unit != null 
                    && unit.BattleField == data.BattleField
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
