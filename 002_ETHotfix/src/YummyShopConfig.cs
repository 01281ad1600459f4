/*
 * Binds the YummyShopConfig row type to the Theme/YummyShopConfig table and describes each shop
 * row. The category's EndInit finishes the base work and then publishes the object through the
 * static Instance field. A row fills itself on the first property read: Initialize pulls numbers
 * with QueryInt, the icon with QueryString and the two cost lists with QueryIntArrayS, then defers
 * to the base Initialize. Once m_Initialized is set, later reads return the stored values without
 * touching the table again.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class YummyShopConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Stays null until some category's EndInit has run; after that it refers to the one whose
		/// EndInit ran last.
		/// </summary>
		public static YummyShopConfigCategory Instance;

		public override Type ConfigType => typeof(YummyShopConfig);

        public override string ConfigFile => "Theme/YummyShopConfig";

        public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so Instance only exposes a category whose base
			// finishing step has already returned.
			YummyShopConfigCategory.Instance = this;
		}
	}

	public class YummyShopConfig : ThemeConfig
	{
		public YummyShopConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// A repeat call returns false and reads nothing; the first call copies every column and
		/// returns the base result.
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
		
		
		protected int m_Loops;
		/// <summary>
		/// 循环次数 
		/// </summary>
		public override int Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			} 
			protected set
			{
				m_Loops = value;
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
		
		
		protected int m_Group;
		/// <summary>
		/// 组别 1钻石购买 2资源购买 3物品兑换 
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
		
		
		protected int m_Reset;
		/// <summary>
		/// 重置时间 0永久
		/// </summary>
		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			} 
			protected set
			{
				m_Reset = value;
			}
		}
		
		
		protected int m_Cond;
		/// <summary>
		/// 解锁条件（1.vip等级，0永久）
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
		
		
		protected string m_Icon;
		/// <summary>
		/// 物品图标
		/// </summary>
		public override string Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			} 
			protected set
			{
				m_Icon = value;
			}
		}
		
		
		protected int m_Worth;
		/// <summary>
		/// 货币单位价值
		/// </summary>
		public override int Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			} 
			protected set
			{
				m_Worth = value;
			}
		}
		
		
		protected int[] m_CostItems;
		/// <summary>
		/// 消耗的物品（1.消耗物品的ID，2.消耗钻石数） 
		/// </summary>
		public override int[] CostItems
		{
			// Returns the stored array itself, so writing into it changes what every later read of
			// CostItems gives.
			get
			{
				Initialize();
				return m_CostItems;
			} 
			protected set
			{
				m_CostItems = value;
			}
		}
		
		
		protected int[] m_CostNums;
		/// <summary>
		/// 每次消耗物品数量
		/// </summary>
		public override int[] CostNums
		{
			get
			{
				Initialize();
				return m_CostNums;
			} 
			protected set
			{
				m_CostNums = value;
			}
		}
		
		
		protected int m_BonusId1;
		/// <summary>
		/// 充值的货币 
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
		/// 充值货币单位数量 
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
				/// <summary>
				/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this
				/// loader.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = this.QueryInt("Loops");
			No = this.QueryInt("No");
			Group = this.QueryInt("Group");
			Reset = this.QueryInt("Reset");
			Cond = this.QueryInt("Cond");
			Icon = this.QueryString("Icon");
			Worth = this.QueryInt("Worth");
			// The two list columns are read as int arrays, and nothing here compares their lengths
			// with each other.
			CostItems = this.QueryIntArrayS("CostItems");
			CostNums = this.QueryIntArrayS("CostNums");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
		}

	}
}
