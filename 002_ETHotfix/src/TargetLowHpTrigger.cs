/*
 * Fires when any selected target's HP fraction is at or below TriggerValue percent, and locks the
 * whole selection. Otherwise the selection array is disposed.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 目标血量低于某个值触发的技能触发器
    /// </summary>
    public class TargetLowHpTrigger : CommonTrigger
    {
        public override bool Trigger(SkillData data, bool isAuto)
        {
            //基础判断（冷却等等）
            if (!base.Trigger(data, isAuto))
            {
                return false;
            }
            DData dData = data.GetReleaseData();
            dData.Set("Position", data.GetPosition());
            bool release = false;
            LongArray target = data.Deployer.GetSelectTargets(data.ReleaseID);
            if (target != null)
            {
                Fix64 value = data.Config.TriggerValue / 100;
                for (int i = 0; i < target.Length; i++)
                {
                    SubUnit unit = data.BattleField.GetUnit(target[i], true);
                    if (unit != null)
                    {
                        // Manual calls take the first existing target, and units with MaxHp 0
                        // never pass on auto. For example, TriggerValue 30 gives 0.3, so a target
                        // at HpPercent 0.25 fires.
                        if (!isAuto || unit.MaxHp > 0 && unit.HpPercent <= value)
                        {
                            release = true;
                            data.Deployer.LockTargets(target);
                            break;
                        }
                    }
                }
                if (!release)
                {
                    target.Dispose();
                }
            }
            return release;
        }
    }
}
