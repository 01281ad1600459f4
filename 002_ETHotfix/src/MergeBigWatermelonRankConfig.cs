/*
 * Defines the category and row type for rank-range rewards loaded from
 * "Theme/MergeBigWatermelonRankConfig", built on RankGroupBonusConfigCategory and RankBonusConfig.
 * A row overrides Group, Max and Min from the base and declares five BonusId/BonusNum pairs. Every
 * getter calls Initialize, which loads all thirteen columns through QueryInt before calling
 * base.Initialize, and the category registers itself as Instance after EndInit.
 */
namespace ETHotfix
{
	/// <summary>
	/// 合成大西瓜排行榜排名奖励
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class MergeBigWatermelonRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes; each EndInit call replaces the stored reference.
		/// </summary>
		public static MergeBigWatermelonRankConfigCategory Instance;
		public override System.Type ConfigType => typeof(MergeBigWatermelonRankConfig);
		public override string ConfigFile => "Theme/MergeBigWatermelonRankConfig";

		public override void EndInit()
		{
			// base.EndInit runs first, so the category is published only after its own setup
			// finishes.
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// 合成大西瓜排行榜排名奖励
	/// </summary>
	public class MergeBigWatermelonRankConfig : RankBonusConfig
	{
		protected int m_Group;
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}
		
		protected int m_Max;
		public override int Max
		{
			get
			{
				// Like every getter here, this one triggers the full load first; reading Max on a
				// fresh row fills all thirteen fields.
				Initialize();
				return m_Max;
			}
			protected set
			{
				m_Max = value;
			}
		}
		
		protected int m_Min;
		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set
			{
				m_Min = value;
			}
		}
		
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		
		protected int m_BonusId4;
		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		
		protected int m_BonusNum4;
		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		
		protected int m_BonusId5;
		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set
			{
				m_BonusId5 = value;
			}
		}
		
		protected int m_BonusNum5;
		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set
			{
				m_BonusNum5 = value;
			}
		}
		
		public MergeBigWatermelonRankConfig()
		{
			// Sets the inherited bonus flag; no data is read during construction.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false and leaves the fields as they are once m_Initialized is true; nothing
			// in this class sets the flag.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			// By the time base.Initialize runs, Group, Max, Min and every bonus field already hold
			// their queried values.
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this loader a separate, unoptimized method for the
		/// JIT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			BonusId2 = QueryInt("BonusId2");
			BonusNum2 = QueryInt("BonusNum2");
			BonusId3 = QueryInt("BonusId3");
			BonusNum3 = QueryInt("BonusNum3");
			BonusId4 = QueryInt("BonusId4");
			BonusNum4 = QueryInt("BonusNum4");
			BonusId5 = QueryInt("BonusId5");
			BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
