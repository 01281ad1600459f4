/*
 * Holds one row of a chain gift table whose values load on first use. Every public getter first
 * calls Initialize, which, while m_Initialized is false, reads each column by name through the
 * base QueryInt, QueryString and QueryIntArrayS helpers into protected fields, then returns
 * base.Initialize's result. Ten properties override ChainGiftConfig members, and five
 * BonusId/BonusNum pairs exist only on this class. The protected setters only store a value, so
 * the load step can write through them without starting Initialize again.
 */
using ETModel;

namespace ETHotfix
{
	public class ChainGiftConfig_17007 : ChainGiftConfig
	{
		/// <summary>
		/// These fields keep their defaults (0 or null) until the first getter call runs the load.
		/// A subclass that reads them directly gets no load.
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
		/// Returns the stored array itself, not a copy, so a caller that changes its elements
		/// changes what every later reader sees.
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
		/// The five id/count pairs are not overrides, so code holding only a ChainGiftConfig
		/// reference must cast to this type to reach them. Slot 1 pairs BonusId1 with BonusNum1,
		/// and so on up to slot 5.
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
	    /// Sets the base flag m_HasBonus during construction, so it is already true before any
	    /// property read starts the load.
	    /// </summary>
	    public ChainGiftConfig_17007()
	    {
	        m_HasBonus = true;
	    }

	    /// <summary>
	    /// Once m_Initialized is true, this returns false and touches no field; otherwise it loads
	    /// every column and passes on what base.Initialize returns. This class never sets
	    /// m_Initialized, so the guard depends on state kept in the base class.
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
	    /// NoInlining and NoOptimization stop the runtime from inlining this method or optimizing
	    /// its body. The method must not read any property of this class: each getter calls
	    /// Initialize, and while m_Initialized is still false that would start the load again and
	    /// recurse without end.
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
	        // The bonus slots are written straight to their fields. Their setters only store the
	        // value, so the effect is the same as assigning through the properties.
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
