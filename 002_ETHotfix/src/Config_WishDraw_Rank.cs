/*
 * Loads "Theme/WishDrawRankConfig" through a RankGroupBonusConfigCategory and defines a
 * RankBonusConfig row that overrides Group, Max and Min. The row also carries five bonus id/count
 * pairs, with no item type column. The thirteen columns are read lazily by Initialize on first
 * access and then served from the fields. The category publishes itself in Instance after
 * base.EndInit.
 */
using ETModel;
namespace ETHotfix
{

	[ConfigAttribute(1073742080)]
	public class WishDrawRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs, then replaced by whichever category instance last finished
		/// EndInit.
		/// </summary>
		public static WishDrawRankConfigCategory Instance;
		public override System.Type ConfigType { get { return typeof(WishDrawRankConfig); } }
		public override string ConfigFile { get { return "Theme/WishDrawRankConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class WishDrawRankConfig : RankBonusConfig
	{
		protected int m_Group;
		/// <summary>
		/// Group, Max and Min are overrides, so any read through a base-class reference reaches
		/// these getters and triggers the lazy load.
		/// </summary>
		public override int Group
		{
			get
			{
				this.Initialize();
				return this.m_Group;
			}
			// The setter stores the value without calling Initialize, so the assignment in
			// InitializeGeneratedFields does not recurse.
			protected set
			{
				this.m_Group = value;
			}
		}
		protected int m_Max;
		public override int Max
		{
			get
			{
				this.Initialize();
				return this.m_Max;
			}
			protected set
			{
				this.m_Max = value;
			}
		}
		protected int m_Min;
		public override int Min
		{
			get
			{
				this.Initialize();
				return this.m_Min;
			}
			protected set
			{
				this.m_Min = value;
			}
		}
		/// <summary>
		/// Bonus data is five id/count pairs, BonusId1/BonusNum1 through BonusId5/BonusNum5, read
		/// in that interleaved order.
		/// </summary>
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		protected int m_BonusId4;
		public int BonusId4
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}
		protected int m_BonusNum4;
		public int BonusNum4
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}
		protected int m_BonusId5;
		public int BonusId5
		{
			get
			{
				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}
		protected int m_BonusNum5;
		public int BonusNum5
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}
		/// <summary>
		/// Sets the inherited m_HasBonus flag to true before any column is read.
		/// </summary>
		public WishDrawRankConfig()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Returns false immediately when m_Initialized is already true. Otherwise it fills all
		/// thirteen fields and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Kept as a separate, non-inlined and unoptimized method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min are assigned through their protected setters, and the pair fields
			// directly. Both routes write the same backing fields, and each column is found by its
			// literal name.
			this.Group = QueryInt("Group");
			this.Max = QueryInt("Max");
			this.Min = QueryInt("Min");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
			this.m_BonusId4 = QueryInt("BonusId4");
			this.m_BonusNum4 = QueryInt("BonusNum4");
			this.m_BonusId5 = QueryInt("BonusId5");
			this.m_BonusNum5 = QueryInt("BonusNum5");
		}


	}
}
