/*
 * Defines the dice shop table as a specialization of the play-shop config. The category points at
 * Shop/DiceShopConfig and publishes itself as Instance after its base setup. Each DiceShopConfig
 * row overrides Limit, SaleCount, Quality, CostItem and CostCount with values read from its own
 * columns, so code that works through a PlayShopConfig reference gets these lazily loaded values.
 * All twelve columns load together on the first getter call.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Tagged NoBonus at category level. Separately, the row constructor below sets m_HasBonus to
	/// true.
	/// </summary>
	[ConfigAttribute((int)ConfigAttributeEnum.NoBonus)]
	public class DiceShopConfigCategory : PlayShopConfigCategory
	{
		/// <inheritdoc cref="Instance"/>
		public static DiceShopConfigCategory Instance;
		/// <inheritdoc cref="ETModel.ACategory.ConfigType"/>
		public override Type ConfigType => typeof(DiceShopConfig);
		/// <inheritdoc cref="ETModel.ACategory.ConfigFile"/>
		public override string ConfigFile => "Shop/DiceShopConfig";
		/// <inheritdoc cref="ETModel.ACategory.EndInit"/>
		public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit returns, so Instance is null until then.
			Instance = this;
		}
	}
    public  class DiceShopConfig: PlayShopConfig
	{
		protected int m_Limit;
		protected int m_SaleCount;
		protected int m_MLockType;
		protected int m_MLockValue;
		protected int m_Quality;
		protected int m_CostItem;
		protected int m_CostCount;
		protected ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;
		protected int m_LayoutWeight;
		protected bool m_IsSelfPurchase;
		public override  int Limit
		{
			// Because this property is an override, a read through a base reference also lands
			// here and triggers the lazy load.
			get{Initialize();return m_Limit;}
			protected set{m_Limit = value;}
		}
		public override  int SaleCount
		{
			get{Initialize();return m_SaleCount;}
			protected set{m_SaleCount = value;}
		}
		public  int MLockType
		{
			get{Initialize();return m_MLockType;}
			protected set{m_MLockType = value;}
		}
		public  int MLockValue
		{
			get{Initialize();return m_MLockValue;}
			protected set{m_MLockValue = value;}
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
		public  int BonusNum1
		{
			get{Initialize();return m_BonusNum1;}
			protected set{m_BonusNum1 = value;}
		}
		public  int BonusId1
		{
			get{Initialize();return m_BonusId1;}
			protected set{m_BonusId1 = value;}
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
		public DiceShopConfig() : base()
		{
            // Rows of this shop carry a bonus item, so the inherited flag is set.
            m_HasBonus = true;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			// Returns false on a repeat call and leaves the loaded values in place.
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
			// The overridden properties are assigned through their protected setters, which write
			// the field without calling Initialize. Reading a getter here would instead call
			// Initialize before m_Initialized is set, re-entering this method without end.
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			m_MLockType = QueryInt("MLockType");
			m_MLockValue = QueryInt("MLockValue");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			// QueryEnum<ItemType> converts the BonusType1 column into an ItemType value.
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_LayoutWeight = QueryInt("LayoutWeight");
			m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
		}
	}
}
