/*
 * Holds one row of a chain-gift table: nineteen values that stay at their defaults until first
 * read, then are all filled by column name through the inherited QueryInt and QueryString. Every
 * public getter calls Initialize before returning its field, so the first read of any property
 * loads the whole row at once. Initialize does nothing once m_Initialized is set; otherwise it
 * runs InitializeGeneratedFields and then defers to base.Initialize, in that order. The
 * constructor only marks the row as carrying bonus data.
 */
using ETModel;

namespace ETHotfix
{
    public class ChainGiftConfig_3200 : ChainGiftConfig
    {
	    /// <summary>
	    /// Protected backing fields, written only while InitializeGeneratedFields runs. Before that
	    /// first load each holds its default: 0 for the ints and null for the strings.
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

	    /// <summary>
	    /// Because every getter calls Initialize, callers never see unloaded values, at the cost of
	    /// a flag check on each read. The protected setter lets only this class and its subclasses
	    /// change the value.
	    /// </summary>
	    public override int Group
	    {
	        get
	        {
	            Initialize();
	            return m_Group;
	        }
            protected set { m_Group = value; }
	    }
	    public override int Loops
	    {
	        get
	        {
	            Initialize();
	            return m_Loops;
	        }
            protected set { m_Loops = value; }
	    }
	    public override int No
	    {
	        get
	        {
	            Initialize();
	            return m_No;
	        }
            protected set { m_No = value; }
	    }
	    public override string Name
	    {
	        get
	        {
	            Initialize();
	            return m_Name;
	        }
            protected set { m_Name = value; }
	    }
	    public override int Cond
	    {
	        get
	        {
	            Initialize();
	            return m_Cond;
	        }
            protected set { m_Cond = value; }
	    }
	    public override int UnlockType
	    {
	        get
	        {
	            Initialize();
	            return m_UnlockType;
	        }
            protected set { m_UnlockType = value; }
	    }
	    public override string Product
	    {
	        get
	        {
	            Initialize();
	            return m_Product;
	        }
            protected set { m_Product = value; }
	    }
	    public override int Price
	    {
	        get
	        {
	            Initialize();
	            return m_Price;
	        }
            protected set { m_Price = value; }
	    }
	    public override string Icon
	    {
	        get
	        {
	            Initialize();
	            return m_Icon;
	        }
            protected set { m_Icon = value; }
	    }
	    /// <summary>
	    /// Unlike the nine members above, the ten bonus properties override nothing, so they can be
	    /// reached only through a reference typed as this class.
	    /// </summary>
	    public int BonusId1
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId1;
	        }
            protected set { m_BonusId1 = value; }
	    }
	    public int BonusNum1
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum1;
	        }
            protected set { m_BonusNum1 = value; }
	    }
	    public int BonusId2
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId2;
	        }
            protected set { m_BonusId2 = value; }
	    }
	    public int BonusNum2
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum2;
	        }
            protected set { m_BonusNum2 = value; }
	    }
	    public int BonusId3
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId3;
	        }
            protected set { m_BonusId3 = value; }
	    }
	    public int BonusNum3
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum3;
	        }
            protected set { m_BonusNum3 = value; }
	    }
	    public int BonusId4
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId4;
	        }
            protected set { m_BonusId4 = value; }
	    }
	    public int BonusNum4
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum4;
	        }
            protected set { m_BonusNum4 = value; }
	    }
	    public int BonusId5
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId5;
	        }
            protected set { m_BonusId5 = value; }
	    }
	    public int BonusNum5
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum5;
	        }
            protected set { m_BonusNum5 = value; }
	    }


		/// <summary>
		/// Sets the inherited m_HasBonus flag. A constructor finishes before any getter can trigger
		/// Initialize, so base.Initialize always finds the flag already true for this type.
		/// </summary>
		public ChainGiftConfig_3200()
		{
		   m_HasBonus = true;
		}
        
		/// <summary>
		/// Once m_Initialized is set, this returns false and reloads nothing. On the first load the
		/// row fields are filled before base.Initialize runs, so anything the base reads from them
		/// is ready, and the base's result is returned.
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
		
		#pragma warning disable 0162
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Only setters and fields are used here, never getters, because each getter would call
			// Initialize again. The first nine values go through their setters and the bonus
			// values are assigned straight to their fields; both have the same effect, since each
			// setter only assigns.
			Group = QueryInt( "Group");
			Loops = QueryInt( "Loops");
			No = QueryInt( "No");
			Name = QueryString( "Name");
			Cond = QueryInt( "Cond");
			UnlockType = QueryInt( "UnlockType");
			Product = QueryString( "Product");
			Price = QueryInt( "Price");
			Icon = QueryString( "Icon");
		    // Each literal names the column that is read. Renaming a property leaves the column
		    // unchanged; only editing the literal changes it.
		    m_BonusId1 = QueryInt( "BonusId1");
		    m_BonusNum1 = QueryInt( "BonusNum1");
		    m_BonusId2 = QueryInt( "BonusId2");
		    m_BonusNum2 = QueryInt( "BonusNum2");
		    m_BonusId3 = QueryInt( "BonusId3");
		    m_BonusNum3 = QueryInt( "BonusNum3");
		    m_BonusId4 = QueryInt( "BonusId4");
		    m_BonusNum4 = QueryInt( "BonusNum4");
		    m_BonusId5 = QueryInt( "BonusId5");
		    m_BonusNum5 = QueryInt( "BonusNum5");
		}
		#pragma warning restore 0162
    }
}
