/*
 * Holds one camp war trade row of a theme table: loop type, number, group, reset type, condition,
 * icon, cost item ids and counts, one bonus item and a discount. Every public getter first calls
 * Initialize. On its first effective run, Initialize copies each column into the protected backing
 * fields through the base Query helpers and then runs base.Initialize. Values therefore load on
 * the first property read, not at construction; the constructor only marks the row as carrying a
 * bonus.
 */
#pragma warning disable CS1591

namespace ETHotfix
{
    public class ThemeCampWarTradeConfig : ThemeConfig
	{		
		///<summary>
		///循环类型
		///</summary>
		public override int Loops
		{ 
			get
			{
				// Each getter loads first, so reading any one property on a fresh instance fills
				// every field, not just this one.
				Initialize();
				return m_Loops;
			}
			
			protected set
			{
				m_Loops = value;
			}
		}
		
		protected int m_Loops;
	
		///<summary>
		///编号
		///</summary>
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
		
		protected int m_No;
	
		///<summary>
		///礼包组Id
		///</summary>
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
		
		protected int m_Group;
	
		///<summary>
		///重置类型
		///</summary>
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
		
		protected int m_Reset;
	
		///<summary>
		///条件
		///</summary>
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
		
		protected int m_Cond;
	
		/// <summary>
		/// Icon is the only value read as a string; the rest come from QueryInt or QueryIntArrayS.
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
		
		protected string m_Icon;
	
		///<summary>
		///消耗-道具ID
		///</summary>
		public override int[] CostItems
		{ 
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
		
		protected int[] m_CostItems;
	
		///<summary>
		///消耗-道具数量
		///</summary>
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
		
		protected int[] m_CostNums;
	
		///<summary>
		///物品Id 1
		///</summary>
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
		
		protected int m_BonusId1;
	
		///<summary>
		///物品数量 1
		///</summary>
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
		
		protected int m_BonusNum1;
	
		///<summary>
		///折扣
		///</summary>
		public int Discount
		{ 
			get
			{
				Initialize();
				return m_Discount;
			}
			
			protected set
			{
				m_Discount = value;
			}
		}
		
		protected int m_Discount;
		
		/// <summary>
		/// 初始化奖励标识
		/// </summary>
		public ThemeCampWarTradeConfig()
		{
			m_HasBonus = true;
		}
		
		/// <summary>
		/// 环境初始化后主动调用
		/// </summary>
		public override bool Initialize()
		{
			// Returns false without reloading once m_Initialized is set; nothing in this class
			// writes that flag, so the skip depends on the base marking the row initialised.
			if (m_Initialized)
			{
				return false;
			}

			// Columns are read before base.Initialize, so whatever the base does there happens
			// with this row's fields already set.
			InitializeGeneratedFields();
			
			return base.Initialize();
		}
		
		/*此代码由工具导表生成*/
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The setters only store the value and never call Initialize, so these writes do not
			// re-enter loading.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Icon = QueryString("Icon");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			// Writing the backing fields directly has the same effect as going through the setters
			// above, which just store the value.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_Discount = QueryInt("Discount");
		}
    }
}
