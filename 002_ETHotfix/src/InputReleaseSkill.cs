/*
 * Input that releases the skill of one living player unit through its skill component. Returns
 * false when the unit is missing or dead, or has no skill component.
 */
namespace ETHotfix
{
	public class InputReleaseSkill : ABattleInput
	{
		public int UnitId;

		public InputReleaseSkill() { }

		public InputReleaseSkill(int unitId)
		{
			UnitId = unitId;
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
			return subUnit.Logic.GetComponent<UnitSkillComponent>()?.ReleaseSkill(false, true) ?? false;
		}
	}
}
