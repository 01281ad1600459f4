/*
 * Couples a category for the table at "Theme/ChainGiftConfig_510" with the row class that keeps
 * one entry. The category reports the row type and path to its base and, after base.EndInit,
 * becomes reachable through the static Instance. A row holds nineteen values, none loaded until a
 * getter calls Initialize. On that first call every column is read by name through QueryInt and
 * QueryString before base.Initialize runs. Repeat calls return false at once because m_Initialized
 * is checked first.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Takes the argument unchanged. Apart from that, only ConfigType, ConfigFile and EndInit are
	/// overridden.
	/// </summary>
	[Config(-1073741568)]
	public class ChainGiftConfig_510Category : ChainGiftConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes on some instance. If more than one instance runs EndInit,
		/// the last one is kept.
		/// </summary>
		public static ChainGiftConfig_510Category Instance;

		/// <summary>
		/// Selects the class each row is built as. typeof turns a rename of ChainGiftConfig_510
		/// into a build error.
		/// </summary>
		public override System.Type ConfigType
		{
			get { return typeof (ChainGiftConfig_510); }
		}

		/// <summary>
		/// A constant path below Theme with the same numeric suffix as the row class. It fixes
		/// which table the category reads.
		/// </summary>
		public override string ConfigFile
		{
			get { return "Theme/ChainGiftConfig_510"; }
		}

		/// <summary>
		/// The static is published only once base.EndInit has returned. An exception from the base
		/// leaves any previous Instance untouched.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

    public class ChainGiftConfig_510 : ChainGiftConfig
    {
	    /// <summary>
	    /// Protected storage that is 0 or null until InitializeGeneratedFields populates it on
	    /// first access.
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
	    /// Each read first ensures the row is loaded, then returns the field. Writes are limited to
	    /// this class and subclasses.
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
	    /// The bonus properties are members of this class only, not overrides, so reaching them
	    /// needs this concrete type.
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
		/// Setting m_HasBonus in the constructor guarantees it is true before any getter can start
		/// Initialize.
		/// </summary>
		public ChainGiftConfig_510()
		{
		   m_HasBonus = true;
		}
        
		/// <summary>
		/// On the first call the fields are loaded, then base.Initialize runs and its value is
		/// returned. After m_Initialized is set, the result is always false with no reload.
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
		/// The JIT may not inline or optimize this loader, and warning 0162 (unreachable code) is
		/// disabled for it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Only setters and fields appear here, never getters, which would re-enter Initialize.
			// The nine base values use setters and the bonus values their fields, which is the
			// same, since the setters just assign.
			Group = QueryInt( "Group");
			Loops = QueryInt( "Loops");
			No = QueryInt( "No");
			Name = QueryString( "Name");
			Cond = QueryInt( "Cond");
			UnlockType = QueryInt( "UnlockType");
			Product = QueryString( "Product");
			Price = QueryInt( "Price");
			Icon = QueryString( "Icon");
		    // The column read is the one named in the literal. Renaming a property alone changes
		    // nothing about what is loaded.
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
