/*
 * Input that makes one living player-team unit release a given skill through ReleaseShapeSkill.
 */
namespace ETHotfix
{
    /// <summary>
    /// 执行塔防技能
    /// </summary>
    public class InputReleaseCastleSkill : ABattleInput
    {
        public int UnitId;
        public int SkillId;

        public InputReleaseCastleSkill()
        {
        }

        public InputReleaseCastleSkill(int unitId, int skillId)
        {
            UnitId = unitId;
            SkillId = skillId;
        }

        public override bool Execute()
        {
            //找到释放技能单位
            TeamData teamData = BattleField.PlayerTeam; //塔防的因为只有玩家，所以直接玩家队伍
            SubUnit subUnit = teamData.GetSubUnitByUnitId(UnitId); //单位
            // A missing or dead unit, or one without a skill component, fails the input with no
            // other effect.
            if (subUnit == null || subUnit.IsDie)
            {
                return false;
            }

            UnitSkillComponent skillComponent = subUnit.Logic.GetComponent<UnitSkillComponent>();
            if (skillComponent == null)
            {
                return false;
            }

            // The result of GetSkillData is passed straight to ReleaseShapeSkill, so handling an
            // unknown SkillId is left to that call.
            SkillData skillData = skillComponent.GetSkillData(SkillId);
            return skillComponent.ReleaseShapeSkill(skillData, false, true);
        }
    }
}
