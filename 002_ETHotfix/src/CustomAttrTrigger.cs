/*
 * After CommonTrigger's checks, passes when the unit's battle attribute named by AttrName reaches
 * TriggerValue within tolerance. A missing unit or attribute reads as zero, and a TriggerValue of
 * zero means one.
 */
namespace ETHotfix
{
    public class CustomAttrTrigger : CommonTrigger
    {
        protected virtual string AttrName { get { return ""; } }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            if (!base.Trigger(data, isAuto))
                return false;

            var attr = data.Unit?.BattleData?.QueryFix64(AttrName) ?? Fix64.zero;
            var conf = data.Config.TriggerValue;
            if (conf == Fix64.zero)
                conf = Fix64.one;

            return attr - conf >= -GlobalConstant.Fix64TOLERANCE;
        }
    }
}
