/*
 * Defines the category for "Shop/MazeShopConfig", built on PlayShopConfigCategory, and the row
 * type built on PlayShopConfig. Rows override five integer members of the base and add a single
 * reward described by an ETModel.ItemType, a count, an id and an IsRandom flag. As in the other
 * configs, every getter calls Initialize, which reads all nine columns on first use.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class MazeShopConfigCategory : PlayShopConfigCategory
	{
		public static MazeShopConfigCategory Instance;
		public override System.Type ConfigType => typeof(MazeShopConfig);
		public override string ConfigFile => "Shop/MazeShopConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Set after base.EndInit returns; a later EndInit replaces it.
			Instance = this;
		}
	}

	public class MazeShopConfig : PlayShopConfig
	{
		protected int m_Limit;
		public override int Limit
		{
			get
			{
				// The first getter touched on a fresh row loads all nine fields at once.
				Initialize();
				return m_Limit;
			}
			protected set
			{
				m_Limit = value;
			}
		}
		
		protected int m_SaleCount;
		public override int SaleCount
		{
			get
			{
				Initialize();
				return m_SaleCount;
			}
			protected set
			{
				m_SaleCount = value;
			}
		}
		
		protected int m_Quality;
		public override int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set
			{
				m_Quality = value;
			}
		}
		
		protected int m_CostItem;
		public override int CostItem
		{
			get
			{
				Initialize();
				return m_CostItem;
			}
			protected set
			{
				m_CostItem = value;
			}
		}
		
		protected int m_CostCount;
		public override int CostCount
		{
			get
			{
				Initialize();
				return m_CostCount;
			}
			protected set
			{
				m_CostCount = value;
			}
		}
		
		protected ETModel.ItemType m_BonusType1;
		/// <summary>
		/// Holds an ETModel.ItemType value parsed through QueryEnum rather than a plain integer.
		/// </summary>
		public ETModel.ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}
		
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		
		protected bool m_IsRandom;
		/// <summary>
		/// Read with QueryBoolean; until the row loads, the field holds false.
		/// </summary>
		public bool IsRandom
		{
			get
			{
				Initialize();
				return m_IsRandom;
			}
			protected set
			{
				m_IsRandom = value;
			}
		}
		
		public MazeShopConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Same guard as the other configs: once m_Initialized is true the call returns false and
		/// reads nothing.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			
			BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			BonusNum1 = QueryInt("BonusNum1");
			BonusId1 = QueryInt("BonusId1");
			IsRandom = QueryBoolean("IsRandom");
		}
	}
}
