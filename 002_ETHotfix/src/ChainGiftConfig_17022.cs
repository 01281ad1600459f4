/*
 * Pairs a config category with its row type for the Theme/ChainGiftConfig_17022 table. The
 * category reports the row class and the resource path, and stores itself in the static Instance
 * after base.EndInit has finished. Rows load when first read: each getter calls Initialize, which,
 * while m_Initialized is false, queries every column by name straight into the protected setters
 * and then returns base.Initialize's result.
 */
using ETModel;
using System;

namespace ETHotfix
{
	/// <summary>
	/// Uses the same Config attribute argument as the neighbouring chain gift categories. The table
	/// itself is chosen by ConfigType and ConfigFile.
	/// </summary>
	[Config(-1073741568)]
	public class ChainGiftConfig_17022Category : ChainGiftConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs. Each later EndInit call on an instance of this class overwrites
		/// it.
		/// </summary>
		public static ChainGiftConfig_17022Category Instance;

		/// <summary>
		/// Returns the row class below, so every entry this category holds is a
		/// ChainGiftConfig_17022.
		/// </summary>
		public override Type ConfigType
		{
	        get { return typeof (ChainGiftConfig_17022); }
	    }

		/// <summary>
		/// Resource path of the table this category covers, in the Theme folder.
		/// </summary>
		public override string ConfigFile
		{
	        get { return "Theme/ChainGiftConfig_17022"; }
	    }

		/// <summary>
		/// Lets base.EndInit finish before publishing Instance. If the base call throws, Instance
		/// is not updated.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();

			ChainGiftConfig_17022Category.Instance = this;
		}
	}

	public class ChainGiftConfig_17022 : ChainGiftConfig
	{
		/// <summary>
		/// Every field stays at 0 or null until the first getter call triggers the load. Direct
		/// reads from a subclass bypass the load.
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
		/// The getter returns the stored array reference, so edits to its elements by any caller
		/// are visible to all later readers.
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
		/// The five id/count pairs belong only to this class, not to ChainGiftConfig. BonusIdN
		/// pairs with the BonusNumN of the same number.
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
	    /// Sets m_HasBonus before any load can happen, because loading starts only at the first
	    /// property read.
	    /// </summary>
	    public ChainGiftConfig_17022()
	    {
	        m_HasBonus = true;
	    }

	    /// <summary>
	    /// Once m_Initialized is true, this returns false and reads nothing. Otherwise it loads
	    /// every column in place and returns base.Initialize's result; this class never sets
	    /// m_Initialized itself.
	    /// </summary>
	    public override bool Initialize()
	    {
	        if (m_Initialized)
	        {
	            return false;
	        }
	        
	        // No property getter may be read inside this load. Each getter calls Initialize, and
	        // while m_Initialized is still false that would restart the load and recurse without
	        // end.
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
	        // The bonus slots are assigned through the protected setters, which only store the
	        // value and do not call Initialize.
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

	        return base.Initialize();
	    }
	}
}
