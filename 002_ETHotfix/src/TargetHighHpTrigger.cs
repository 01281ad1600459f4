/*
 * Fires when any selected target has an HP fraction at or above TriggerValue percent, and locks
 * the whole selection. The array is disposed when nothing qualifies.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 目标血量高于某值触发的技能触发器
    /// </summary>
    public class TargetHighHpTrigger : CommonTrigger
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
                        // A non-automatic call accepts the first existing target whatever its HP.
                        // For example, TriggerValue 80 gives 0.8, and a target at 90 of 100 HP
                        // gives 0.9, which passes.
                        if (!isAuto || unit.MaxHp > 0 && (Fix64)(unit.Hp * 1f / unit.MaxHp) >= value)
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
