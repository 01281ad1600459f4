/*
 * Binds the ZoneCupRankBonusConfig row type to the ZoneCupRankBonusConfig table, whose file name
 * has no folder prefix, and describes one rank band with five reward id and count pairs. The
 * category, a RankBonusConfigCategory, stores itself in the static Instance field after the base
 * EndInit. Each row fills itself lazily: the first getter to run calls Initialize, which reads
 * Max, Min and the ten reward columns with QueryInt and then calls the base Initialize.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ZoneCupRankBonusConfigCategory : RankBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run; afterwards refers to the category whose EndInit finished
		/// last.
		/// </summary>
		public static ZoneCupRankBonusConfigCategory Instance;

		public override Type ConfigType => typeof(ZoneCupRankBonusConfig);

        public override string ConfigFile => "ZoneCupRankBonusConfig";

        public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit returns, so Instance is published after the base
			// finishing step.
			ZoneCupRankBonusConfigCategory.Instance = this;
		}
	}

	public class ZoneCupRankBonusConfig : RankBonusConfig
	{
		public ZoneCupRankBonusConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// Returns false without reading when m_Initialized is set; the first call copies every
		/// column before the base Initialize runs.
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
		/// Max and Min keep the values from the table as they are; no ordering between them is
		/// checked here.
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
			// The setter skips Initialize, so InitializeGeneratedFields can assign Max through it
			// without recursion.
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
			Max = this.QueryInt("Max");
			Min = this.QueryInt("Min");
			// Reward slots 1 to 5 are read as id, then count, and written straight to the backing
			// fields.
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
