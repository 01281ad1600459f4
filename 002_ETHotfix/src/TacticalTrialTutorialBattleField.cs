/*
 * Tutorial variant of the tactical trial, built on the hero drill field. FillData reads the
 * duration and builds a HeroDrillItemConfig from the data's self and enemy rules. CreateTeam
 * strips skill slot, collection skill, engram forge and reinforcement data from a copy of the team
 * data before passing it to the base.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class TacticalTrialTutorialBattleField : HeroDrillBattleField
    {
        private int m_Map;

        private int m_Seconds;

        public override BattleType BattleType => BattleType.TacticalTrialTutorial;

        public override TeamData CreateTeam(DData data, bool isEnemy)
        {
            // Null or empty team data goes to the base unchanged.
            if (data == null || data.Count == 0)
            {
                return base.CreateTeam(data, isEnemy);
            }

            // The round trip through bytes yields a separate object, so the removals below leave
            // the caller's data untouched.
            var sendData = DData.FromBytes(data.ToBytes());
            sendData.Remove("SkillSlots");
            sendData.Remove("CollectionSkills");
            sendData.Remove("EngramForgeSkillItems");
            var teamData = sendData.QueryData("team");
            if (teamData != null)
            {
                teamData.Remove("ReinforcementsSet");
                var slotInfos = teamData.QueryList<DData>("SlotInfos", false);
                if (slotInfos != null)
                {
                    // Iterates backwards so RemoveAt does not shift entries still to be checked;
                    // slots the config marks as reinforcements are dropped.
                    for (int i = slotInfos.Count - 1; i >= 0; i--)
                    {
                        if (slotInfos[i] != null && UnitSlotConfigCategory.Instance.IsReinforcements(slotInfos[i].QueryInt("Slot", 0)))
                        {
                            slotInfos.RemoveAt(i);
                        }
                    }
                    teamData.Set("SlotInfos", slotInfos);
                }
            }

            return base.CreateTeam(sendData, isEnemy);
        }

        public override void FillData(DData data)
        {
            base.FillData(data);

            m_Map = data.QueryInt("map", 0);
            m_Seconds = data.QueryInt("seconds", 0);

            var limit = new HeroDrillItemConfig();
            limit.Import(new DData(
                "SelfRules", data.QueryDataArray("selfRules", false),
                "EnemyRules", data.QueryDataArray("enemyRules", false)));
            // Replaces the base field's Config with the rule sets carried in the battle data.
            Config = limit;


            FillLogDb.Copy(data);
        }

        protected override void OnEnterBattle()
        {
            base.OnEnterBattle();
            BattleTime = m_Seconds;
        }
    }
}
