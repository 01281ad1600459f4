/*
 * Binds the YummySynthesisRankConfig row type to the Theme/YummySynthesisRankConfig table through
 * a RankGroupBonusConfigCategory. Each row describes a rank band: Group, Max and Min plus five
 * reward id and count pairs. The category publishes itself in the static Instance field once the
 * base EndInit has returned. Rows load on demand because each getter first calls Initialize; the
 * first effective call copies all thirteen columns with QueryInt and then runs the base
 * Initialize.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(1073742080)]
	public class YummySynthesisRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs; afterwards refers to the category whose EndInit finished last.
		/// </summary>
		public static YummySynthesisRankConfigCategory Instance;

		public override Type ConfigType => typeof(YummySynthesisRankConfig);

        public override string ConfigFile => "Theme/YummySynthesisRankConfig";

        public override void EndInit()
		{
			base.EndInit();
			YummySynthesisRankConfigCategory.Instance = this;
		}
	}

	public class YummySynthesisRankConfig : RankBonusConfig
	{
		public YummySynthesisRankConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// Returns false when already initialized, so once m_Initialized is true a repeated getter
		/// call costs only the flag check.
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
		
		
		protected int m_Group;
		/// <summary>
		/// 组别 
		/// </summary>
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
		
		
		/// <summary>
		/// Max and Min are stored exactly as read; this class does not check that they form an
		/// ordered range.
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
			// The protected setter writes the field directly and skips Initialize, which lets
			// InitializeGeneratedFields assign through Max without recursion.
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
		
		
		/// <summary>
		/// Each BonusIdN is read alongside the BonusNumN of the same index, forming reward slots 1
		/// to 5.
		/// </summary>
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
		
		
		protected int m_BonusId4;
		/// <summary>
		/// 奖励4
		/// </summary>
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
		/// <summary>
		/// 奖励4 获取数量 
		/// </summary>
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
		/// <summary>
		/// 奖励5 
		/// </summary>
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
		/// <summary>
		/// 奖励5 获取数量 
		/// </summary>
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
				/// <summary>
				/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this
				/// loader.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min go through their overriding setters, while the ten reward columns
			// are stored straight into fields; both end as plain assignments.
			Group = this.QueryInt("Group");
			Max = this.QueryInt("Max");
			Min = this.QueryInt("Min");
			// Every column here is read with QueryInt, so each reward slot holds both its id and
			// its count as integers.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
			m_BonusId4 = this.QueryInt("BonusId4");
			m_BonusNum4 = this.QueryInt("BonusNum4");
			m_BonusId5 = this.QueryInt("BonusId5");
			m_BonusNum5 = this.QueryInt("BonusNum5");
		}

	}
}
