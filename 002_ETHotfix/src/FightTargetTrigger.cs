/*
 * Manual use always passes. Automatic use passes only when the unit's current fight target is
 * within horizontal attack range. The range is TriggerValue when positive, otherwise the unit's
 * AtkArea, and it is widened by the target's body width and, for guards of a castle, by a castle
 * or display width.
 */
namespace ETHotfix
{
    public class FightTargetTrigger : CommonTrigger
    {
        public override bool Trigger(SkillData data, bool isAuto)
        {
            if (!base.Trigger(data, isAuto)) return false;

            if (!isAuto) return true;

            var result = false;

            var enemyId = data.BattleField.FightComponent.GetEnemyUnitId(data.UnitIID);
            var enemy = data.BattleField.GetUnit(enemyId);

            var attackRange = data.Config.TriggerValue > 0 ? data.Config.TriggerValue : data.Unit.UnitData.AtkArea;

            if (enemy != null)
            {
                // A guard tied to a castle is replaced by the castle as the target, and castle
                // units pass at once. Melee units add their display width after GetMapLimit;
                // ranged units add the castle's full width.
                if (enemy.IsGuard)
                {
                    var castle = enemy.Castle;
                    if (castle != null)
                    {
                        if (data.Unit.UnitData.IsCastleUnit)
                        {
                            return true;
                        }
                        enemy = enemy.Castle;

                        if (data.Unit.RefData.IsClose)
                        {
                            data.Unit.GetMapLimit(!enemy.IsRight, true, data.Unit.UnitData.Site == 1);
                            var dispWidth = data.Unit.UnitData.DisplayCfg.CurWidth;
                            if (dispWidth != Fix64.zero)
                            {
                                attackRange += Fix64.Abs(dispWidth);
                            }
                        }
                        else
                        {
                            attackRange += castle.FullBodyWidth;
                        }
                    }
                }

                var enemyPosX = enemy.Position.x;
                var posX = data.Unit.Position.x;

                if (enemy.RefData.BodyWidth > 0)
                    attackRange += enemy.RefData.BodyWidth;

                // Example: range 3 plus a body width of 1 gives 4; positions 10 and 14 are 4
                // apart, so the check passes.
                result = Fix64.Abs(posX - enemyPosX) <= attackRange;
            }

            return result;
        }
    }
}
