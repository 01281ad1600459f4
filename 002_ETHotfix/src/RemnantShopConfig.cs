/*
 * Loads the shop table at Shop/RemnantShopConfig as a PlayShopConfigCategory of RemnantShopConfig
 * rows. Each row overrides the PlayShopConfig members Limit, SaleCount, Quality, CostItem,
 * CostCount and Sort, and adds one reward slot of ItemType, number and id. Code holding a
 * PlayShopConfig reference reaches these values through the overridden getters, which load the row
 * on first use. The category assigns the static Instance after its base EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class RemnantShopConfigCategory: PlayShopConfigCategory
	{
		public static RemnantShopConfigCategory Instance;
		
		public override Type ConfigType
		{
			get { return typeof (RemnantShopConfig); }
		}

		public override string ConfigFile
		{
			// The file name carries a Shop/ prefix, unlike unprefixed names such as
			// RelicHammerConfig.
			get { return "Shop/RemnantShopConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RemnantShopConfig: PlayShopConfig
	{
		protected int m_Limit;
		protected int m_SaleCount;
		protected int m_Quality;
		protected int m_CostItem;
		protected int m_CostCount;
		protected ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;
		protected int m_Sort;

		public override int Limit
		{
			get
			{
				Initialize();
				return m_Limit;
			}

			protected set { m_Limit = value; }
		}

		public override int SaleCount
		{
			get
			{
				Initialize();
				return m_SaleCount;
			}

			protected set { m_SaleCount = value; }
		}

		public override int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}

			protected set { m_Quality = value; }
		}

		public override int CostItem
		{
			get
			{
				Initialize();
				return m_CostItem;
			}

			protected set { m_CostItem = value; }
		}

		public override int CostCount
		{
			get
			{
				Initialize();
				return m_CostCount;
			}

			protected set { m_CostCount = value; }
		}

		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}

			protected set { m_BonusType1 = value; }
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}

			protected set { m_BonusNum1 = value; }
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}

			protected set { m_BonusId1 = value; }
		}

		/// <summary>
		/// Sort is read last in InitializeGeneratedFields. Like every other value it is available
		/// only after the whole row has loaded, because each getter calls Initialize first.
		/// </summary>
		public override int Sort
		{
			get
			{
				Initialize();
				return m_Sort;
			}

			protected set { m_Sort = value; }
		}

		public RemnantShopConfig()
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}

		/// <summary>
		/// Overridden members are set through their protected setters and the reward fields
		/// directly. Both write the same backing fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			Sort = QueryInt("Sort");
		}
	}
}
