/*
 * Checks whether any castle team on the side chosen by the config's IsEnemy flag has a battle hero
 * whose attack type is physical. Manual use of handle skills passes outright.
 */
using ETModel;

namespace ETHotfix
{
    public class ExistPhysicsHeroTrigger : CommonTrigger
    {
        public override bool Trigger(SkillData data, bool isAuto)
        {
            if (!base.Trigger(data, isAuto)) return false;

            if (data.Config.IsHandle && !isAuto) return true;

            var unit = data.Unit;
            var bf = unit.BattleField;
            // Only castle teams are scanned; the first physical hero found ends the search with
            // true, and a side with none returns false.
            var teams = bf.GetCampTeamsByUnit(data.Config.IsEnemy, data.Unit);
            for (int i = 0; i < teams.Count; i++)
            {
                var team = teams[i];
                if (team != null && team.IsCastle)
                {
                    var heros = team.GetBattleHeros();
                    if (heros != null)
                    {
                        for (int j = 0; j < heros.Count; j++)
                        {
                            var checkUnit = bf.GetUnit(heros[j]);
                            if (checkUnit != null)
                            {
                                if (checkUnit.RefData.AtkType == AtkType.Physics)
                                    return true;
                            }
                        }
                        heros.Dispose();
                    }
                }
            }
            return false;
        }
    }
}
