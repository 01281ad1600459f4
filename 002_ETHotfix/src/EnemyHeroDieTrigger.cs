/*
 * Releases the skill at the position of a hero that dies on the owner's battlefield and belongs to
 * a different real camp. Only the UnitDie subscription can fire it, since Trigger returns false.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 敌方英雄阵亡BUFF
    /// </summary>
    public class EnemyHeroDieTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            BattleMsgExtend.Subscribe(data, "UnitDie", (long id) =>
            {
                if (!BaseTrigger(data)) return;
                var unit = data.BattleField.GetUnit(id);
                if (unit != null
                    && unit.BattleField == data.BattleField
                    && unit.RefData.IsHero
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
