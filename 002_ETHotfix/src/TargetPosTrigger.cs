/*
 * Locks the skill's position on the first selected target and fires. Manual casts with no usable
 * target fall back to a spot in the middle of the battlefield.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 位置触发器
    /// </summary>
    public class TargetPosTrigger : CommonTrigger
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
            var targets = data.Deployer.GetSelectTargets(data.ReleaseID);

            if (targets != null)
            {
                if (targets.Length > 0)
                {
                    var unit = data.BattleField.GetUnit(targets[0], true);
                    if (unit != null)
                    {
                        data.Deployer.LockSkillPos(unit.Position);
                        release = true;
                    }
                }
                // The selection is always disposed here, since only a position is locked.
                targets.Dispose();
            }
            if (!release && !isAuto)//存在功能技能没有单位，目标直接是场地中央
            {
                release = true;
                // The fallback keeps x and z at 0 and sets y to LandSkillY plus the battle height
                // plus the map's skill y offset for this battle type.
                Fix3 v = Fix3.zero;
                v.y = GlobalConstant.LandSkillY + SingleComponent<MapComponent>.Instance.GetBattleHeight((int)data.BattleType) + SingleComponent<MapComponent>.Instance.GetSkillYOffset(data.BattleType);
                data.Deployer.LockSkillPos(v);
            }
            return release;
        }
    }
}
