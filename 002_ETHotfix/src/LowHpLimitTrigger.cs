/*
 * After CommonTrigger's checks, passes when the unit's HP fraction is at or below TriggerValue
 * percent: a value of 30 passes at 0.3 or lower.
 */
namespace ETHotfix
{
    public class LowHpLimitTrigger : CommonTrigger
    {
        public override bool Trigger(SkillData data, bool isAuto)
        {
            if (!base.Trigger(data, isAuto)) return false;

            var limit = data.Config.TriggerValue / 100;

            var unit = data.Unit;
            return unit != null && unit.HpPercent <= limit;
        }
    }
}
