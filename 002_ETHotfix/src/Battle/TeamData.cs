/*
 * Builds and holds one team of a battle. Fill reads the team document and turns each slot entry
 * into a BattleUnitData. AddUnitData then ties that data back to the team and gives it the team's
 * camp. The m_Units list is what every query reads: LiveUnits narrows it to units on the field
 * that are neither disposed nor dead for the hero and type counts, while GetHp, GetFloorUnits and
 * GetSubUnitByUnitId walk it directly. OnDisposed disposes only the data no SubUnit holds, then
 * clears the lists and the document.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One team of a battle, made from its DData ({TeamType, SlotInfos: [{Slot, UnitId, Level,
    /// Quality}], …}): the unit data of every slot, its side and its number in the camp.
    /// Slot 10000 holds the castle; guards stand in 101–106 (two per floor), chargers in 201–202.
    /// </summary>
    public partial class TeamData : BattleComponent
    {
        public const int CastleSlot = 10000;

        /// <summary>
        /// Unit data in the order the slot entries were read; dead units stay in it, so queries
        /// must filter by SubUnit state themselves.
        /// </summary>
        private readonly List<UnitData> m_Units = new List<UnitData>();
        private readonly List<long> m_BehindUnits = new List<long>();

        public DData Data { get; private set; }

        public TeamType TeamType { get; private set; }

        public BattleCamp BattleCamp { get; private set; }

        public int CampNo { get; set; }

        public long TotalPower => Data?.QueryLong("Power") ?? 0;

        /// <summary>
        /// True when any unit data of the team is a castle, whether or not that unit is alive or on
        /// the field.
        /// </summary>
        public bool IsCastle
        {
            get
            {
                for (int i = 0; i < m_Units.Count; i++)
                {
                    if (m_Units[i].IsCastle)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Builds the team's unit data from the team document; slots whose unit is unknown are left
        /// out.
        /// </summary>
        public static TeamData Create(BaseBattleField battleField, DData data, BattleCamp camp)
        {
            return Fill(Create<TeamData>(battleField, battleField), data, camp);
        }

        private static T Fill<T>(T team, DData data, BattleCamp camp) where T : TeamData
        {
            // A null document becomes an empty one, so an empty team is built instead of failing,
            // and later reads of Data need no null check.
            team.Data = data ?? new DData();
            team.BattleCamp = camp;
            team.TeamType = (TeamType)team.Data.QueryInt("TeamType");
            List<DData> slots = team.Data.QueryDataList("SlotInfos");
            if (slots != null)
            {
                foreach (DData slot in slots)
                {
                    int slotId = slot.QueryInt("Slot");
                    // Only guard slots get a floor, two slots per floor: 101 and 102 give (0/2)+1
                    // and (1/2)+1, both 1; 103 gives 2; 106 gives 3. Charger slots and the castle
                    // slot get 0.
                    int floor = slotId > 100 && slotId < 200 ? (slotId - 101) / 2 + 1 : 0;
                    // Level falls back to 1 when the entry has none, and Create also raises any
                    // level below 1 to 1.
                    BattleUnitData unitData = UnitData.Create<BattleUnitData>(slot.QueryInt("UnitId"), slot.QueryInt("Level", 1), slot.QueryInt("Quality"), slotId, floor);
                    // Create returns null when the unit's config is missing; the slot is skipped,
                    // so m_Units can be shorter than SlotInfos.
                    if (unitData == null)
                    {
                        continue;
                    }
                    team.AddUnitData(unitData);
                    unitData.InTeam = true;
                }
            }
            return team;
        }

        public void AddUnitData(UnitData unitData)
        {
            // This back link is what SubUnit.TeamData and SubUnit.GetCastle follow. RealCamp is
            // always the team's camp; a mutiny only changes SubUnit.BattleCamp.
            unitData.TeamData = this;
            unitData.RealCamp = BattleCamp;
            m_Units.Add(unitData);
        }

        public List<UnitData> GetUnitDatas()
        {
            return m_Units;
        }

        public List<DData> GetSlots()
        {
            return Data?.QueryDataList("SlotInfos");
        }

        /// <summary>
        /// A slot counts as unlocked when any entry in the document names it, even if its unit was
        /// skipped for a missing config.
        /// </summary>
        public bool IsSlotUnlock(int slot)
        {
            List<DData> slots = GetSlots();
            if (slots == null)
            {
                return false;
            }
            foreach (DData info in slots)
            {
                if (info.QueryInt("Slot") == slot)
                {
                    return true;
                }
            }
            return false;
        }

        private IEnumerable<SubUnit> LiveUnits()
        {
            for (int i = 0; i < m_Units.Count; i++)
            {
                SubUnit unit = m_Units[i].SubUnit;
                if (unit != null && !unit.IsDisposed && !unit.IsDie)
                {
                    yield return unit;
                }
            }
        }

        /// <summary>
        /// Current and full HP summed over the team's units on the field.
        /// </summary>
        public (long curHp, long maxHp) GetHp()
        {
            long cur = 0;
            long max = 0;
            for (int i = 0; i < m_Units.Count; i++)
            {
                SubUnit unit = m_Units[i].SubUnit;
                // Units without HP are left out of both sums. A dead unit adds its MaxHp but no
                // current HP: 100/100 alive plus a dead unit of 80 gives (100, 180).
                if (unit == null || unit.IsDisposed || !m_Units[i].ExistHp)
                {
                    continue;
                }
                max += unit.MaxHp;
                if (!unit.IsDie)
                {
                    cur += unit.Hp;
                }
            }
            return (cur, max);
        }

        /// <summary>
        /// Ids of the living heroes (guards and chargers); the caller disposes the array.
        /// </summary>
        public LongArray GetBattleHeros()
        {
            LongArray array = LongArray.Create();
            foreach (SubUnit unit in LiveUnits())
            {
                if (unit.UnitData.IsHero)
                {
                    array.Add(unit.Id);
                }
            }
            return array;
        }

        private int Count(UnitType unitType)
        {
            int count = 0;
            foreach (SubUnit unit in LiveUnits())
            {
                // The unit's config type must equal unitType exactly.
                if (unit.UnitData.MathUnitType(unitType))
                {
                    count++;
                }
            }
            return count;
        }

        public int GetBattleGuardsCount()
        {
            return Count(UnitType.Guard);
        }

        public int GetBattleLeadersCount()
        {
            return Count(UnitType.Charger);
        }

        /// <summary>
        /// Counts living guards and living chargers.
        /// </summary>
        public int GetBattleHerosCount()
        {
            return GetBattleGuardsCount() + GetBattleLeadersCount();
        }

        /// <summary>
        /// Ids of the team's units on a floor (dead ones too).
        /// </summary>
        public List<long> GetFloorUnits(int floor)
        {
            List<long> units = new List<long>();
            for (int i = 0; i < m_Units.Count; i++)
            {
                // Only checks that a SubUnit is bound, so dead units are included;
                // UnitBehindComponent filters the ids again through BattleField.GetUnit.
                if (m_Units[i].Floor == floor && m_Units[i].SubUnit != null)
                {
                    units.Add(m_Units[i].SubUnit.Id);
                }
            }
            return units;
        }

        /// <summary>
        /// Ids of the back-row units (kept while they live).
        /// </summary>
        public List<long> GetBehindUnits()
        {
            // Returns the list itself, not a copy.
            return m_BehindUnits;
        }

        public SubUnit GetSubUnitByUnitId(int unitId)
        {
            for (int i = 0; i < m_Units.Count; i++)
            {
                // Returns the first match in m_Units, dead or alive, when several units share a
                // config id.
                if (m_Units[i].UnitId == unitId && m_Units[i].SubUnit != null)
                {
                    return m_Units[i].SubUnit;
                }
            }
            return null;
        }

        protected override void OnDisposed()
        {
            // Data still bound to a SubUnit is not disposed here; only unbound data is.
            for (int i = 0; i < m_Units.Count; i++)
            {
                if (m_Units[i].SubUnit == null)
                {
                    m_Units[i].Dispose();
                }
            }
            m_Units.Clear();
            m_BehindUnits.Clear();
            // After this, TotalPower reads 0 and GetSlots returns null.
            Data = null;
        }
    }
}
