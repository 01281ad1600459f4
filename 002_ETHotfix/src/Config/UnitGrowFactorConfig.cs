/*
 * Holds one growth row: seventeen columns read from the table on first access, plus fifteen Total
 * fields that the row never fills itself and that start at zero. Init zeroes all fifteen totals by
 * copying them from a fresh row, and Copy takes another row's totals while leaving this row's own
 * columns as they are. Nothing here adds a row's stats into its totals; the code that fills the
 * totals must call Init or Copy first, or it starts from whatever the fields already hold.
 */
namespace ETHotfix
{
    /// <summary>
    /// A row of the hero growth table (Unit/UnitGrowFactorConfig), whose row class the first commit
    /// lacks: the level and step it stands for, the stats it adds and what reaching the next row
    /// costs, with the running totals UnitGrowFactorConfigCategory sums into it.
    /// </summary>
    public class UnitGrowFactorConfig : IConfig
    {
        /// <summary>
        /// Protected backing fields: a subclass that sets one through its setter before the row is
        /// initialized loses that value, since the next getter call runs Initialize and overwrites
        /// every field from the columns.
        /// </summary>
        protected int m_Level;
        protected int m_LevelStep;
        protected int m_Hp;
        protected int m_Atn;
        protected int m_Int;
        protected int m_Def;
        protected int m_Res;
        protected int m_Hp2;
        protected int m_Atn2;
        protected int m_Int2;
        protected int m_Def2;
        protected int m_Res2;
        protected int m_HitValue;
        protected int m_DodgeValue;
        protected int m_Gold;
        protected int m_UnitExp;
        protected int m_HeroDust;

        /// <summary>
        /// Each getter calls Initialize first, so reading any one property fills all seventeen
        /// columns at once; once m_Initialized is true, later reads skip the queries.
        /// </summary>
        public int Level { get { Initialize(); return m_Level; } protected set { m_Level = value; } }
        public int LevelStep { get { Initialize(); return m_LevelStep; } protected set { m_LevelStep = value; } }
        public int Hp { get { Initialize(); return m_Hp; } protected set { m_Hp = value; } }
        public int Atn { get { Initialize(); return m_Atn; } protected set { m_Atn = value; } }
        public int Int { get { Initialize(); return m_Int; } protected set { m_Int = value; } }
        public int Def { get { Initialize(); return m_Def; } protected set { m_Def = value; } }
        public int Res { get { Initialize(); return m_Res; } protected set { m_Res = value; } }
        public int Hp2 { get { Initialize(); return m_Hp2; } protected set { m_Hp2 = value; } }
        public int Atn2 { get { Initialize(); return m_Atn2; } protected set { m_Atn2 = value; } }
        public int Int2 { get { Initialize(); return m_Int2; } protected set { m_Int2 = value; } }
        public int Def2 { get { Initialize(); return m_Def2; } protected set { m_Def2 = value; } }
        public int Res2 { get { Initialize(); return m_Res2; } protected set { m_Res2 = value; } }
        public int HitValue { get { Initialize(); return m_HitValue; } protected set { m_HitValue = value; } }
        public int DodgeValue { get { Initialize(); return m_DodgeValue; } protected set { m_DodgeValue = value; } }
        public int Gold { get { Initialize(); return m_Gold; } protected set { m_Gold = value; } }
        public int UnitExp { get { Initialize(); return m_UnitExp; } protected set { m_UnitExp = value; } }
        public int HeroDust { get { Initialize(); return m_HeroDust; } protected set { m_HeroDust = value; } }

        /// <summary>
        /// Totals are long while each column is int, so a sum past int.MaxValue still fits: three
        /// rows with Hp 1,000,000,000 each give TotalHp 3,000,000,000, above int.MaxValue
        /// 2,147,483,647.
        /// </summary>
        public long TotalHp;
        public long TotalAtn;
        public long TotalInt;
        public long TotalDef;
        public long TotalRes;
        public long TotalHp2;
        public long TotalAtn2;
        public long TotalInt2;
        public long TotalDef2;
        public long TotalRes2;
        public long TotalHitValue;
        public long TotalDodgeValue;
        public long TotalGold;
        public long TotalUnitExp;
        public long TotalHeroDust;

        /// <summary>
        /// Clears the totals (the category sums them again on every load).
        /// </summary>
        public void Init()
        {
            // A new row's Total fields hold long's default 0, and Copy reads only Total fields, so
            // this zeroes all fifteen totals without querying any column of the empty row.
            Copy(new UnitGrowFactorConfig());
        }

        /// <summary>
        /// Takes the totals summed so far from the row that gathers them.
        /// </summary>
        public void Copy(UnitGrowFactorConfig other)
        {
            // Only the fifteen public Total fields are copied; Level, LevelStep, the stats and the
            // costs of this row keep their own values.
            TotalHp = other.TotalHp;
            TotalAtn = other.TotalAtn;
            TotalInt = other.TotalInt;
            TotalDef = other.TotalDef;
            TotalRes = other.TotalRes;
            TotalHp2 = other.TotalHp2;
            TotalAtn2 = other.TotalAtn2;
            TotalInt2 = other.TotalInt2;
            TotalDef2 = other.TotalDef2;
            TotalRes2 = other.TotalRes2;
            TotalHitValue = other.TotalHitValue;
            TotalDodgeValue = other.TotalDodgeValue;
            TotalGold = other.TotalGold;
            TotalUnitExp = other.TotalUnitExp;
            TotalHeroDust = other.TotalHeroDust;
        }

        public override bool Initialize()
        {
            // A repeat call returns false at once; the first call reads all seventeen columns in
            // order and returns whatever base.Initialize returns.
            if (m_Initialized) return false;
            m_Level = QueryInt("Level");
            m_LevelStep = QueryInt("LevelStep");
            m_Hp = QueryInt("Hp");
            m_Atn = QueryInt("Atn");
            m_Int = QueryInt("Int");
            m_Def = QueryInt("Def");
            m_Res = QueryInt("Res");
            m_Hp2 = QueryInt("Hp2");
            m_Atn2 = QueryInt("Atn2");
            m_Int2 = QueryInt("Int2");
            m_Def2 = QueryInt("Def2");
            m_Res2 = QueryInt("Res2");
            m_HitValue = QueryInt("HitValue");
            m_DodgeValue = QueryInt("DodgeValue");
            m_Gold = QueryInt("Gold");
            m_UnitExp = QueryInt("UnitExp");
            m_HeroDust = QueryInt("HeroDust");
            return base.Initialize();
        }
    }
}
