/*
 * Condition that compares the target unit's level with the configured Value using the base integer
 * comparison; a null target fails.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    // 判断对象等级
    [Serializable, NodeMenuLabel("判断对象等级")]
    public class NPCondUnitLv : NPBaseCondition
    {
        // 目标值
        [SerializeField, CustomLabel("比较值")]
        public int Value;

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            // 判断条件
            if (target == null)
                return false;
            // 判断条件
            bool result = CheckIntValue(target.UnitData.Level, Value);
            return result;
        }
    }
}
