/*
 * Manual use of handle skills passes outright. Otherwise GetAllNum, for the side opposite the
 * owner's IsEnemy flag, must reach TriggerValue, with zero meaning one.
 */
namespace ETHotfix
{
    public class ExistEnemyTrigger : CommonTrigger
    {
        public override bool Trigger(SkillData data, bool isAuto)
        {
            if (!base.Trigger(data, isAuto)) return false;

            if (data.Config.IsHandle && !isAuto) return true;

            var cnt = data.Config.TriggerValue.int_value;
            if (cnt == 0)
                cnt = 1;

            return data.BattleField.BattleInfo.GetAllNum(!data.Unit.IsEnemy) >= cnt;
        }
    }
}
