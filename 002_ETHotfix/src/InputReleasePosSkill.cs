/*
 * Input that releases a unit's skill at a chosen map position, stored as integers so the position
 * serializes without fractions.
 */
namespace ETHotfix
{
    public class InputReleasePosSkill : ABattleInput
    {
        public int UnitId;
        public int SkillId;
        public int X;
        public int Y;

        public InputReleasePosSkill()
        {
        }

        public InputReleasePosSkill(int unitId, int skillId, Fix3 pos)
        {
            UnitId = unitId;
            SkillId = skillId;
            // Coordinates are scaled by 10000 into ints, so x = 1.25 becomes 12500 and Execute
            // divides it back to 1.25, keeping four decimal places. Only x and y are kept.
            X = (pos.x*10000).int_value;
            Y = (pos.y*10000).int_value;
        }

        public override bool Execute()
        {
            //找到释放技能单位
            TeamData teamData = BattleField.PlayerTeam; //塔防的因为只有玩家，所以直接玩家队伍
            SubUnit subUnit = teamData.GetSubUnitByUnitId(UnitId); //单位
            if (subUnit == null || subUnit.IsDie)
            {
                return false;
            }

            SkillData skillData = subUnit.Logic.GetComponent<UnitSkillComponent>()?.GetSkillData(SkillId);
            // The skill must exist and pass CheckSkill(false) before release, otherwise the input
            // fails without releasing.
            if (skillData == null || !skillData.CheckSkill(false))
            {
                return false;
            }

            Fix3 pos = Fix3.New(X / 10000f, Y / 10000f);
            skillData.ReleaseSkill(pos, false,true, 0);
            // Reports true once ReleaseSkill has been called, without looking at any outcome of
            // that call.
            return true;
        }
    }
}
