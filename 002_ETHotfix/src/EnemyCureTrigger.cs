/*
 * Releases the skill whenever a unit from a different real camp than the owner is healed, passing
 * the cure amounts in the release data. Init adds the owner's UnitId to a battle-wide
 * CureSkillList, and the handler ignores heals on any unit whose UnitId is in that list.
 * EnemyCure_Type can limit which cure types count.
 */
using System.Collections.Generic;
using System;

namespace ETHotfix
{
    public class EnemyCureTrigger : ATrigger
    {
        public override void Init(SkillData data)
        {
            var list = data.BattleField.BattleInfo.Other.QueryIntList("CureSkillList");
            // The list is written back after the append, so a missing list is created for the
            // battle.
            if (list == null) list = new List<int>();
            if (!list.Contains(data.Unit.UnitId))
                list.Add(data.Unit.UnitId);
            var typeLimit = data.Other.QueryString("EnemyCure_Type");
            data.BattleField.BattleInfo.Other.Set("CureSkillList", list);
            BattleMsgExtend.Subscribe(data, "Cure", (long id, int cureValue, int originCureValue, string cureType) =>
            {
                if (CheckType(typeLimit, cureType))
                    return;
                if (!BaseTrigger(data)) return;
                var unit = data.BattleField.GetUnit(id);
                if (unit != null && unit.RealCamp != data.Unit.RealCamp)
                {
                    var l = data.BattleField.BattleInfo.Other.QueryIntList("CureSkillList");
                    if (l != null)
                    {
                        if (l.Contains(unit.UnitId))
                            return;
                    }

                    var uiid = data.BattleField.IDGenerater.Get();
                    var rData = data.Deployer.CreateReleaseData(uiid, uiid);
                    rData.Set("Position", unit.Position);
                    rData.SetInt("CauseSkillDamage", cureValue);
                    rData.SetInt("OriginCure", originCureValue);
                    data.Deployer.DeploySkill(uiid);
                }
            });
        }
        /// <summary>
        /// Returns true to reject the heal. No limit, or a limit other than Skill or Steal, accepts
        /// every type. Skill accepts None and Skill cures; Steal accepts only Steal.
        /// </summary>
        private bool CheckType(string limit, string cureType)
        {
            if (string.IsNullOrEmpty(limit))
                return false;
            //冲击路线
            if (limit == "Skill")
            {
                if (cureType == "None" || cureType == "Skill")
                    return false;
            }
            //渗透路线
            else if (limit == "Steal")
            {
                if (cureType == "Steal")
                    return false;
            }
            else return false;
            return true;
        }
        public override bool Trigger(SkillData data, bool isAuto)
        {
            return false;
        }
    }
}
