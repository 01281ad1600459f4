/*
 * Defines the category for "Theme/MarketShopConfig" and the shop row type it holds. Rows expose
 * their columns through getters that call Initialize first, so the first read of any of them loads
 * all eleven values. Besides plain integers and the Icon string, the row carries CostItems and
 * CostNums as integer arrays read with QueryIntArrayS, and one BonusId1/BonusNum1 pair.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class MarketShopConfigCategory : ThemeConfigCategory
	{
		public static MarketShopConfigCategory Instance;
		public override System.Type ConfigType => typeof(MarketShopConfig);
		public override string ConfigFile => "Theme/MarketShopConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so Instance is never published before the base
			// finishes.
			Instance = this;
		}
	}

	public class MarketShopConfig : ThemeConfig
	{
		protected int m_Loops;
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
		public override int[] CostItems
		{
			get
			{
				Initialize();
				// The getter hands out the array it stores, so changes a caller makes to its
				// elements show up in later reads of this row.
				return m_CostItems;
			}
			protected set
			{
				m_CostItems = value;
			}
		}
		
		protected int[] m_CostNums;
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
		
		public MarketShopConfig()
		{
			// Bonus flag only; the row stays unloaded after construction.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				// Returns false with no reads once m_Initialized is set; this class never sets it
				// itself.
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Icon = QueryString("Icon");
			Worth = QueryInt("Worth");
			// CostItems and CostNums are loaded as two independent arrays, each from its own
			// column.
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
