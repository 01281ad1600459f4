/*
 * Shared trigger check: it applies the base rules and the auto-trigger check. For Common types, a
 * positive TriggerValue caps triggering once NormalCount reaches it.
 */
namespace ETHotfix
{
    public class CommonTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            if (!base.Trigger(data, isAuto)) return false;

            if (!data.CheckAutoTrigger(isAuto))
                return false;

            if (data.Config.SkillTriggerType == "Common" && data.Config.TriggerValue > 0 && data.NormalCount >= data.Config.TriggerValue)
                return false;

            return true;
        }
    }
}
