/*
 * Condition that holds only for a dead target whose recorded killer shares a real camp with the
 * unit of the releasing skill.
 */
using  System;
using ETModel;
using NPBehave;
namespace ETHotfix
{
    //单位死亡来源是否同阵营
    [Serializable, NodeMenuLabel("单位死亡来源是否同阵营")]
    public class NPCondUnitDieSourceCamp : NPBaseCondition
    {
        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            if (target == null || !target.IsDie)
                return false;

            //获取施法者的阵营
            var releaseData = battleField.SkillRelease.Get(releaseID);
            SkillData skillrData = releaseData?.Query<SkillData>("SkillData");
            SubUnit releaseUnit = skillrData?.Unit;
            if (releaseUnit == null)
                return false;

            //获取击杀者阵营
            long killerId = target.BattleData.QueryLong("DieSourceId");
            // A DieSourceId of 0 means no killer was recorded, and that fails the condition, as
            // does a killer id that resolves to no unit. A release with no caster unit fails
            // earlier.
            if(killerId != 0)
            {
                SubUnit killerUnit = target.BattleField.GetUnit(killerId, true);
                if(killerUnit != null)
                {
                    return CheckBoolValue(killerUnit.RealCamp == releaseUnit.RealCamp, true);
                }
            }

            return false;
        }
    }
}
