/*
 * Fires when the deployer's target selection finds enough units, and locks them for the release.
 * Manual skills called by hand return true without any target count.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 技能目标触发器
    /// </summary>
    public class SkillTargetTrigger : CommonTrigger
    {
        public override bool Trigger(SkillData data, bool isAuto)
        {
            //基础判断（冷却等等）
            if (!base.Trigger(data, isAuto))
            {
                return false;
            }
            //手动释放的技能
            if (data.Config.IsHandle && !isAuto)
            {
                return true;
            }
            DData dData = data.GetReleaseData();
            dData.Set("Position", data.GetPosition());
            bool release = false;
            // The required count is TriggerValue, or 1 when it is not positive. For example,
            // TriggerValue 3 with two selected ids disposes the array and returns false.
            int triggerValue = data.Config.TriggerValue > 0 ? data.Config.TriggerValue.int_value : 1;
            LongArray target = data.Deployer.GetSelectTargets(data.ReleaseID);
            if (target != null)
            {
                if (target.Length >= triggerValue)
                {
                    release = true;
                    //如果只需要一个目标，且目标数为1，则直接锁定该单位
                    if (data.Config.TriggerValue == 1 && target.Length == 1)
                    {
                        data.Deployer.LockTarget(data.BattleField.GetUnit(target[0], true));
                        target.Dispose();
                    }
                    else
                    {
                        data.Deployer.LockTargets(target);
                    }
                }
                else
                {
                    target.Dispose();
                }
            }
            return release;
        }
    }
}
