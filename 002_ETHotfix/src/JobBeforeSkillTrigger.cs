/*
 * Before any hero of the configured job (TriggerValue as the job number) in the checked camp
 * releases a skill, marks that skill with BeforeInterrupt and IsRelease and releases this skill on
 * that hero. Trigger returns false, so only this event fires it.
 */
using System;

namespace ETHotfix
{
    public class JobBeforeSkillTrigger : CommonTrigger
    {
        public override void Init(SkillData data)
        {
            BattleMsgExtend.Subscribe(data, "BeforeReleaseSkill", (SkillData skillData) =>
            {
                if (!BaseTrigger(data)) return;
                var unit = skillData.Unit;
                if (unit == null || !unit.RefData.IsHero || (int)unit.RefData.UnitJob != data.Config.TriggerValue.int_value) return;
                if (!data.CheckCamp(unit.TeamData)) return;
                skillData.GetReleaseData().SetBoolean("BeforeInterrupt", true);
                skillData.IsRelease = true;
                data.Deployer.LockTarget(unit);
                data.ReleaseSkill(unit.Position);
            });
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
