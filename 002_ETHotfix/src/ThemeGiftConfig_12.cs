/*
 * Holds one row of a gift table whose columns are looked up by name. Every public getter calls
 * Initialize before returning its backing field; Initialize fills those fields through the
 * inherited QueryInt and QueryString and then calls the base Initialize. The three BonusId and
 * BonusNum pairs are declared only on this type.
 */
using ETModel;
using LitJson;

namespace ETHotfix
{
	public class ThemeGiftConfig_12 : ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				// Calling Initialize here means a first read returns the loaded column instead of
				// the field's default of 0 or null.
				Initialize();
				return this.m_Loops; 
			}
			protected set { this.m_Loops = value;}
		}
		protected int m_No;
		public override int No
		{
			get
			{
				Initialize();
				return this.m_No; 
			}
			protected set { this.m_No = value;}
		}
		protected string m_Name;
		public override string Name
		{
			get
			{
				Initialize();
				return this.m_Name; 
			}
			protected set { this.m_Name = value;}
		}
		protected int m_Reset;
		public override int Reset
		{
			get
			{
				Initialize();
				return this.m_Reset; 
			}
			protected set { this.m_Reset = value;}
		}
		protected int m_Cond;
		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond; 
			}
			protected set { this.m_Cond = value;}
		}
		protected string m_Product;
		public override string Product
		{
			get
			{
				Initialize();
				return this.m_Product; 
			}
			protected set { this.m_Product = value;}
		}
		protected int m_Price;
		public override int Price
		{
			get
			{
				Initialize();
				return this.m_Price; 
			}
			protected set { this.m_Price = value;}
		}
		protected string m_Icon;
		public override string Icon
		{
			get
			{
				Initialize();
				return this.m_Icon; 
			}
			protected set { this.m_Icon = value;}
		}
		/// <summary>
		/// These bonus members are not overrides of ThemeConfig, so code holding only a ThemeConfig
		/// reference cannot read them.
		/// </summary>
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1; 
			}
			protected set { this.m_BonusId1 = value;}
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1; 
			}
			protected set { this.m_BonusNum1 = value;}
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2; 
			}
			protected set { this.m_BonusId2 = value;}
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2; 
			}
			protected set { this.m_BonusNum2 = value;}
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				Initialize();
				return this.m_BonusId3; 
			}
			protected set { this.m_BonusId3 = value;}
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				Initialize();
				return this.m_BonusNum3; 
			}
			protected set { this.m_BonusNum3 = value;}
		}
 
 		/// <summary>
 		/// The inherited m_HasBonus flag is set at construction, before any data is queried.
 		/// </summary>
 		public ThemeGiftConfig_12(){
 			m_HasBonus = true;
 		}
	
		public override bool Initialize()
		{
			// Once initialized, the row returns false and does not query again. The flag is read
			// here but never assigned in this class.
			if (m_Initialized) { return false; }
			// The fields are loaded before base.Initialize runs, so the base sees filled values at
			// that point.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The attribute keeps the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining| System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            Loops = QueryInt( "Loops" );
            No = QueryInt( "No" );
            Name = QueryString( "Name" );
            Reset = QueryInt( "Reset" );
            Cond = QueryInt( "Cond" );
            Product = QueryString( "Product" );
            Price = QueryInt( "Price" );
            Icon = QueryString( "Icon" );
            // Bonus values are assigned directly to their fields, and the members above go through
            // their setters. Neither path calls Initialize, which avoids re-entering the load.
            m_BonusId1 = QueryInt( "BonusId1" );
            m_BonusNum1 = QueryInt( "BonusNum1" );
            m_BonusId2 = QueryInt( "BonusId2" );
            m_BonusNum2 = QueryInt( "BonusNum2" );
            m_BonusId3 = QueryInt( "BonusId3" );
            m_BonusNum3 = QueryInt( "BonusNum3" );
		}
	}
}
