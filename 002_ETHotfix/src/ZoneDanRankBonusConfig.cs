namespace ETHotfix
{
	/// <summary>
	/// ZoneDanRankBonusConfig directory.
	/// </summary>
	public class ZoneDanRankBonusConfig : RankBonusConfig
	{
	    /// <summary>
	    /// Row type for the ZoneDan ranking reward table. Every field is 0 until Initialize() has
	    /// run.
	    /// </summary>
	    protected int m_Max;
	    protected int m_Min;
	    /// <summary>
	    /// BonusIdN pairs with BonusNumN, giving three reward slots per row.
	    /// </summary>
	    protected int m_BonusId1;
	    protected int m_BonusNum1;
	    protected int m_BonusId2;
	    protected int m_BonusNum2;
	    protected int m_BonusId3;
	    protected int m_BonusNum3;

	    /// <summary>
	    /// Get the value of Max.
	    /// </summary>
	    public override int Max
	    {
	        // The getter calls Initialize() first, so the first read of any property loads the
	        // whole row. Once m_Initialized is set, later reads skip the query.
	        get
	        {
	            Initialize();
	            return m_Max;
	        }
	        // The setter writes the field without calling Initialize(), so
	        // InitializeGeneratedFields can assign through it without recursing.
	        protected set {m_Max = value;}
	    }

	    /// <summary>
	    /// Get the value of Min.
	    /// </summary>
	    public override int Min
	    {
	        get
	        {
	            Initialize();
	            return m_Min;
	        }
	        protected set {m_Min = value;}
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


	    public ZoneDanRankBonusConfig()
	    {
	        // Set true as in the other reward tables. Only the battle table sets it false.
	        m_HasBonus = true;
	    }

	    #region Initialize

	    /// <summary>
	    /// Intializes all generated fields.
	    /// </summary>
	    public override bool Initialize()
	    {
	        // Once initialized, return false and read nothing again. Nothing in this class sets
	        // the flag.
	        if (m_Initialized)
	        {
	            return false;
	        }

	        // Columns are read before base.Initialize(), so the fields are already filled when it
	        // runs.
	        InitializeGeneratedFields();
	        return base.Initialize();
	    }
	    /// <summary>
	    /// The JIT neither inlines nor optimizes this method.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        // Max and Min go through their overriding setters, and the bonus columns go straight
	        // to fields. Both routes store into this class's m_ fields.
	        Max = QueryInt("Max");
	        Min = QueryInt("Min");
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
