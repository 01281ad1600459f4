/*
 * Holds one row of the throne level table: quality, level, stone and gold cost, hp, attack,
 * defence and a fixed-point damage reduction. Each property getter calls Initialize first, so the
 * columns are read from the row on first access and not before. After that, Initialize returns
 * early while m_Initialized is set, and the getters return the cached fields.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class ThroneLevelConfig : ETModel.IConfig
	{
		/// <summary>
		/// Rows are grouped by this value in ThroneLevelConfigCategory, so it decides which level
		/// list a row joins.
		/// </summary>
		protected int m_Quality = default;
        public int Quality
        {
            get { Initialize(); return m_Quality; }
            protected set { m_Quality = value; }
        }
		
		protected int m_Level = default;
        public int Level
        {
            get { Initialize(); return m_Level; }
            protected set { m_Level = value; }
        }
		
		protected int m_CostStone = default;
        public int CostStone
        {
            get { Initialize(); return m_CostStone; }
            protected set { m_CostStone = value; }
        }
		
		protected int m_CostGold = default;
        public int CostGold
        {
            get { Initialize(); return m_CostGold; }
            protected set { m_CostGold = value; }
        }
		
		protected int m_Hp = default;
        public int Hp
        {
            get { Initialize(); return m_Hp; }
            protected set { m_Hp = value; }
        }
		
		protected int m_Atk = default;
        public int Atk
        {
            get { Initialize(); return m_Atk; }
            protected set { m_Atk = value; }
        }
		
		protected int m_Defend = default;
        public int Defend
        {
            get { Initialize(); return m_Defend; }
            protected set { m_Defend = value; }
        }
		
		protected Fix64 m_DamageReduce = default;
        public Fix64 DamageReduce
        {
            get { Initialize(); return m_DamageReduce; }
            protected set { m_DamageReduce = value; }
        }
		
		/// <summary>
		/// Throne level rows carry no bonus list, so bonus handling is turned off for this row
		/// type.
		/// </summary>
		public ThroneLevelConfig()
		{
			m_HasBonus = false;
		}
        /// <summary>
        /// Fills every backing field from the row and then hands on to the base Initialize. Once
        /// m_Initialized is set, it returns false without reading the row again.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
			InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Looks up each column by its header name. The DamageReduce column goes through the
        /// fixed-point reader rather than the int reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
		    m_Quality = this.QueryInt("Quality");
		    m_Level = this.QueryInt("Level");
		    m_CostStone = this.QueryInt("CostStone");
		    m_CostGold = this.QueryInt("CostGold");
		    m_Hp = this.QueryInt("Hp");
		    m_Atk = this.QueryInt("Atk");
		    m_Defend = this.QueryInt("Defend");
		    m_DamageReduce = this.QueryFix64("DamageReduce");
        }
	}
}
