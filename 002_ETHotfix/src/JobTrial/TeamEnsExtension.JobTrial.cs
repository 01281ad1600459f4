using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class TeamEnsExtension
    {
        /// <summary>
        /// The team holds as many units of the slot's kind as its RoleTeamConfig allows (the limits
        /// the battle check applies: HeroNum when set, else GuardNum/ChargerNum); false without a
        /// limit.
        /// </summary>
        public static bool CheckFullUp(this TeamEns self, UnitType type)
        {
            RoleTeamConfig config = RoleTeamConfigCategory.Instance.GetConfig(self.No);
            if (config == null || !config.IsLimitNum)
            {
                return false;
            }
            if (config.HeroNum > 0)
            {
                return self.GetHerosCount() >= config.HeroNum;
            }
            switch (type)
            {
                case UnitType.Guard:
                    return self.GetGuardCount() >= config.GuardNum;
                case UnitType.Charger:
                    return self.GetChargerCount() >= config.ChargerNum;
            }
            return false;
        }

        /// <summary>
        /// The class ids (UnitId) of the team's units.
        /// </summary>
        public static List<int> GetUnitIds(this TeamEns self)
        {
            Role role = self.Domain;
            List<int> ids = new List<int>();
            foreach (long iid in self.IID2Slot.Keys)
            {
                UnitEns unit = role.UnitContainer.GetUnit(iid) ?? role.SpecialUnit.GetSpecialUnit(iid);
                if (unit != null)
                {
                    ids.Add(unit.UnitId);
                }
            }
            return ids;
        }

        public static void SetLinkTeam(this TeamEns self, int no)
        {
            self.LinkTeam = no;
        }
    }
}
