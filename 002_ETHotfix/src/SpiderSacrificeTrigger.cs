/*
 * Fires when the owner's HP fraction is at or below TriggerValue percent and a living Spider
 * exists among the camp's site units. It then locks the spider with the lowest HP.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 蜘蛛牺牲技能触发器
    /// </summary>
    public class SpiderSacrificeTrigger : CommonTrigger
    {
        public override bool Trigger(SkillData data, bool isAuto)
        {
            //基础判断（冷却等等）
            if (!base.Trigger(data, isAuto))
            {
                return false;
            }
            // TriggerValue is a percent: 30 gives 0.3, so a unit at 0.25 of its HP passes.
            Fix64 value = data.Config.TriggerValue / 100;
            SubUnit unit = data.Unit;
            bool release = unit != null && unit.HpPercent <= value;
            if (release)
            {
                SubUnit spider = null;
                var units = data.BattleField.BattleUnit.GetSiteUnitsByCamp(data.RealCamp, 1);
                if (units != null)
                {
                    for (int i = 0; i < units.Length; i++)
                    {
                        unit = data.BattleField.GetUnit(units[i], true);
                        if (unit != null && !unit.IsDie && unit.RefData.UnitRace == UnitRace.Spider)
                        {
                            // The strict comparison keeps the first spider found when HPs tie.
                            if (spider == null || spider.Hp > unit.Hp)
                            {
                                spider = unit;
                            }
                        }
                    }
                }
                release = spider != null;
                if (release)
                {
                    data.Deployer.LockTarget(spider);
                }
            }
            return release;
        }
    }
}
