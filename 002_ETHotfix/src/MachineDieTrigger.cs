/*
 * Releases the skill at the spot where an allied Machine-race unit on the same battlefield dies.
 * It reacts only to the UnitDie event, since Trigger always returns false.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 机甲死亡触发的技能
    /// </summary>
    public class MachineDieTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            //监听单位死亡
            data.Subscribe("UnitDie", (long id) =>
            {
                //是否满足触发条件
                if (!BaseTrigger(data, true)) return;
                //是否满足条件
                if (data.Config.SkillRequire == SkillRequire.ExcludeSelf && data.UnitIID == id) return;
                //是否是同战场同阵营的机甲单位
                SubUnit unit = data.BattleField.GetUnit(id, true);
                if (unit == null || unit.BattleField != data.BattleField || unit.RefData.UnitRace != UnitRace.Machine
                    || unit.RealCamp != data.Unit.RealCamp) return;
                data.ReleaseSkill(unit.Position, false, true);
            }, true);
        }

        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
