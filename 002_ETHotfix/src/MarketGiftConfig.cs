/*
 * Holds one gift row of a market theme table behind read-only properties that load themselves on
 * first read. Every getter calls Initialize, which copies all eighteen columns in one pass through
 * InitializeGeneratedFields, using the QueryInt and QueryString helpers inherited from
 * ThemeConfig, and then defers to base.Initialize. Setters only store, so loading never re-enters
 * a getter. Five BonusId/BonusNum pairs carry the reward columns, and the constructor marks the
 * row as having a bonus.
 */
namespace ETHotfix
{
	public class MarketGiftConfig : ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				// Reading any property on a fresh row runs the whole load: reading Price first
				// fills all eighteen fields, then returns m_Price.
				Initialize();
				return m_Loops;
			}
			// The setter stores without calling Initialize, so InitializeGeneratedFields can
			// assign through properties without recursing into the load.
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
		
		protected string m_Name;
		public override string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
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
		
		protected string m_Product;
		public override string Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		
		protected int m_Price;
		public override int Price
		{
			get
			{
				Initialize();
				return m_Price;
			}
			protected set
			{
				m_Price = value;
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
		
		protected int m_BonusId1;
		/// <summary>
		/// The BonusId and BonusNum properties are declared here rather than overridden, so code
		/// holding only a ThemeConfig reference cannot reach them.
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
		
		public MarketGiftConfig()
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Once m_Initialized is true the call returns false and reads nothing; this class
			// never sets the flag, so whether a repeat call skips the load depends on
			// base.Initialize.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep this loader a separate method that the JIT neither
		/// inlines nor optimizes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each value is looked up by its exact column name, so a renamed column needs its
			// string here renamed to match.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
			
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			BonusId2 = QueryInt("BonusId2");
			BonusNum2 = QueryInt("BonusNum2");
			BonusId3 = QueryInt("BonusId3");
			BonusNum3 = QueryInt("BonusNum3");
			BonusId4 = QueryInt("BonusId4");
			BonusNum4 = QueryInt("BonusNum4");
			BonusId5 = QueryInt("BonusId5");
			BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
