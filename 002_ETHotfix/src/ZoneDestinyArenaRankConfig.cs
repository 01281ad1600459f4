/*
 * Defines the destiny arena rank table. A RankBonusConfigCategory loads ZoneDestinyArenaRankConfig
 * rows from DestinyArena/ZoneDestinyArenaRankConfig and exposes itself as Instance after EndInit.
 * Each row carries Max, Min and four bonus id and count pairs, one more pair than the cup and
 * daily rank rows. Any getter triggers Initialize, which reads all ten columns once and then runs
 * the base Initialize.
 */
using System;


using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ZoneDestinyArenaRankConfigCategory directory.
	/// </summary>
	[Config(AppType.ExcelExporter | AppType.Server)]
	public class ZoneDestinyArenaRankConfigCategory : RankBonusConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit, and holds the most recently loaded category afterwards.
		/// </summary>
		public static ZoneDestinyArenaRankConfigCategory Instance;

		/// <summary>
		/// Tells the base category to build ZoneDestinyArenaRankConfig rows.
		/// </summary>
		public override Type ConfigType
	    {
	        get 
	        {
	            return typeof(ZoneDestinyArenaRankConfig);
	        }
	    }

        public override string ConfigFile
	    {
	        get 
	        {
	            return "DestinyArena/ZoneDestinyArenaRankConfig";
	        }
	    }

	    /// <summary>
	    /// base.EndInit runs to completion before the category is reachable through Instance.
	    /// </summary>
	    public override void EndInit()
	    {
		    base.EndInit();
		    Instance = this;
	    }
	}

	/// <summary>
	/// ZoneDestinyArenaRankConfig directory.
	/// </summary>
	public class ZoneDestinyArenaRankConfig : RankBonusConfig
	{
	    /// <summary>
	    /// Max and Min override RankBonusConfig members, so code working on the base type receives
	    /// these values.
	    /// </summary>
	    protected int m_Max;
	    protected int m_Min;
	    /// <summary>
	    /// Four pairs match by suffix, from BonusId1 with BonusNum1 to BonusId4 with BonusNum4.
	    /// </summary>
	    protected int m_BonusId1;
	    protected int m_BonusNum1;
	    protected int m_BonusId2;
	    protected int m_BonusNum2;
	    protected int m_BonusId3;
	    protected int m_BonusNum3;
	    /// <summary>
	    /// The fourth pair exists only in this rank table, so code written for three-pair rows
	    /// never reads it.
	    /// </summary>
	    protected int m_BonusId4;
	    protected int m_BonusNum4;

	    /// <summary>
	    /// Get the value of Max.
	    /// </summary>
	    public override int Max
	    {
	        get
	        {
	            Initialize();
	            return m_Max;
	        }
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

	    /// <summary>
	    /// Get the value of BonusId4.
	    /// </summary>
	    public int BonusId4
	    {
	        get
	        {
	            Initialize();
	            return m_BonusId4;
	        }
	        protected set {m_BonusId4 = value;}
	    }

	    /// <summary>
	    /// Get the value of BonusNum4.
	    /// </summary>
	    public int BonusNum4
	    {
	        get
	        {
	            Initialize();
	            return m_BonusNum4;
	        }
	        protected set {m_BonusNum4 = value;}
	    }


	    /// <summary>
	    /// Marks every rank row as carrying a bonus through the inherited flag.
	    /// </summary>
	    public ZoneDestinyArenaRankConfig()
	    {
	        m_HasBonus = true;
	    }

	    #region Initialize

	    /// <summary>
	    /// Intializes all generated fields.
	    /// </summary>
	    public override bool Initialize()
	    {
	        // Once m_Initialized is set, calls return false without reading columns. Ten getter
	        // reads on one row therefore trigger one parse.
	        if (m_Initialized)
	        {
	            return false;
	        }

	        // The columns must be filled before base.Initialize, so base logic reading Max or Min
	        // gets the loaded values.
	        InitializeGeneratedFields();
	        return base.Initialize();
	    }
	    /// <summary>
	    /// The JIT neither inlines nor optimizes this method.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        // Only setters and fields are written here. A getter would call Initialize again
	        // before the pass finishes.
	        Max = QueryInt("Max");
	        Min = QueryInt("Min");
	        m_BonusId1 = QueryInt("BonusId1");
	        m_BonusNum1 = QueryInt("BonusNum1");
	        m_BonusId2 = QueryInt("BonusId2");
	        m_BonusNum2 = QueryInt("BonusNum2");
	        m_BonusId3 = QueryInt("BonusId3");
	        m_BonusNum3 = QueryInt("BonusNum3");
	        // Read last, after the three pairs, with the same id then count order.
	        m_BonusId4 = QueryInt("BonusId4");
	        m_BonusNum4 = QueryInt("BonusNum4");
	    }
	    #endregion
	}
}
