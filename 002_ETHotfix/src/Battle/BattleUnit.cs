using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The units of a battle and where they stand. The player side holds the left of the field,
    /// the enemy side the right: a castle at its edge, the units on it (guards, turret, armor,
    /// army) just before it, chargers and other units further in; each unit on the row of its
    /// slot. Enemies of a level come in at the far edge of their side.
    /// </summary>
    public class BattleUnit : BattleComponent
    {
        private readonly List<SubUnit> m_Units = new List<SubUnit>();
        private readonly Dictionary<long, SubUnit> m_UnitMap = new Dictionary<long, SubUnit>();
        private readonly List<long> m_DieUnits = new List<long>();

        /// <summary>
        /// Every unit that came onto the field, dead ones too, in the order they came.
        /// </summary>
        public IEnumerable<SubUnit> GetUnits()
        {
            for (int i = 0; i < m_Units.Count; i++)
            {
                if (!m_Units[i].IsDisposed)
                {
                    yield return m_Units[i];
                }
            }
        }

        public List<long> DieUnits => m_DieUnits;

        public SubUnit Get(long id)
        {
            if (m_UnitMap.TryGetValue(id, out SubUnit unit) && !unit.IsDisposed)
            {
                return unit;
            }
            return null;
        }

        /// <summary>
        /// The player side's castle.
        /// </summary>
        public SubUnit Castle => FindCastle(BattleCamp.Player);

        private SubUnit FindCastle(BattleCamp camp)
        {
            foreach (SubUnit unit in GetUnits())
            {
                if (unit.IsCastle && unit.RealCamp == camp)
                {
                    return unit;
                }
            }
            return null;
        }

        /// <summary>
        /// Data for an enemy unitId at level lv (null when the unit is unknown).
        /// </summary>
        public UnitData CreateEnemyUnitData(int unitId, int lv)
        {
            BattleUnitData data = UnitData.Create<BattleUnitData>(unitId, lv);
            if (data != null)
            {
                data.RealCamp = BattleCamp.Enemy;
            }
            return data;
        }

        /// <summary>
        /// Brings an enemy onto the field at the far right on row (x: a spawn x other than 0). It
        /// joins the enemy side's first team.
        /// </summary>
        public SubUnit LoadEnemy(int row, UnitData data, LevelBirthDirect birthDirect, Fix64 x)
        {
            TeamData team = BattleField.GetTeam(true) ?? BattleField.AddTeam(new DData(), true);
            team.AddUnitData(data);
            Fix3 pos = Fix3.zero;
            pos.x = x != Fix64.zero ? x : BattleField.RightLimit - data.DisplayCfg.CurWidth;
            pos.y = SingleComponent<MapComponent>.Instance.GetLoadY(row, data.Site != UnitSite.Air, BattleField, false);
            return LoadUnit(data, pos);
        }

        /// <summary>
        /// Brings a summon of caster onto the field at pos, on the caster's side and team.
        /// </summary>
        public SubUnit Summon(SubUnit caster, int unitId, Fix3 pos)
        {
            BattleUnitData data = UnitData.Create<BattleUnitData>(unitId, caster.UnitData.Level);
            if (data == null)
            {
                return null;
            }
            data.IsSummon = true;
            caster.TeamData.AddUnitData(data);
            pos.x = BattleField.ClampX(pos.x, data.DisplayCfg.CurWidth);
            SubUnit unit = LoadUnit(data, pos);
            unit.MasterID = caster.Id;
            return unit;
        }

        /// <summary>
        /// Puts every team unit that is not on the field yet onto its spot.
        /// </summary>
        public void LoadTeams(bool reset)
        {
            foreach (BattleCamp camp in new[] { BattleCamp.Player, BattleCamp.Enemy })
            {
                foreach (TeamData team in BattleField.GetCampTeams(camp))
                {
                    List<UnitData> datas = team.GetUnitDatas();
                    for (int i = 0; i < datas.Count; i++)
                    {
                        if (datas[i].SubUnit == null && !datas[i].IsDisposed)
                        {
                            LoadUnit(datas[i], GetTeamPos(datas[i], camp, i));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The spot of a team unit: castle at the edge, castle units one step in, chargers four,
        /// others two; rows by slot order.
        /// </summary>
        private Fix3 GetTeamPos(UnitData data, BattleCamp camp, int index)
        {
            Fix64 depth;
            if (data.IsCastle)
            {
                depth = Fix64.zero;
            }
            else if (data.IsCastleUnit)
            {
                depth = Fix64.one;
            }
            else if (data.IsCharger)
            {
                depth = Fix64.New(4);
            }
            else
            {
                depth = Fix64.New(2);
            }
            Fix3 pos = Fix3.zero;
            pos.x = camp == BattleCamp.Player ? BattleField.LeftLimit + depth : BattleField.RightLimit - depth;
            int row = index % SingleComponent<MapComponent>.Instance.GetMaxRow(data.Site);
            pos.y = SingleComponent<MapComponent>.Instance.GetLoadY(row, data.Site != UnitSite.Air, BattleField, false);
            return pos;
        }

        /// <summary>
        /// Makes the unit of data at pos with its logic components.
        /// </summary>
        public SubUnit LoadUnit(UnitData data, Fix3 pos)
        {
            SubUnit unit = Create<SubUnit>(BattleField, this);
            m_Units.Add(unit);
            m_UnitMap[unit.Id] = unit;
            unit.Init(data, pos, false);
            UnitFactory.Create(unit, unit.UnitType);
            BattleField.MsgManager.Publish("UnitAppear", unit.Id);
            return unit;
        }

        /// <summary>
        /// How long the unit still fights for the other side (its Mutiny buff's time).
        /// </summary>
        public Fix64 GetMutinyTime(long id)
        {
            BuffData buff = Get(id)?.BuffComponent?.GetBuff(BuffType.Mutiny);
            return buff?.LastTime ?? Fix64.zero;
        }

        /// <summary>
        /// The living units of a side at a site (UnitSite); the caller disposes the array.
        /// </summary>
        public LongArray GetSiteUnitsByCamp(BattleCamp camp, int site)
        {
            LongArray array = LongArray.Create();
            foreach (SubUnit unit in GetUnits())
            {
                if (!unit.IsDie && unit.RealCamp == camp && (site == UnitSite.All || unit.UnitData.Site == site))
                {
                    array.Add(unit.Id);
                }
            }
            return array;
        }

        /// <summary>
        /// Rebuilds the list of dead units (after a death or a relive).
        /// </summary>
        public void RefreshDieUnits()
        {
            m_DieUnits.Clear();
            foreach (SubUnit unit in GetUnits())
            {
                if (unit.IsDie)
                {
                    m_DieUnits.Add(unit.Id);
                }
            }
        }

        /// <summary>
        /// An arrow leaves the field (the server's battles fire no arrow units, so none is kept).
        /// </summary>
        public void RemoveArrow(long id)
        {
        }

        protected override void OnDisposed()
        {
            SubUnit[] units = m_Units.ToArray();
            m_Units.Clear();
            m_UnitMap.Clear();
            for (int i = 0; i < units.Length; i++)
            {
                units[i].Dispose();
            }
            m_DieUnits.Clear();
        }
    }
}
