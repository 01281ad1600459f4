/*
 * Loads the arena shop table from Shop/ArenaShopConfig as PlayShopConfig rows. The category names
 * the row type and file and, after the base EndInit, publishes itself in the static Instance. Rows
 * fill themselves on first use: every getter calls Initialize, which, while m_Initialized is
 * false, reads all fifteen columns into backing fields and then calls the base Initialize. Seven
 * of the properties override base-class members, so code that holds rows as PlayShopConfig reads
 * the same lazily loaded values.
 */
using ETModel;

namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class ArenaShopConfigCategory : PlayShopConfigCategory
    {
        /// <summary>
        /// Null until EndInit completes; replaced by whichever category object runs EndInit last.
        /// </summary>
        public static ArenaShopConfigCategory Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (ArenaShopConfig);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "Shop/ArenaShopConfig";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	public class ArenaShopConfig: PlayShopConfig
	{
		/// <summary>
		/// Must only assign: setters store without side effects, while any getter would call
		/// Initialize again before the flag is set and recurse.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overridden properties are assigned through their setters, the others straight to
			// fields; both only store the value.
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			// BonusType1 goes through QueryEnum<ItemType> and FlagValue through QueryFix64, so
			// those columns are parsed as an enum and a Fix64, not as ints.
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_Icon = QueryInt("Icon");
			Name = QueryString("Name");
			m_Chapter = QueryInt("Chapter");
			m_Desc = QueryString("Desc");
			m_FlagType = QueryInt("FlagType");
			m_FlagValue = QueryFix64("FlagValue");
			Sort = QueryInt("Sort");
		}
		
		protected int m_Limit;
		public override int Limit
		{
			get
			{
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
		
		protected ItemType m_BonusType1;
		public ItemType BonusType1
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
		
		protected int m_Icon;
		public int Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		
		protected string m_Name;
		public override string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		
		protected int m_Chapter;
		public int Chapter
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				m_Chapter = value;
			}
		}
		
		protected string m_Desc;
		public string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}
		
		protected int m_FlagType;
		public int FlagType
		{
			get
			{
				Initialize();
				return m_FlagType;
			}
			protected set
			{
				m_FlagType = value;
			}
		}
		
		protected Fix64 m_FlagValue;
		public Fix64 FlagValue
		{
			get
			{
				Initialize();
				return m_FlagValue;
			}
			protected set
			{
				m_FlagValue = value;
			}
		}
		
		protected int m_Sort;
		public override int Sort
		{
			get
			{
				Initialize();
				return m_Sort;
			}
			protected set
			{
				m_Sort = value;
			}
		}
		
		public ArenaShopConfig()
		{
			// Flags rows of this table as carrying bonus data.
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// After the first call this returns false and skips the reads; the first returns
			// base.Initialize's result, and nothing here sets the flag.
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();

			return base.Initialize();
		}
	};
}
