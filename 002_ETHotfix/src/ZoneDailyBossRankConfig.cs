/*
 * Binds the ZoneDailyBossRankConfig row type to the ZoneDailyBossRankConfig table and describes a
 * rank band, Max and Min, with three reward id and count pairs. The RankBonusConfigCategory
 * subclass stores itself in the static Instance field after the base EndInit. Each getter calls
 * Initialize first; the first effective call reads all eight columns with QueryInt and then runs
 * the base Initialize.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(1073742080)]
	public class ZoneDailyBossRankConfigCategory : RankBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs; afterwards refers to the category whose EndInit finished last.
		/// </summary>
		public static ZoneDailyBossRankConfigCategory Instance;

		public override Type ConfigType => typeof(ZoneDailyBossRankConfig);

        public override string ConfigFile => "ZoneDailyBossRankConfig";

        public override void EndInit()
		{
			base.EndInit();
			ZoneDailyBossRankConfigCategory.Instance = this;
		}
	}

	public class ZoneDailyBossRankConfig : RankBonusConfig
	{
		public ZoneDailyBossRankConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// Returns false and reads nothing once m_Initialized is set; otherwise it copies the
		/// columns and returns the base result.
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
		/// Max and Min are stored as read; this class does not check their order.
		/// </summary>
		protected int m_Max;
		/// <summary>
		/// 最高排名 
		/// </summary>
		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			} 
			// Skips Initialize, so the loader can assign through Max without recursing.
			protected set
			{
				m_Max = value;
			}
		}
		
		
		protected int m_Min;
		/// <summary>
		/// 最低排名 
		/// </summary>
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
		/// <summary>
		/// 奖励1 
		/// </summary>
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
		/// <summary>
		/// 奖励1 获取数量 
		/// </summary>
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
		/// <summary>
		/// 奖励2 
		/// </summary>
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
		/// <summary>
		/// 奖励2 获取数量 
		/// </summary>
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
		/// <summary>
		/// 奖励3 
		/// </summary>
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
		/// <summary>
		/// 奖励3 获取数量 
		/// </summary>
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
				/// <summary>
				/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this
				/// loader.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Max = this.QueryInt("Max");
			Min = this.QueryInt("Min");
			// Reward slots 1 to 3 are read as id, then count, and stored straight into their
			// fields.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}

	}
}
