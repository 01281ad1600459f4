/*
 * Defines a wish-draw row with seventeen columns and the category that registers its table. Five
 * integers and three strings override ThemeConfig members, and four bonus id/count pairs plus a
 * boolean SuperValue are specific to this type. Every getter runs Initialize first, so the first
 * read of any property loads all columns, and later reads reuse the fields. Initialize returns
 * false once m_Initialized is true and otherwise ends with base.Initialize. Instance is assigned
 * only after base.EndInit finishes.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ConfigType and ConfigFile tell the inherited category which row class and table path to use.
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class ThemeWishDrawConfig_1050Category : ThemeConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit completes; a subsequent EndInit replaces it.
		/// </summary>
		public static ThemeWishDrawConfig_1050Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeWishDrawConfig_1050); } }
		
		public override string ConfigFile { get { return "Theme/ThemeWishDrawConfig_1050"; } }
		
		/// <summary>
		/// Base initialization precedes publishing Instance, so readers see a finished base setup.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			
			Instance = this;
		}		
	}

	/// <summary>
	/// Row type holding the eight inherited overrides, four bonus pairs and SuperValue.
	/// </summary>
	public class ThemeWishDrawConfig_1050 : ThemeConfig
	
	{
		protected int m_Loops;

		protected int m_No;

		protected string m_Name;

		protected int m_Reset;

		protected int m_Cond;

		protected string m_Product;

		protected int m_Price;

		protected string m_Icon;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		protected int m_BonusId3;

		protected int m_BonusNum3;

		protected int m_BonusId4;

		protected int m_BonusNum4;

		/// <summary>
		/// Boolean column read with QueryBoolean.
		/// </summary>
		protected bool m_SuperValue;

		public override int Loops
		{
			get
			{
				// Lazy load on first access of any property; later reads are plain field returns.
				Initialize();
				return m_Loops;
			}
			
			// The setter bypasses Initialize, so the loader can assign here while loading.
			protected set
			{
				m_Loops = value;
			}
		}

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

		public bool SuperValue
		{
			get
			{
				Initialize();
				return m_SuperValue;
			}
			
			protected set
			{
				m_SuperValue = value;
			}
		}

		/// <summary>
		/// Sets the inherited m_HasBonus flag before any column is read.
		/// </summary>
		public ThemeWishDrawConfig_1050()
        {
			m_HasBonus = true;
        }

		public override bool Initialize()
		{
			// Already-loaded rows return false with no further queries.
			if (m_Initialized)
			{
				return false;
			}

			// Own columns are filled before base.Initialize runs.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// Prevents the JIT from inlining or optimizing the loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			// String columns are read with QueryString.
			Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");

			// Bonus pairs are stored straight into fields. For example, a BonusId2 column of 4
			// gives BonusId2 == 4.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			// SuperValue is read last and stored directly in its field.
			m_SuperValue = QueryBoolean("SuperValue");
		}
	}
}
