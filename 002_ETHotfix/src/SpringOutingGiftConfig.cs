/*
 * Holds one gift row on ThemeConfig: loop and number fields, a name, reset and condition values, a
 * product string, a price, an icon, and five bonus id/count pairs. Integer columns are read with
 * QueryInt and text columns with QueryString, all keyed by column name. Every getter calls
 * Initialize first, so the row stays unread until something touches a property. The first
 * Initialize reads all eighteen columns in one pass and then defers to the base class.
 */
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

using NLog;

namespace ETHotfix
{
	public class SpringOutingGiftConfig: ThemeConfig
	{
		protected int m_Loops;
		
		protected int m_No;
		
		/// <summary>
		/// String fields such as this one are null until the row loads; after that they hold
		/// whatever QueryString returned.
		/// </summary>
		protected string m_Name;
		
		protected int m_Reset;
		
		protected int m_Cond;
		
		/// <summary>
		/// Product is kept as text, separate from the integer Price.
		/// </summary>
		protected string m_Product;
		
		protected int m_Price;
		
		protected string m_Icon;
		
		/// <summary>
		/// Five bonus slots; slot N pairs an id from BonusIdN with a count from BonusNumN.
		/// </summary>
		protected int m_BonusId1;
		
		protected int m_BonusNum1;
		
		protected int m_BonusId2;
		
		protected int m_BonusNum2;
		
		protected int m_BonusId3;
		
		protected int m_BonusNum3;
		
		protected int m_BonusId4;
		
		protected int m_BonusNum4;
		
		protected int m_BonusId5;
		
		protected int m_BonusNum5;
		
		public override int Loops 
		{
			get
			{
				// Triggers the one-time load; afterwards Initialize returns at once.
				this.Initialize();
				return this.m_Loops;
			}
			// The setter does not load, so InitializeGeneratedFields can call it while the row is
			// still being filled.
			protected set
			{
				this.m_Loops = value;
			}
		}
		
		public override int No 
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		
		public override string Name 
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		
		public override int Reset 
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				this.m_Reset = value;
			}
		}
		
		public override int Cond 
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}
		
		public override string Product 
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				this.m_Product = value;
			}
		}
		
		public override int Price 
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				this.m_Price = value;
			}
		}
		
		public override string Icon 
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}
		
		/// <summary>
		/// Bonus properties are new on this class rather than overrides, so they are reachable only
		/// through a SpringOutingGiftConfig reference.
		/// </summary>
		public  int BonusId1 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		
		public  int BonusNum1 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		
		public  int BonusId2 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		
		public  int BonusNum2 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		
		public  int BonusId3 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		
		public  int BonusNum3 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		
		public  int BonusId4 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}
		
		public  int BonusNum4 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}
		
		public  int BonusId5 
		{
			get
			{
				this.Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}
		
		public  int BonusNum5 
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}
		
		public SpringOutingGiftConfig()
		{
			// The base bonus flag is switched on for every gift row.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returning false signals that nothing was loaded on this call.
			if (m_Initialized)
			{
				return false;
			}

			this.InitializeGeneratedFields();
			// Once this type's columns are in place, the base result is passed through unchanged.
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from folding this method into its caller or
		/// optimizing it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			// Name, Product and Icon use QueryString; every other column here is an integer.
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}
	}
}
