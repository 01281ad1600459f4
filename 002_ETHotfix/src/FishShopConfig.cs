/*
 * Defines the fish shop table as a special case of the play-shop types. FishShopConfigCategory
 * extends PlayShopConfigCategory, points at "Shop/FishShopConfig" and sets the static Instance
 * after base.EndInit. FishShopConfig overrides the shop's Limit, SaleCount, Quality, CostItem and
 * CostCount with row-backed values. It also adds one bonus slot, a layout weight and a
 * self-purchase flag. Every getter calls Initialize, which reads all ten columns together on first
 * use.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(ETModel.ConfigType.AppendAll)]
    public class FishShopConfigCategory : PlayShopConfigCategory
    {
		public static FishShopConfigCategory Instance;
		public override System.Type ConfigType
		{
			get { return typeof(FishShopConfig); }
		}
		public override string ConfigFile
		{
			get { return "Shop/FishShopConfig"; }
		}

        public override void EndInit() 
        {
			base.EndInit();
			Instance = this;
		}			
	}

    public class FishShopConfig : PlayShopConfig
    {	
        protected int m_Limit;
		public override int Limit
		{
			get{ Initialize(); return m_Limit; }
            protected set{ m_Limit = value;}
		}
        protected int m_SaleCount;
		public override int SaleCount
		{
			get{ Initialize(); return m_SaleCount; }
            protected set{ m_SaleCount = value;}
		}
        protected int m_Quality;
		public override int Quality
		{
			get{ Initialize(); return m_Quality; }
            protected set{ m_Quality = value;}
		}
        protected int m_CostItem;
		public override int CostItem
		{
			get{ Initialize(); return m_CostItem; }
            protected set{ m_CostItem = value;}
		}
        protected int m_CostCount;
		public override int CostCount
		{
			get{ Initialize(); return m_CostCount; }
            protected set{ m_CostCount = value;}
		}
        protected ItemType m_BonusType1;
		public ItemType BonusType1
		{
			get{ Initialize(); return m_BonusType1; }
            protected set{ m_BonusType1 = value;}
		}
        protected int m_BonusNum1;
		public int BonusNum1
		{
			get{ Initialize(); return m_BonusNum1; }
            protected set{ m_BonusNum1 = value;}
		}
        protected int m_BonusId1;
		public int BonusId1
		{
			get{ Initialize(); return m_BonusId1; }
            protected set{ m_BonusId1 = value;}
		}
        protected int m_LayoutWeight;
		public int LayoutWeight
		{
			get{ Initialize(); return m_LayoutWeight; }
            protected set{ m_LayoutWeight = value;}
		}
        protected bool m_IsSelfPurchase;
		public bool IsSelfPurchase
		{
			get{ Initialize(); return m_IsSelfPurchase; }
            protected set{ m_IsSelfPurchase = value;}
		}

        /// <summary>
        /// Unlike the other configs in this document, this one sets the inherited m_HasBonus to
        /// true, matching the BonusType1, BonusNum1 and BonusId1 columns it reads.
        /// </summary>
        public FishShopConfig()
        {
            m_HasBonus = true;
        }
        
		public override bool Initialize() 
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() 
		{
			// The five overridden members are assigned through their setters, which write the
			// backing fields directly and do not call Initialize. The remaining columns are
			// written straight to their fields.
			Limit = base.QueryInt("Limit");	
			SaleCount = base.QueryInt("SaleCount");	
			Quality = base.QueryInt("Quality");	
			CostItem = base.QueryInt("CostItem");	
			CostCount = base.QueryInt("CostCount");	
			// QueryEnum parses this column into the ItemType enum, so callers receive an ItemType
			// rather than a raw integer.
			m_BonusType1 = base.QueryEnum<ItemType>("BonusType1");  	
			m_BonusNum1 = base.QueryInt("BonusNum1");	
			m_BonusId1 = base.QueryInt("BonusId1");	
			m_LayoutWeight = base.QueryInt("LayoutWeight");	
			m_IsSelfPurchase = base.QueryBoolean("IsSelfPurchase");	
		}
	}
}
