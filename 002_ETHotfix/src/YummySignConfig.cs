/*
 * Binds the YummySignConfig row type to the Theme/YummySignConfig table and describes rows with a
 * group, number, condition, description and three reward id and count pairs. After the base
 * EndInit the category stores itself in the static Instance field. Each row loads lazily: the
 * first property read runs Initialize, which copies every column from the table and then calls the
 * base Initialize.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class YummySignConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs; afterwards holds the category whose EndInit finished last.
		/// </summary>
		public static YummySignConfigCategory Instance;

		public override Type ConfigType => typeof(YummySignConfig);

        public override string ConfigFile => "Theme/YummySignConfig";

        public override void EndInit()
		{
			base.EndInit();
			YummySignConfigCategory.Instance = this;
		}
	}

	public class YummySignConfig : ThemeConfig
	{
		public YummySignConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// Guarded by m_Initialized: a second call returns false without re-reading, and the first
		/// copies every column before the base Initialize runs.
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
		/// 积分类型 1消除滑动 2任务积分 3排名积分 4连胜积分 5生命值积分
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			} 
			// Setters do not call Initialize, so the loader can write through Group, No, Cond and
			// Desc without recursing.
			protected set
			{
				m_Group = value;
			}
		}
		
		
		protected int m_No;
		/// <summary>
		/// 组内编号 
		/// </summary>
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			} 
			protected set
			{
				m_No = value;
			}
		}
		
		
		protected int m_Cond;
		/// <summary>
		/// 达到key获得奖励
		/// </summary>
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			} 
			protected set
			{
				m_Cond = value;
			}
		}
		
		
		protected string m_Desc;
		/// <summary>
		/// 描述
		/// </summary>
		public override string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			} 
			protected set
			{
				m_Desc = value;
			}
		}
		
		
		protected int m_BonusId1;
		/// <summary>
		/// 奖励1 奖励物品ID 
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
		/// 奖励2 奖励物品ID 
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
		/// 奖励3 奖励物品ID 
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
			Group = this.QueryInt("Group");
			No = this.QueryInt("No");
			Cond = this.QueryInt("Cond");
			// Desc is the only text column and is read with QueryString; all other columns come
			// from QueryInt.
			Desc = this.QueryString("Desc");
			// Reward columns go straight into their backing fields rather than through the
			// properties; both routes end in the same plain store.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}

	}
}
