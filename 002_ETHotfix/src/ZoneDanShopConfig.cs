/*
 * Defines the zone dan shop table. A category loads rows from Shop/ZoneDanShopConfig and publishes
 * itself through a static Instance once EndInit runs. Each row holds nine columns, and every
 * getter calls Initialize before returning its field. The first call reads all columns by name in
 * one pass and then defers to the base Initialize. Once m_Initialized is set, later calls return
 * false without reading again.
 */
using System;


using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ZoneDanShopConfigCategory directory.
	/// </summary>
	[Config(AppType.ExcelExporter | AppType.Server)]
	public class ZoneDanShopConfigCategory : PlayShopConfigCategory
	{
		/// <summary>
		/// Set only in EndInit, so it stays null until a load finishes, and each later load
		/// replaces it with the newest category.
		/// </summary>
		public static ZoneDanShopConfigCategory Instance;

		/// <summary>
		/// Tells the base category which row type this table is made of.
		/// </summary>
		public override Type ConfigType
	    {
	        get 
	        {
	            return typeof(ZoneDanShopConfig);
	        }
	    }

        public override string ConfigFile
	    {
	        get 
	        {
	            return "Shop/ZoneDanShopConfig";
	        }
	    }

	    /// <summary>
	    /// base.EndInit runs first, so the category becomes reachable through Instance only after
	    /// the base finishing step is done.
	    /// </summary>
	    public override void EndInit()
	    {
		    base.EndInit();
		    Instance = this;
	    }
	}

	/// <summary>
	/// ZoneDanShopConfig directory.
	/// </summary>
	public class ZoneDanShopConfig : PlayShopConfig
	{
	    /// <summary>
	    /// These backing fields stay at their defaults until Initialize reads the row. Each getter
	    /// first tries that read before it returns a value.
	    /// </summary>
	    protected int m_Limit;
	    protected int m_SaleCount;
	    protected int m_Quality;
	    protected int m_CostItem;
	    protected int m_CostCount;
	    /// <summary>
	    /// Read through QueryEnum as an ItemType, unlike the int columns around it.
	    /// </summary>
	    protected ItemType m_BonusType1;
	    protected int m_BonusNum1;
	    protected int m_BonusId1;
	    protected bool m_IsSelfPurchase;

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
	    /// Get the value of BonusType1.
	    /// </summary>
	    public ItemType BonusType1
	    {
	        get
	        {
	            Initialize();
	            return m_BonusType1;
	        }
	        protected set {m_BonusType1 = value;}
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
	    /// Get the value of IsSelfPurchase.
	    /// </summary>
	    public bool IsSelfPurchase
	    {
	        get
	        {
	            Initialize();
	            return m_IsSelfPurchase;
	        }
	        protected set {m_IsSelfPurchase = value;}
	    }


	    /// <summary>
	    /// Sets the inherited m_HasBonus flag, so every row of this table is marked as carrying a
	    /// bonus.
	    /// </summary>
	    public ZoneDanShopConfig()
	    {
	        m_HasBonus = true;
	    }

	    #region Initialize

	    /// <summary>
	    /// Intializes all generated fields.
	    /// </summary>
	    public override bool Initialize()
	    {
	        // Keeps the columns from being read twice. For example, if Limit is read and then
	        // SaleCount, the second getter's call returns false here.
	        if (m_Initialized)
	        {
	            return false;
	        }

	        // Columns are filled before base.Initialize runs, so anything the base step reads from
	        // this row is already loaded.
	        InitializeGeneratedFields();
	        return base.Initialize();
	    }
	    /// <summary>
	    /// The JIT neither inlines nor optimizes this method.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        // Only setters and fields are written here. Reading a property would call Initialize
	        // again before this pass finishes.
	        Limit = QueryInt("Limit");
	        SaleCount = QueryInt("SaleCount");
	        Quality = QueryInt("Quality");
	        CostItem = QueryInt("CostItem");
	        CostCount = QueryInt("CostCount");
	        m_BonusType1 = QueryEnum<ItemType>("BonusType1");
	        m_BonusNum1 = QueryInt("BonusNum1");
	        m_BonusId1 = QueryInt("BonusId1");
	        // QueryBoolean turns the IsSelfPurchase column into a bool.
	        m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
	    }
	    #endregion
	}
}
