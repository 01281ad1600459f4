/*
 * Holds one row of a theme table in lazily filled properties. Every getter first calls Initialize,
 * which, while m_Initialized is false, runs InitializeGeneratedFields to pull each column by its
 * string key through the ThemeConfig query helpers, then hands over to base.Initialize. Until
 * Initialize first runs, the fields keep their defaults of 0, null or false. Columns that
 * ThemeConfig declares are stored through the overridden setters, and the rest are written
 * straight to their protected fields.
 */
namespace ETHotfix
{
    /// <summary>
    /// Code holding a ThemeConfig reference reaches Loops, No, Name, Reset, Cond, Product, Price
    /// and Icon through these overrides. Title, FlipY, Offset and the bonus pairs are visible only
    /// on this concrete type.
    /// </summary>
    public class CarnivalHeroConfig_1170 : ThemeConfig
    {
		protected	int		m_Loops;
		public override int Loops
		{
			get
			{
				// While m_Initialized is false, reading Loops fills every column, not only this
				// one.
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}

		protected	int		m_No;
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

		protected	string		m_Name;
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

		protected	string		m_Title;
		public string Title
		{
			get
			{
				Initialize();
				return m_Title;
			}
			protected set
			{
				m_Title = value;
			}
		}

		protected	int		m_Reset;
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

		protected	int		m_Cond;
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

		protected	bool		m_FlipY;
		public bool FlipY
		{
			get
			{
				Initialize();
				return m_FlipY;
			}
			protected set
			{
				m_FlipY = value;
			}
		}

		/// <summary>
		/// The getter hands out the stored array itself, so writing into the returned array changes
		/// what every later reader of this row sees.
		/// </summary>
		protected	int[]		m_Offset;
		public int[] Offset
		{
			get
			{
				Initialize();
				return m_Offset;
			}
			protected set
			{
				m_Offset = value;
			}
		}

		protected	string		m_Product;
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

		protected	int		m_Price;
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

		protected	string		m_Icon;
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

		/// <summary>
		/// The bonus columns form five Id/Num pairs that share a numeric suffix. They are queried
		/// in order, from BonusId1 and BonusNum1 through BonusId5 and BonusNum5.
		/// </summary>
		protected	int		m_BonusId1;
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

		protected	int		m_BonusNum1;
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

		protected	int		m_BonusId2;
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

		protected	int		m_BonusNum2;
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

		protected	int		m_BonusId3;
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

		protected	int		m_BonusNum3;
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

		protected	int		m_BonusId4;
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

		protected	int		m_BonusNum4;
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

		protected	int		m_BonusId5;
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

		protected	int		m_BonusNum5;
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

		public CarnivalHeroConfig_1170 ()
		{
			// This runs after the ThemeConfig constructor, and no other member of this class
			// writes m_HasBonus.
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false without querying when m_Initialized is already true; otherwise it fills
		/// the fields and returns whatever base.Initialize returns, which every getter ignores.
		/// This class only reads m_Initialized, so whether repeat calls skip the queries depends on
		/// it being set outside this class.
		/// </summary>
		public override bool	Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// The MethodImpl flags stop the JIT from inlining or optimizing this method. Each key
		/// string must match its column name exactly, and renaming a property leaves its key
		/// unchanged. The method only writes, because reading a property here would call Initialize
		/// again before m_Initialized can change.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		void InitializeGeneratedFields()
		{
			Loops	= QueryInt		( "Loops" );
			No	= QueryInt		( "No" );
			Name	= QueryString		( "Name" );
			m_Title	= QueryString		( "Title" );
			Reset	= QueryInt		( "Reset" );
			Cond	= QueryInt		( "Cond" );
			m_FlipY	= QueryBoolean		( "FlipY" );
			m_Offset	= QueryIntArrayS		( "Offset" );
			Product	= QueryString		( "Product" );
			Price	= QueryInt		( "Price" );
			Icon	= QueryString		( "Icon" );
			m_BonusId1	= QueryInt		( "BonusId1" );
			m_BonusNum1	= QueryInt		( "BonusNum1" );
			m_BonusId2	= QueryInt		( "BonusId2" );
			m_BonusNum2	= QueryInt		( "BonusNum2" );
			m_BonusId3	= QueryInt		( "BonusId3" );
			m_BonusNum3	= QueryInt		( "BonusNum3" );
			m_BonusId4	= QueryInt		( "BonusId4" );
			m_BonusNum4	= QueryInt		( "BonusNum4" );
			m_BonusId5	= QueryInt		( "BonusId5" );
			m_BonusNum5	= QueryInt		( "BonusNum5" );
		}
	}
}
