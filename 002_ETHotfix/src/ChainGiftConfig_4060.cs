/*
 * Declares a category for the table at "Theme/ChainGiftConfig_4060" together with the row class
 * that stores one entry of it. The category supplies its base with the row type and path, and sets
 * the static Instance to itself after base.EndInit. Each row has twenty lazily loaded values,
 * among them the integer array Custom. Any getter runs Initialize first, which loads all columns
 * by name through QueryInt, QueryString and QueryIntArrayS and then calls base.Initialize, or
 * returns false straight away once m_Initialized is set.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The argument is forwarded unchanged. Only the row type, the path and EndInit are customized.
	/// </summary>
	[Config(-1073741568)]
	public class ChainGiftConfig_4060Category : ChainGiftConfigCategory
	{
		/// <summary>
		/// Holds nothing until an instance finishes EndInit. A later instance's EndInit overwrites
		/// it.
		/// </summary>
		public static ChainGiftConfig_4060Category Instance;

		/// <summary>
		/// Identifies the row class, and typeof makes a mismatch after renaming show up when
		/// building.
		/// </summary>
		public override System.Type ConfigType
		{
			get { return typeof (ChainGiftConfig_4060); }
		}

		/// <summary>
		/// A fixed Theme path that shares its number with the row class. Changing it selects
		/// another table.
		/// </summary>
		public override string ConfigFile
		{
			get { return "Theme/ChainGiftConfig_4060"; }
		}

		/// <summary>
		/// Instance is assigned after the base completes, never before. If base.EndInit throws, the
		/// earlier Instance remains.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

    public class ChainGiftConfig_4060 : ChainGiftConfig
    {
	    /// <summary>
	    /// Fields start at 0 or null and are set only by InitializeGeneratedFields on the first
	    /// load.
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

	    /// <summary>
	    /// Initialize runs ahead of every read, so values come back loaded. Writes are restricted
	    /// by the protected setter.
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
	    /// Returns the array reference QueryIntArrayS gave on load, or null if read before loading
	    /// completed.
	    /// </summary>
	    public override int[] Custom
	    {
	        get
	        {
	            Initialize();
	            return m_Custom;
	        }
            protected set { m_Custom = value; }
	    }
	    /// <summary>
	    /// These ten bonus properties are new on this class, so a base-typed reference cannot see
	    /// them.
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
		/// m_HasBonus becomes true during construction, which always precedes any Initialize
		/// triggered by a getter.
		/// </summary>
		public ChainGiftConfig_4060()
		{
		   m_HasBonus = true;
		}
        
		/// <summary>
		/// Does the load only when m_Initialized is unset, filling the fields before
		/// base.Initialize and returning its result. Otherwise it returns false.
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
		/// <summary>
		/// Inlining and JIT optimization are disabled for this method, and warning 0162
		/// (unreachable code) is muted around it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Nothing here reads a getter, since that would call Initialize again. Setters are
			// used for the first ten values and fields for the bonus values, which is equivalent
			// because each setter just assigns.
			Group = QueryInt( "Group");
			Loops = QueryInt( "Loops");
			No = QueryInt( "No");
			Name = QueryString( "Name");
			Cond = QueryInt( "Cond");
			UnlockType = QueryInt( "UnlockType");
			Product = QueryString( "Product");
			Price = QueryInt( "Price");
			Icon = QueryString( "Icon");
			// Custom stores the result of QueryIntArrayS as returned.
			Custom = QueryIntArrayS( "Custom");
		    // The literals, not the property names, determine which columns are read.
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
