/*
 * Input that lists several player units and releases the skill of the first one that can.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class InputReleaseChargerSkill : ABattleInput
    {
        public List<int> UnitIds;

        public InputReleaseChargerSkill()
        {
        }

        public InputReleaseChargerSkill(List<int> unitIds)
        {
            UnitIds = unitIds;
        }

        public override bool Execute()
        {
            //找到释放技能单位
            TeamData teamData = BattleField.PlayerTeam; //塔防的因为只有玩家，所以直接玩家队伍
            bool execute = false;
            // Units are tried in list order and dead or missing ones are skipped. The loop stops
            // at the first successful ReleaseSkill, so for ids [3, 5, 7] with 3 dead and 5
            // succeeding, 7 is never asked.
            for (int i = 0; i < UnitIds.Count; i++)
            {
                SubUnit subUnit = teamData.GetSubUnitByUnitId(UnitIds[i]); //单位
                if (subUnit == null || subUnit.IsDie)
                {
                    continue;
                }

                UnitSkillComponent skillComponent = subUnit.Logic.GetComponent<UnitSkillComponent>();
                bool result = skillComponent?.ReleaseSkill(false,true) ?? false;
                if (result)
                {
                    execute = true;
                    break;
                }
            }

            // False when no unit released a skill, including when the list is empty.
            return execute;
        }
    }
}
