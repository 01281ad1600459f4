/*
 * Releases the skill when a unit of the owner's camp publishes the release event for the owner's
 * race. Init picks that race-specific event from the owner's race and routes it to OnRaceSkill.
 * The SkillData is kept in a field, so each skill needs its own instance, which GetObj supplies.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 场上有同种族释放大招时触发
    /// </summary>
    public class RaceSkillTrigger : ATrigger
    {
        public override bool IsInstant => false;
        public override ATrigger GetObj()
        {
            return new RaceSkillTrigger();
        }
        private SkillData m_SkillData;
        public override void Init(SkillData data)
        {
            m_SkillData = data;
            // Races without a case subscribe to nothing, so their skill never fires through this
            // trigger.
            switch (data.Unit.RefData.UnitRace)
            {
                case UnitRace.Demigod:
                    data.Subscribe("ReleaseDemigodSkill", (long id) => { OnRaceSkill(id); }, true);
                    break;
                case UnitRace.Human:
                    data.Subscribe("ReleaseHumanSkill", (long id) => { OnRaceSkill(id); }, true);
                    break;
                case UnitRace.Demon:
                    data.Subscribe("ReleaseDemonSkill", (long id) => { OnRaceSkill(id); }, true);
                    break;
                case UnitRace.Elf:
                    data.Subscribe("ReleaseElfSkill", (long id) => { OnRaceSkill(id); }, true);
                    break;
                case UnitRace.Darkin:
                    data.Subscribe("ReleaseDarkinSkill", (long id) => { OnRaceSkill(id); }, true);
                    break;
                case UnitRace.Machinery:
                    data.Subscribe("ReleaseMachinerySkill", (long id) => { OnRaceSkill(id); }, true);
                    break;
                case UnitRace.OtherWorld:
                    data.Subscribe("ReleaseOtherWorldSkill", (long id) => { OnRaceSkill(id); }, true);
                    break;
                case UnitRace.SpiritRealm:
                    data.Subscribe("ReleaseSpiritRealmSkill", (long id) => { OnRaceSkill(id); }, true);
                    break;
            }
        }


        private void OnRaceSkill(long unitId)
        {
            SubUnit unit = m_SkillData.BattleField.GetUnit(unitId, true);
            if (unit == null)
            {
                return;
            }
            //不是自己阵营的 过滤掉
            if (unit.BattleCamp != m_SkillData.BattleCamp)
            {
                return;
            }
            // Skips the owner, its master, units it controls, and units sharing its positive
            // master, so only independent allies set it off. For example, owner 10 with MasterID 0
            // ignores a cast by unit 12 whose MasterID is 10.
            if (unitId == m_SkillData.UnitIID || unitId == m_SkillData.Unit.MasterID) return;
            if (unit.MasterID == m_SkillData.UnitIID || (unit.MasterID > 0 && unit.MasterID == m_SkillData.Unit.MasterID))
            {
                return;
            }
            m_SkillData.ReleaseSkill();
        }
        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
