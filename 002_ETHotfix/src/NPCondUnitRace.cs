/*
 * Condition that compares the target's race, cast to its integer value, with the race chosen in
 * the editor from the BehaviourHelper race list; a null target fails.
 */
using System;
using ETModel;
using NPBehave;

namespace ETHotfix
{
    // 单位势力
    [Serializable, NodeMenuLabel("单位势力")]
    public class NPCondUnitRace : NPBaseCondition
    {
        // Race
        public PopupValues<Int32> GetUnitRaces => BehaviourHelper.GetUnitRaces();

        [SerializeField, Popup("GetUnitRaces", noneSet: true), CustomLabel("势力")]
        public Int32 Value = 1;

        public override async ETTask<bool> Execute(BaseBattleField battleField, long releaseID, SubUnit target)
        {
            // 判断条件
            if (target == null)
                return false;
            // 判断条件
            bool result = CheckIntValue((int)target.UnitData.Race, Value);
            return result;
        }
    }
}
