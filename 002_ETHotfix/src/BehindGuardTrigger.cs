/*
 * Buff tied to whether a living unit in the owner's team stands in a lower slot on the same floor.
 * Trigger passes only while such a unit exists. For area buffs, each death of another unit on the
 * same floor and battlefield runs the check again, and when no such unit is left the buff is added
 * to the owner.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 后排护卫BUFF
    /// </summary>
    public class BehindGuardTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            // Non-area configs subscribe nothing and rely on Trigger alone.
            if (!data.Config.AreaBuff)
                return;

            BattleMsgExtend.Subscribe(data, "UnitDie", (long id) =>
            {
                if (!BaseTrigger(data)) return;
                var unit = data.BattleField.GetUnit(id);
                if (unit != null 
                    && unit.BattleField == data.BattleField
                    && unit != data.Unit
                    && unit.UnitData.Floor == data.Unit.UnitData.Floor
                    && !Check(data))
                    SingleComponent<SkillHelper>.Instance.AddBuff(data, data.Unit);
            });
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            if(!base.Trigger(data, isAuto))return false;
            if(!Check(data))return false;
            return true;
        }

        /// <summary>
        /// True when the floor holds more than one unit and a living one has a slot number below
        /// the owner's; the strict comparison means the owner's own slot never counts.
        /// </summary>
        bool Check(SkillData data)
        {
            if (!data.UnitAvailable) return false;
            var teamData = data.Unit.TeamData;
            var floor = data.Unit.UnitData.Floor;
            var slot = data.Unit.UnitData.Slot;
            var units = teamData.GetFloorUnits(floor);
            if (units != null && units.Count > 1)
            {
                for (int i = 0; i < units.Count; i++)
                {
                    var unit = data.BattleField.GetUnit(units[i]);
                    if (unit != null && !unit.IsDie && unit.UnitData.Slot < slot)
                        return true;
                }

            }
            return false;
        }
    }
}
