/*
 * Releases the skill when a unit of a matching camp dies and passes the site, requirement and
 * property checks. The dead unit is locked as target, and the cast comes either from the owner or
 * at the dead unit's position.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 单位死亡触发的技能
    /// </summary>
    public class UnitDieTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            // TriggerValue caps how many deaths can fire it; 0 or less means no limit.
            int maxCount = data.Config.TriggerValue.int_value;
            int count = 0;
            //监听单位死亡
            data.Subscribe("UnitDie", (long id) =>
            {
                //是否满足触发条件
                if (!BaseTrigger(data, true)) return;
                if (maxCount > 0 && count >= maxCount) return;//触发数限制
                //是否满足条件
                SubUnit unit = data.BattleField.GetUnit(id, true);
                if (unit == null) return;
                if (!data.CheckCamp(unit.TeamData)) return;
                //满足技能位置
                if (!SingleComponent<SkillHelper>.Instance.IsSatisfySite(data.Unit, data.Config.SkillSite, unit))
                {
                    return;
                }
                //满足技能作用目标要求
                if (data.Config.SkillRequire > 0 && !SingleComponent<SkillHelper>.Instance.IsSatisfyRequire(data, unit))
                {
                    return;
                }
                //判断属性满足
                if (!CheckProp(data)) return;
                // The count only grows after every check passes. With maxCount 2, the second
                // qualifying death sets Disable on the release data and still releases; a third
                // returns at the cap check.
                if (maxCount > 0)
                {
                    count++;
                    if (count >= maxCount)
                    {
                        data.GetReleaseData(false).SetBoolean("Disable", true);
                    }
                }
                //锁目标
                data.Deployer.LockTarget(unit);
                //释放技能
                if (data.Config.SkillReleasePos == SkillReleasePos.Self)
                {
                    data.ReleaseSkill();
                }
                else
                {
                    data.ReleaseSkill(unit.Position, false, true);
                }
            }, true);
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
