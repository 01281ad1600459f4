/*
 * After CommonTrigger's checks, manual use of handle skills passes. Automatic use needs either a
 * castle returned for the owner or a nearby land unit found for the enemy side.
 */
namespace ETHotfix
{
    public class ExistLandEnemyTrigger : CommonTrigger
    {
        public override bool Trigger(SkillData data, bool isAuto)
        {
            if (!base.Trigger(data, isAuto)) return false;

            if (data.Config.IsHandle && !isAuto) return true;

            var unitEnemy = data.Unit.IsEnemy;
            // 有敌方城堡，返回true
            if (data.Unit.GetCastle() != null)
                return true;
            // 没有城堡，搜索敌方陆地单位
            return data.BattleField.BattleInfo.GetNearLandUnit(unitEnemy) != null;
        }
    }
}
