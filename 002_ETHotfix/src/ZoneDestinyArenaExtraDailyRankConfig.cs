using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ZoneDestinyArenaExtraDailyRankConfig directory.
	/// </summary>
	public class ZoneDestinyArenaExtraDailyRankConfig : IConfig
	{
	    /// <summary>
	    /// Row type with only a Min bound and no Max. It derives from IConfig, so Min is its own
	    /// property, not an override of RankBonusConfig.Min.
	    /// </summary>
	    protected int m_Min;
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
	    /// Get the value of Min.
	    /// </summary>
	    public int Min
	    {
	        get
	        {
	            // The first read of any property loads the whole row. Once m_Initialized is set,
	            // later reads skip the query.
	            Initialize();
	            return m_Min;
	        }
	        // Writes the field without calling Initialize(), so assigning it during loading does
	        // not recurse.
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


	    public ZoneDestinyArenaExtraDailyRankConfig()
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
	        // All columns, including Min, are written straight to fields.
	        m_Min = QueryInt("Min");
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
