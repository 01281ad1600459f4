/*
 * On each Cure event for a unit that passes CheckToUnit and BaseTrigger, builds a new release
 * aimed at the healed unit and deploys it at once. The release carries the unit's position, the
 * cure amount and the original cure amount.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 英雄治疗技能触发器
    /// </summary>
    public class UnitCureTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            data.Subscribe("Cure", (long id, int cureValue, int originCureValue, string cureType) =>
            {
                SubUnit unit = data.BattleField.GetUnit(id, true);
                if (!CheckToUnit(data, unit)) return;
                if (!BaseTrigger(data, true)) return;
                // A new id fills both id slots of the release data, so every cure starts its own
                // release.
                long releaseID = data.BattleField.IDGenerater.Get();
                DData dData = data.Deployer.CreateReleaseData(releaseID, releaseID, unit);
                dData.Set("Position", unit.Position);
                dData.SetInt("CauseSkillDamage", cureValue);
                dData.SetInt("OriginCure", originCureValue);
                data.Deployer.DeploySkill(releaseID, true);
            }, true);
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
