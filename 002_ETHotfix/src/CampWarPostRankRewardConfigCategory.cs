/*
 * Pairs a category with its row type for the grouped rank reward table at
 * "CampWar/CampWarPostRankRewardConfig". The category gives its base class the row type and the
 * file path, and it publishes itself through the static Instance once base.EndInit finishes. Each
 * row has Group, a Min/Max range and five bonus id/count pairs. Every getter calls Initialize
 * first, so a row's columns are copied into its fields on the first property access. That happens
 * only while m_Initialized is still false.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The AppType flags are combined with bitwise OR and cast to int, so the attribute receives
	/// one bitmask.
	/// </summary>
	[ConfigAttribute((int)(AppType.AllServer | (AppType.Client | AppType.Benchmark)))]
	public class CampWarPostRankRewardConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run on some instance; if EndInit later runs on another instance,
		/// that instance replaces this one.
		/// </summary>
		public static CampWarPostRankRewardConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CampWarPostRankRewardConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "CampWar/CampWarPostRankRewardConfig";
			}
		}
		public override void EndInit()
		{
			// Instance is assigned only after base.EndInit returns, so an exception thrown there
			// leaves Instance unchanged.
			base.EndInit();
			Instance = this;
		}
	}
	public class CampWarPostRankRewardConfig: RankBonusConfig
	{
		protected int m_Group;
		
		public override int Group
		{
			get
			{
				// Group, Max and Min override base members, so reading them through the base type
				// also triggers the load of every column in this row.
				Initialize();
				return m_Group;
			}
			protected set
			{
				// Stores the value only; it does not call Initialize, which is what lets the
				// column load write through it.
				this.m_Group = value;
			}
		}
		
		protected int m_Max;
		
		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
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
				Initialize();
				return m_Min;
			}
			protected set
			{
				this.m_Min = value;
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
				this.m_BonusId1 = value;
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
				this.m_BonusNum1 = value;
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
				this.m_BonusId2 = value;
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
				this.m_BonusNum2 = value;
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
				this.m_BonusId3 = value;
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
				this.m_BonusNum3 = value;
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
				this.m_BonusId4 = value;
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
				this.m_BonusNum4 = value;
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
				this.m_BonusId5 = value;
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
				this.m_BonusNum5 = value;
			}
		}
		
		public CampWarPostRankRewardConfig()
		{
			// Sets the inherited m_HasBonus flag to true at construction, before any column is
			// read.
			this.m_HasBonus = true;
		}

		/// <summary>
		/// The m_Initialized check makes repeated calls cheap: they return false at once instead of
		/// querying the row again.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			// Columns are filled first, and then base.Initialize runs and supplies the return
			// value.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min use their protected setters, and the ten bonus columns are
			// assigned straight to fields; neither path re-enters Initialize.
			this.Group = this.QueryInt("Group");
			this.Max = this.QueryInt("Max");
			this.Min = this.QueryInt("Min");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}
	}
}
