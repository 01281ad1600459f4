/*
 * Defines the destiny arena weekly shop table. A PlayShopConfigCategory loads
 * ZoneDestinyArenaWeekShopConfig rows from Shop/ZoneDestinyArenaWeekShopConfig and publishes
 * itself through Instance in EndInit. Rows have the same eight int columns as the monthly shop,
 * with Sort overriding a base member. The first getter call runs Initialize, which reads every
 * column and then defers to the base Initialize.
 */
using System;


using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ZoneDestinyArenaWeekShopConfigCategory directory.
	/// </summary>
	[Config(AppType.ExcelExporter | AppType.Server)]
	public class ZoneDestinyArenaWeekShopConfigCategory : PlayShopConfigCategory
	{
		/// <summary>
		/// Null before EndInit, and replaced whenever the table is loaded again.
		/// </summary>
		public static ZoneDestinyArenaWeekShopConfigCategory Instance;

		/// <summary>
		/// Names ZoneDestinyArenaWeekShopConfig as the row type for this category.
		/// </summary>
		public override Type ConfigType
	    {
	        get 
	        {
	            return typeof(ZoneDestinyArenaWeekShopConfig);
	        }
	    }

        public override string ConfigFile
	    {
	        get 
	        {
	            return "Shop/ZoneDestinyArenaWeekShopConfig";
	        }
	    }

	    /// <summary>
	    /// The base finishing step runs before the category is exposed through Instance.
	    /// </summary>
	    public override void EndInit()
	    {
		    base.EndInit();
		    Instance = this;
	    }
	}

	/// <summary>
	/// ZoneDestinyArenaWeekShopConfig directory.
	/// </summary>
	public class ZoneDestinyArenaWeekShopConfig : PlayShopConfig
	{
	    /// <summary>
	    /// The six members that override PlayShopConfig are read through their base type by shared
	    /// shop code.
	    /// </summary>
	    protected int m_Limit;
	    protected int m_SaleCount;
	    protected int m_Quality;
	    protected int m_CostItem;
	    protected int m_CostCount;
	    /// <summary>
	    /// A single bonus id and count pair. This table has no bonus type column, so the id is read
	    /// as a plain int.
	    /// </summary>
	    protected int m_BonusId1;
	    protected int m_BonusNum1;
	    protected int m_Sort;

	    /// <summary>
	    /// Get the value of Limit.
	    /// </summary>
	    public override int Limit
	    {
	        get
	        {
	            Initialize();
	            return m_Limit;
	        }
	        protected set {m_Limit = value;}
	    }

	    /// <summary>
	    /// Get the value of SaleCount.
	    /// </summary>
	    public override int SaleCount
	    {
	        get
	        {
	            Initialize();
	            return m_SaleCount;
	        }
	        protected set {m_SaleCount = value;}
	    }

	    /// <summary>
	    /// Get the value of Quality.
	    /// </summary>
	    public override int Quality
	    {
	        get
	        {
	            Initialize();
	            return m_Quality;
	        }
	        protected set {m_Quality = value;}
	    }

	    /// <summary>
	    /// Get the value of CostItem.
	    /// </summary>
	    public override int CostItem
	    {
	        get
	        {
	            Initialize();
	            return m_CostItem;
	        }
	        protected set {m_CostItem = value;}
	    }

	    /// <summary>
	    /// Get the value of CostCount.
	    /// </summary>
	    public override int CostCount
	    {
	        get
	        {
	            Initialize();
	            return m_CostCount;
	        }
	        protected set {m_CostCount = value;}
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
	    /// Get the value of Sort.
	    /// </summary>
	    public override int Sort
	    {
	        get
	        {
	            Initialize();
	            return m_Sort;
	        }
	        protected set {m_Sort = value;}
	    }


	    /// <summary>
	    /// Marks every weekly shop row as carrying a bonus.
	    /// </summary>
	    public ZoneDestinyArenaWeekShopConfig()
	    {
	        m_HasBonus = true;
	    }

	    #region Initialize

	    /// <summary>
	    /// Intializes all generated fields.
	    /// </summary>
	    public override bool Initialize()
	    {
	        // Returns false once m_Initialized is set. Reading CostItem after Limit, for example,
	        // does not parse the row again.
	        if (m_Initialized)
	        {
	            return false;
	        }

	        // Columns load before base.Initialize, so the base step works with this row's values.
	        InitializeGeneratedFields();
	        return base.Initialize();
	    }
	    /// <summary>
	    /// The JIT neither inlines nor optimizes this method.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        // Overridden members are set through setters and the rest to fields. A getter would
	        // call Initialize again before this pass ends.
	        Limit = QueryInt("Limit");
	        SaleCount = QueryInt("SaleCount");
	        Quality = QueryInt("Quality");
	        CostItem = QueryInt("CostItem");
	        CostCount = QueryInt("CostCount");
	        m_BonusId1 = QueryInt("BonusId1");
	        m_BonusNum1 = QueryInt("BonusNum1");
	        Sort = QueryInt("Sort");
	    }
	    #endregion
	}
}
