/*
 * Pairs a config category with its row type for the Theme/ChainGiftConfig_17033 table. The
 * category names the row class and the resource path, and publishes itself as the static Instance
 * once base.EndInit is done. Rows load on demand: every getter calls Initialize, which, while
 * m_Initialized is false, pulls each column by name into protected fields through the base Query
 * helpers and returns base.Initialize's result. The constructor sets m_HasBonus before any load.
 */
using ETModel;
using System;

namespace ETHotfix
{
	/// <summary>
	/// Uses the same Config attribute argument as the other chain gift categories in these files.
	/// The overrides below decide which row class and which table it uses.
	/// </summary>
	[Config(-1073741568)]
	public class ChainGiftConfig_17033Category : ChainGiftConfigCategory
	{
		/// <summary>
		/// Remains null until EndInit has run. Each later EndInit call on an instance of this class
		/// overwrites it.
		/// </summary>
		public static ChainGiftConfig_17033Category Instance;

		/// <summary>
		/// Returns the row class below, so the category builds ChainGiftConfig_17033 entries.
		/// </summary>
		public override Type ConfigType
		{
	        get { return typeof (ChainGiftConfig_17033); }
	    }

		/// <summary>
		/// Resource path of this table, in the Theme folder.
		/// </summary>
		public override string ConfigFile
		{
	        get { return "Theme/ChainGiftConfig_17033"; }
	    }

		/// <summary>
		/// Publishes Instance only after base.EndInit returns, so a half-set-up category is never
		/// exposed through it. If base.EndInit throws, Instance does not change.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();

			ChainGiftConfig_17033Category.Instance = this;
		}
	}

	public class ChainGiftConfig_17033 : ChainGiftConfig
	{
		/// <summary>
		/// Until the first getter call loads them, these fields read as 0 or null. Direct access
		/// from a subclass does not trigger the load.
		/// </summary>
		protected int m_Group;
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected int m_Cond;
		protected int m_UnlockType;
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
		protected int[] m_Custom;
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

		public override int Group
		{
			get
			{
				Initialize();
				return this.m_Group;
			}
			protected set
			{
				this.m_Group = value;
			}
		}
		public override int Loops
		{
			get
			{
				Initialize();
				return this.m_Loops;
			}
			protected set
			{
				this.m_Loops = value;
			}
		}
		public override int No
		{
			get
			{
				Initialize();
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
				Initialize();
				return this.m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}
		public override int UnlockType
		{
			get
			{
				Initialize();
				return this.m_UnlockType;
			}
			protected set
			{
				this.m_UnlockType = value;
			}
		}
		public override string Product
		{
			get
			{
				Initialize();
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
				Initialize();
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
				Initialize();
				return this.m_Icon;
			}
			protected set
			{
				this.m_Icon = value;
			}
		}
		/// <summary>
		/// Returns the same array object on every call, so changing one of its elements changes the
		/// value for all later readers.
		/// </summary>
		public override int[] Custom
		{
			get
			{
				Initialize();
				return this.m_Custom;
			}
			protected set
			{
				this.m_Custom = value;
			}
		}
		/// <summary>
		/// The bonus pairs are specific to this class, not base overrides. Slot N pairs BonusIdN
		/// with BonusNumN, for N from 1 to 5.
		/// </summary>
		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		public int BonusNum3
		{
			get
			{
				Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		public int BonusId4
		{
			get
			{
				Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				this.m_BonusId4 = value;
			}
		}
		public int BonusNum4
		{
			get
			{
				Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				this.m_BonusNum4 = value;
			}
		}
		public int BonusId5
		{
			get
			{
				Initialize();
				return this.m_BonusId5;
			}
			protected set
			{
				this.m_BonusId5 = value;
			}
		}
		public int BonusNum5
		{
			get
			{
				Initialize();
				return this.m_BonusNum5;
			}
			protected set
			{
				this.m_BonusNum5 = value;
			}
		}
	    /// <summary>
	    /// Marks m_HasBonus as true at construction, ahead of the first property read that starts
	    /// the load.
	    /// </summary>
	    public ChainGiftConfig_17033()
	    {
	        m_HasBonus = true;
	    }

	    /// <summary>
	    /// Returns false without reading anything once m_Initialized is true; otherwise it loads
	    /// all columns and returns base.Initialize's result. This class leaves setting
	    /// m_Initialized to the base.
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
	    /// The flags stop inlining and optimization of this method. It must not read any property
	    /// here, since each getter calls Initialize, which would restart the load endlessly while
	    /// m_Initialized is false.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        Group = QueryInt("Group");
	        Loops = QueryInt("Loops");
	        No = QueryInt("No");
	        Name = QueryString("Name");
	        Cond = QueryInt("Cond");
	        UnlockType = QueryInt("UnlockType");
	        Product = QueryString("Product");
	        Price = QueryInt("Price");
	        Icon = QueryString("Icon");
	        Custom = QueryIntArrayS("Custom");
	        // Assigning the bonus fields directly is equivalent to using their setters, which do
	        // nothing but store the value.
	        m_BonusId1 = QueryInt("BonusId1");
	        m_BonusNum1 = QueryInt("BonusNum1");
	        m_BonusId2 = QueryInt("BonusId2");
	        m_BonusNum2 = QueryInt("BonusNum2");
	        m_BonusId3 = QueryInt("BonusId3");
	        m_BonusNum3 = QueryInt("BonusNum3");
	        m_BonusId4 = QueryInt("BonusId4");
	        m_BonusNum4 = QueryInt("BonusNum4");
	        m_BonusId5 = QueryInt("BonusId5");
	        m_BonusNum5 = QueryInt("BonusNum5");
        }
	}
}
