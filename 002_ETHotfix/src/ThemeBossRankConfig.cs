/*
 * Holds one damage ranking reward row: a group, a Max and a Min bound and five bonus id and count
 * pairs. It is built on RankBonusConfig, whose Group, Max and Min it overrides. The first getter
 * call runs Initialize, which loads all thirteen fields, and later calls return at once while
 * m_Initialized is true. Every value is stored exactly as its Query call returns it.
 */
namespace ETHotfix
{
	/// <summary>
	/// 限时主题伤害排行奖励
	/// </summary>
	public class ThemeBossRankConfig : RankBonusConfig
	{
		protected int m_Group;
		protected int m_Max;
		protected int m_Min;
		/// <summary>
		/// The five slots are separate fields rather than an array. Each pair is read by its
		/// numbered properties, from BonusId1 with BonusNum1 through BonusId5 with BonusNum5.
		/// </summary>
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;


		public override int Group
		{
			get {
				Initialize();

				return m_Group;
			}

			protected set{ m_Group = value;}
		}

		public override int Max
		{
			get {
				Initialize();

				return m_Max;
			}

			protected set{ m_Max = value;}
		}

		public override int Min
		{
			get {
				Initialize();

				return m_Min;
			}

			protected set{ m_Min = value;}
		}

		public int BonusId1
		{
			get {
				Initialize();

				return m_BonusId1;
			}

			protected set{ m_BonusId1 = value;}
		}

		public int BonusNum1
		{
			get {
				Initialize();

				return m_BonusNum1;
			}

			protected set{ m_BonusNum1 = value;}
		}

		public int BonusId2
		{
			get {
				Initialize();

				return m_BonusId2;
			}

			protected set{ m_BonusId2 = value;}
		}

		public int BonusNum2
		{
			get {
				Initialize();

				return m_BonusNum2;
			}

			protected set{ m_BonusNum2 = value;}
		}

		public int BonusId3
		{
			get {
				Initialize();

				return m_BonusId3;
			}

			protected set{ m_BonusId3 = value;}
		}

		public int BonusNum3
		{
			get {
				Initialize();

				return m_BonusNum3;
			}

			protected set{ m_BonusNum3 = value;}
		}

		public int BonusId4
		{
			get {
				Initialize();

				return m_BonusId4;
			}

			protected set{ m_BonusId4 = value;}
		}

		public int BonusNum4
		{
			get {
				Initialize();

				return m_BonusNum4;
			}

			protected set{ m_BonusNum4 = value;}
		}

		public int BonusId5
		{
			get {
				Initialize();

				return m_BonusId5;
			}

			protected set{ m_BonusId5 = value;}
		}

		public int BonusNum5
		{
			get {
				Initialize();

				return m_BonusNum5;
			}

			protected set{ m_BonusNum5 = value;}
		}


		public ThemeBossRankConfig()
		{
			// Set to true at construction, before any row data exists.
			m_HasBonus = true;
		}



		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}


		/// <summary>
		/// This attribute keeps the loader out of inlining and JIT optimization, as in every row
		/// type here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)] 
		private void InitializeGeneratedFields()
		{
			// The three overridden members are set through setters, which write their fields
			// without calling Initialize. The ten bonus fields are written directly.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
