using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A hero drill: a set-up battle whose teams follow the drill item's rules (Config). A client
    /// may play it locally as a presentation, which the player can cancel; the server only checks.
    /// </summary>
    public class HeroDrillBattleField : PlayerBattleField
    {
        public HeroDrillItemConfig Config { get; set; }

        /// <summary>
        /// Played on a client as a presentation (never on the server).
        /// </summary>
        public bool IsLocalPresentation => false;

        public bool Cancelled => false;

        /// <summary>
        /// A side's team with the drill's rules of that side (SelfRules, EnemyRules) laid over its
        /// slots, as the tutorial lays a pool hero's Other over its slot: a rule's keys go into the
        /// slot of the unit it names (UnitId), a rule naming no unit into every slot of the side.
        /// </summary>
        public override TeamData CreateTeam(DData data, bool isEnemy)
        {
            DData[] rules = isEnemy ? Config?.EnemyRules : Config?.SelfRules;
            List<DData> slots = (data?.QueryData("team") ?? data)?.QueryDataList("SlotInfos");
            if (rules != null && slots != null)
            {
                foreach (DData slot in slots)
                {
                    foreach (DData rule in rules)
                    {
                        if (rule.QueryInt("UnitId", slot.QueryInt("UnitId")) == slot.QueryInt("UnitId"))
                        {
                            slot.Copy(rule);
                        }
                    }
                }
            }
            return base.CreateTeam(data, isEnemy);
        }
    }
}
