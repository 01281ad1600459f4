using System.Collections.Generic;
using System.Text;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// What a battle knows about itself: chapter and level, the seeded random of the fight, the
    /// player's tactics switches, free data (Other) and the battle log.
    /// </summary>
    public class BattleInfo : BattleComponent
    {
        private readonly List<string> m_Logs = new List<string>();
        private List<int> m_Tactics = new List<int>();

        public int Chapter { get; set; }

        public int Level { get; set; }

        public long Seed { get; private set; }

        public DData Other { get; } = new DData();

        /// <summary>
        /// The random of the fight, seeded from the check's seed, so the same seed fights the same.
        /// </summary>
        public RandomX FightRandom { get; private set; }

        /// <summary>
        /// A test battle (the balance test) keeps the chapter and level it was given.
        /// </summary>
        public bool IsTestBattle { get; set; }

        public BattleAnalytics Analytics { get; set; }

        public List<string> Logs => m_Logs;

        /// <summary>
        /// The player whose battle it is, where one is at hand (none in a battle process's check).
        /// </summary>
        public Player Player { get; set; }

        public void SetSeed(long seed)
        {
            Seed = seed;
            FightRandom = new RandomX(seed);
        }

        /// <summary>
        /// The tactics switches in TacticsSet order ("1,1,0,…" as numbers).
        /// </summary>
        public void SetTactics(List<int> tactics)
        {
            m_Tactics = tactics ?? new List<int>();
        }

        public List<int> GetTactics()
        {
            return m_Tactics;
        }

        public bool GetTacticsSet(TacticsSet tactics, bool defaultValue)
        {
            int index = (int)tactics;
            if (index < 0 || index >= m_Tactics.Count)
            {
                return defaultValue;
            }
            return m_Tactics[index] != 0;
        }

        public void SetTacticsSet(TacticsSet tactics, bool isOpen)
        {
            int index = (int)tactics;
            while (m_Tactics.Count <= index)
            {
                m_Tactics.Add(0);
            }
            m_Tactics[index] = isOpen ? 1 : 0;
        }

        public void AddLog(string msg, bool isEnemy, bool noMsg = false)
        {
            AddLog(msg, isEnemy ? 1 : 0, isEnemy, noMsg);
        }

        /// <summary>
        /// Adds a line to the battle log (with the frame time); noMsg keeps it out of the server log.
        /// </summary>
        public void AddLog(string msg, int type = 0, bool isEnemy = false, bool noMsg = false)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('[').Append(BattleField?.FrameTimer?.FixedTime.Format(1) ?? "0").Append("] ");
            if (isEnemy)
            {
                sb.Append("(enemy) ");
            }
            sb.Append(msg);
            string line = sb.ToString();
            m_Logs.Add(line);
            if (!noMsg && GlobalConstant.PrintBattleLog)
            {
                Log.Debug(line);
            }
        }

        /// <summary>
        /// Number of living units of a side.
        /// </summary>
        public int GetAllNum(bool isEnemy)
        {
            int num = 0;
            foreach (SubUnit unit in BattleField.BattleUnit.GetUnits())
            {
                if (!unit.IsDie && unit.IsEnemy == isEnemy && !unit.CantSelected)
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// The living land unit of a side that stands nearest the other side (null when none).
        /// </summary>
        public SubUnit GetNearLandUnit(bool isEnemy)
        {
            SubUnit near = null;
            foreach (SubUnit unit in BattleField.BattleUnit.GetUnits())
            {
                if (unit.IsDie || unit.IsEnemy != isEnemy || unit.UnitData.Site == UnitSite.Air || unit.IsCastle)
                {
                    continue;
                }
                // Players stand on the left and move right, enemies the other way.
                if (near == null || (isEnemy ? unit.Position.x < near.Position.x : unit.Position.x > near.Position.x))
                {
                    near = unit;
                }
            }
            return near;
        }

        /// <summary>
        /// Puts every team unit that is not on the field yet onto it; true while the battle goes on.
        /// (A client also loads models here; reset moves placed units back to their spots.)
        /// </summary>
        public ETTask<bool> PreloadBattle(bool reset)
        {
            if (BattleField == null || BattleField.IsDisposed || BattleField.IsOver)
            {
                return ETTask<bool>.FromResult(false);
            }
            BattleField.BattleUnit.LoadTeams(reset);
            return ETTask<bool>.FromResult(true);
        }
    }
}
