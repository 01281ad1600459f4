/*
 * Carries the same thirteen columns as the Carnival card rank table but reads them from
 * "Theme/CarnivalCardRankConfig_98" into the separate row type CarnivalCardRankConfig_98. The
 * category publishes itself through its own static Instance once base.EndInit returns. Each row's
 * getters call Initialize, so Group, Min, Max and the five bonus id/count pairs are loaded
 * together on the first access. They are not reloaded once m_Initialized is set.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Uses AppType.Server OR-ed with Client and Benchmark, the same flags as the non-_98 rank
	/// category.
	/// </summary>
	[ConfigAttribute((int)(AppType.Server | (AppType.Client | AppType.Benchmark)))]
	public class CarnivalCardRankConfig_98Category : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Separate from CarnivalCardRankConfigCategory.Instance; it is null until this category's
		/// EndInit runs, and the last instance to run it is the one kept.
		/// </summary>
		public static CarnivalCardRankConfig_98Category Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CarnivalCardRankConfig_98);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Theme/CarnivalCardRankConfig_98";
			}
		}
		public override void EndInit()
		{
			// Instance is written only after the base step returns normally.
			base.EndInit();
			Instance = this;
		}
	}
	public class CarnivalCardRankConfig_98: RankBonusConfig
	{
		protected int m_Group;
		
		public override int Group
		{
			get
			{
				// An override of a base member, so reads through the base type also trigger the
				// column load.
				Initialize();
				return m_Group;
			}
			protected set
			{
				// Stores the value without calling Initialize, which is what lets
				// InitializeGeneratedFields use it.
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
		
		public CarnivalCardRankConfig_98()
		{
			// Sets the inherited m_HasBonus flag to true before any column is read.
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Repeated calls return false without querying once m_Initialized is true; the first call
		/// loads the columns and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			// Columns are copied first, so the fields are populated when base.Initialize is
			// called.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// NoInlining and NoOptimization keep this method as its own unoptimized call in the JIT.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min are assigned through setters, and the bonus columns directly;
			// every path only assigns.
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
