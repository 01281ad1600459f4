/*
 * Defines the dismiss shop table on top of the play-shop config, with the same shape as the dice
 * shop minus the MLock columns. DismissShopConfigCategory loads Shop/DismissShopConfig and
 * publishes itself as Instance once base.EndInit completes. Each DismissShopConfig row overrides
 * Limit, SaleCount, Quality, CostItem and CostCount, so base-typed readers get this row's values.
 * Any first getter call loads all ten columns in one pass.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// The category carries the NoBonus tag, while each row's constructor sets m_HasBonus to true
	/// on its own.
	/// </summary>
	[ConfigAttribute((int)ConfigAttributeEnum.NoBonus)]
	public class DismissShopConfigCategory : PlayShopConfigCategory
	{
		/// <inheritdoc cref="Instance"/>
		public static DismissShopConfigCategory Instance;
		/// <inheritdoc cref="ETModel.ACategory.ConfigType"/>
		public override Type ConfigType => typeof(DismissShopConfig);
		/// <inheritdoc cref="ETModel.ACategory.ConfigFile"/>
		public override string ConfigFile => "Shop/DismissShopConfig";
		/// <inheritdoc cref="ETModel.ACategory.EndInit"/>
		public override void EndInit()
		{
			base.EndInit();
			// Assigned after the base setup, so a non-null Instance means base.EndInit has
			// finished.
			Instance = this;
		}
	}
    public  class DismissShopConfig: PlayShopConfig
	{
		protected int m_Limit;
		protected int m_SaleCount;
		protected int m_Quality;
		protected int m_CostItem;
		protected int m_CostCount;
		protected ItemType m_BonusType1;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_LayoutWeight;
		protected bool m_IsSelfPurchase;
		public override  int Limit
		{
			// A read through a PlayShopConfig reference reaches this override too and triggers the
			// lazy load.
			get{Initialize();return m_Limit;}
			protected set{m_Limit = value;}
		}
		public override  int SaleCount
		{
			get{Initialize();return m_SaleCount;}
			protected set{m_SaleCount = value;}
		}
		public override  int Quality
		{
			get{Initialize();return m_Quality;}
			protected set{m_Quality = value;}
		}
		public override  int CostItem
		{
			get{Initialize();return m_CostItem;}
			protected set{m_CostItem = value;}
		}
		public override  int CostCount
		{
			get{Initialize();return m_CostCount;}
			protected set{m_CostCount = value;}
		}
		public  ItemType BonusType1
		{
			get{Initialize();return m_BonusType1;}
			protected set{m_BonusType1 = value;}
		}
		public  int BonusId1
		{
			get{Initialize();return m_BonusId1;}
			protected set{m_BonusId1 = value;}
		}
		public  int BonusNum1
		{
			get{Initialize();return m_BonusNum1;}
			protected set{m_BonusNum1 = value;}
		}
		public  int LayoutWeight
		{
			get{Initialize();return m_LayoutWeight;}
			protected set{m_LayoutWeight = value;}
		}
		public  bool IsSelfPurchase
		{
			get{Initialize();return m_IsSelfPurchase;}
			protected set{m_IsSelfPurchase = value;}
		}
		public DismissShopConfig() : base()
		{
            // Marks every row of this table as carrying bonus data.
            m_HasBonus = true;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			// Guard for repeat calls: returns false and keeps the fields already read.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
            return base.Initialize();
		}
		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// These assignments go through protected setters, which write the fields without
			// calling Initialize, so the load does not re-enter itself.
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			// BonusType1 is parsed into the ItemType enum. The other bonus columns are read as
			// plain ints.
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_LayoutWeight = QueryInt("LayoutWeight");
			m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
		}
	}
}
