/*
 * Loads the legion shop table from "Shop/LegionShopConfig" by extending the shared play-shop
 * category and row types. The row overrides the base Limit, SaleCount, Quality, CostItem and
 * CostCount properties with its own backing fields. It adds a bonus type, count and id, a
 * LayoutWeight and an IsSelfPurchase flag. Every getter, including the overrides, calls
 * Initialize, so a caller holding only a PlayShopConfig reference still triggers the lazy load.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionShopConfigCategory : PlayShopConfigCategory
	{
		public static LegionShopConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionShopConfig); }
		}
		public override string ConfigFile
        {
			// Unlike the other legion tables, this path lies under "Shop/" rather than "Legion/".
			get { return "Shop/LegionShopConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	public class LegionShopConfig: PlayShopConfig
	{
		protected int m_Limit;
		public override int Limit
		{
			get  { Initialize(); return m_Limit; }
			protected set { m_Limit = value; }
		}
		protected int m_SaleCount;
		public override int SaleCount
		{
			get  { Initialize(); return m_SaleCount; }
			protected set { m_SaleCount = value; }
		}
		protected int m_Quality;
		public override int Quality
		{
			get  { Initialize(); return m_Quality; }
			protected set { m_Quality = value; }
		}
		protected int m_CostItem;
		public override int CostItem
		{
			get  { Initialize(); return m_CostItem; }
			protected set { m_CostItem = value; }
		}
		protected int m_CostCount;
		public override int CostCount
		{
			get  { Initialize(); return m_CostCount; }
			protected set { m_CostCount = value; }
		}
		protected ETModel.ItemType m_BonusType1;
		public ETModel.ItemType BonusType1
		{
			get  { Initialize(); return m_BonusType1; }
			protected set { m_BonusType1 = value; }
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get  { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}
		protected int m_BonusId1;
		public int BonusId1
		{
			get  { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}
		protected int m_LayoutWeight;
		public int LayoutWeight
		{
			get  { Initialize(); return m_LayoutWeight; }
			protected set { m_LayoutWeight = value; }
		}
		protected bool m_IsSelfPurchase;
		public bool IsSelfPurchase
		{
			get  { Initialize(); return m_IsSelfPurchase; }
			protected set { m_IsSelfPurchase = value; }
		}
		/// <summary>
		/// m_HasBonus is true for shop rows.
		/// </summary>
		public LegionShopConfig() { m_HasBonus = true; }
		public override bool Initialize()
        {
            if (m_Initialized)
                return false;
            
			InitializeGeneratedFields();
			
			return base.Initialize();
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The five overridden values go through their property setters, which write the m_
			// fields without calling Initialize, so the load does not recurse.
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			// BonusType1 is parsed with QueryEnum into ETModel.ItemType; the other columns use
			// QueryInt or QueryBoolean.
			m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_LayoutWeight = QueryInt("LayoutWeight");
			m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
		}
	}
}
