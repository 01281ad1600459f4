/*
 * Holds one tactical trial growth row for a Hero. The row has Qualities, Emblems, EmblemSkills and
 * GoldItems arrays, a DevelopmentOnly flag, and Throne with ThroneLevel. The getters trigger
 * Initialize, whose first effective call fills every field via QueryInt, QueryBoolean or
 * QueryIntArrayS and returns the base result. Later calls return false with no queries.
 */
using ETModel;

namespace ETHotfix
{
	public class TacticalTrialGrowthConfig : ETModel.IConfig
	{
		protected int m_Hero;
		protected int[] m_Qualities;
		protected bool m_DevelopmentOnly;
		protected int[] m_Emblems;
		protected int[] m_EmblemSkills;
		protected int m_Throne;
		protected int m_ThroneLevel;
		protected int[] m_GoldItems;
		public int Hero
		{
			get { Initialize(); return m_Hero; }
			protected set { m_Hero = value; }
		}
		/// <summary>
		/// The array getters hand out the stored arrays directly, so changing an element changes
		/// the loaded row.
		/// </summary>
		public int[] Qualities
		{
			get { Initialize(); return m_Qualities; }
			protected set { m_Qualities = value; }
		}
		public bool DevelopmentOnly
		{
			get { Initialize(); return m_DevelopmentOnly; }
			protected set { m_DevelopmentOnly = value; }
		}
		public int[] Emblems
		{
			get { Initialize(); return m_Emblems; }
			protected set { m_Emblems = value; }
		}
		public int[] EmblemSkills
		{
			get { Initialize(); return m_EmblemSkills; }
			protected set { m_EmblemSkills = value; }
		}
		public int Throne
		{
			get { Initialize(); return m_Throne; }
			protected set { m_Throne = value; }
		}
		public int ThroneLevel
		{
			get { Initialize(); return m_ThroneLevel; }
			protected set { m_ThroneLevel = value; }
		}
		public int[] GoldItems
		{
			get { Initialize(); return m_GoldItems; }
			protected set { m_GoldItems = value; }
		}

		/// <summary>
		/// No bonus data is attached to this row type.
		/// </summary>
		public TacticalTrialGrowthConfig() { m_HasBonus = false; }

		public override bool Initialize()
		{
			// This check keeps the many getter calls from repeating the column queries.
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Initialize

		/// <summary>
		/// Not inlined or optimized by the JIT. Only fields are assigned, because a getter here
		/// would re-enter Initialize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Hero = this.QueryInt("Hero");
			m_Qualities = this.QueryIntArrayS("Qualities");
			m_DevelopmentOnly = this.QueryBoolean("DevelopmentOnly");
			m_Emblems = this.QueryIntArrayS("Emblems");
			m_EmblemSkills = this.QueryIntArrayS("EmblemSkills");
			m_Throne = this.QueryInt("Throne");
			m_ThroneLevel = this.QueryInt("ThroneLevel");
			m_GoldItems = this.QueryIntArrayS("GoldItems");
		}

		#endregion
	}
}
