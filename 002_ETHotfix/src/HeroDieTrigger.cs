/*
 * Releases the skill on a hero that dies in the checked camp, after the site, requirement and
 * CheckProp checks, up to TriggerValue times when that value is positive. The count lives in the
 * closure Init creates, and the last allowed use sets Disable on the release data.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class HeroDieTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            var maxCount = data.Config.TriggerValue.int_value;
            var count = 0;
            // With NoRelive, heroes whose DieCount is already above zero are skipped.
            var noRelive = data.Config.Other.QueryBoolean("NoRelive", false);
            BattleMsgExtend.Subscribe(data, "UnitDie", (long id) =>
            {
                if (!BaseTrigger(data)) return;
                if (maxCount > 0 && count >= maxCount) return;
                var unit = data.BattleField.GetUnit(id);
                if (unit == null || !unit.RefData.IsHero) return;
                if (!data.CheckCamp(unit.TeamData)) return;
                if (noRelive && unit.DieCount > 0) return;
                if (!SingleComponent<SkillHelper>.Instance.IsSatisfySite(data.Unit, data.Config.SkillSite, unit)) return;
                if (data.Config.SkillRequire > 0)
                {
                    if (!SingleComponent<SkillHelper>.Instance.IsSatisfyRequire(data, unit)) return;
                }
                if (!CheckProp(data)) return;
                // The count rises only after every check has passed, so rejected deaths use
                // nothing.
                if (maxCount > 0)
                {
                    count++;
                    if (count >= maxCount)
                        data.GetReleaseData().SetBoolean("Disable", true);
                }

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
