using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ZoneDestinyArenaCupVoteConfig directory.
	/// </summary>
	public class ZoneDestinyArenaCupVoteConfig : IConfig
	{
	    /// <summary>
	    /// Row type for Cup vote rewards, keyed by VoteCount instead of a Max/Min band. It derives
	    /// from IConfig directly.
	    /// </summary>
	    protected int m_VoteCount;
	    /// <summary>
	    /// BonusIdN pairs with BonusNumN, giving three reward slots.
	    /// </summary>
	    protected int m_BonusId1;
	    protected int m_BonusNum1;
	    protected int m_BonusId2;
	    protected int m_BonusNum2;
	    protected int m_BonusId3;
	    protected int m_BonusNum3;

	    /// <summary>
	    /// Get the value of VoteCount.
	    /// </summary>
	    public int VoteCount
	    {
	        get
	        {
	            // The first read of any property loads the whole row. Once m_Initialized is set,
	            // later reads skip the query.
	            Initialize();
	            return m_VoteCount;
	        }
	        // Writes the field without calling Initialize(), so assigning it during loading does
	        // not recurse.
	        protected set {m_VoteCount = value;}
	    }

	    /// <summary>
	    /// Get the value of BonusId1.
	    /// </summary>
	    public int BonusId1
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId1;
	        }
	        protected set {m_BonusId1 = value;}
	    }

	    /// <summary>
	    /// Get the value of BonusNum1.
	    /// </summary>
	    public int BonusNum1
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum1;
	        }
	        protected set {m_BonusNum1 = value;}
	    }

	    /// <summary>
	    /// Get the value of BonusId2.
	    /// </summary>
	    public int BonusId2
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId2;
	        }
	        protected set {m_BonusId2 = value;}
	    }

	    /// <summary>
	    /// Get the value of BonusNum2.
	    /// </summary>
	    public int BonusNum2
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum2;
	        }
	        protected set {m_BonusNum2 = value;}
	    }

	    /// <summary>
	    /// Get the value of BonusId3.
	    /// </summary>
	    public int BonusId3
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId3;
	        }
	        protected set {m_BonusId3 = value;}
	    }

	    /// <summary>
	    /// Get the value of BonusNum3.
	    /// </summary>
	    public int BonusNum3
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum3;
	        }
	        protected set {m_BonusNum3 = value;}
	    }


	    public ZoneDestinyArenaCupVoteConfig()
	    {
	        // Set true for this bonus-bearing table.
	        m_HasBonus = true;
	    }

	    #region Initialize

	    /// <summary>
	    /// Intializes all generated fields.
	    /// </summary>
	    public override bool Initialize()
	    {
	        // Return false without re-reading once initialized.
	        if (m_Initialized)
	        {
	            return false;
	        }

	        // Fields are filled before base.Initialize() runs.
	        InitializeGeneratedFields();
	        return base.Initialize();
	    }
	    /// <summary>
	    /// The JIT neither inlines nor optimizes this method.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        // All columns are written straight to fields.
	        m_VoteCount = QueryInt("VoteCount");
	        m_BonusId1 = QueryInt("BonusId1");
	        m_BonusNum1 = QueryInt("BonusNum1");
	        m_BonusId2 = QueryInt("BonusId2");
	        m_BonusNum2 = QueryInt("BonusNum2");
	        m_BonusId3 = QueryInt("BonusId3");
	        m_BonusNum3 = QueryInt("BonusNum3");
	    }
	    #endregion
	}
}
