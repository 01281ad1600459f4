/*
 * Indexes secret-shop rows by chapter and slot, and resolves lookups for chapters that have no
 * rows of their own. OnInitialized walks the loaded dict once, building a chapter-to-Id list and a
 * chapter-to-slot-to-rows map. GetAllShop and GetConfigBySlot then search downward from the
 * requested chapter to the nearest chapter that has data, falling back to chapter 1. Rows read
 * their nine columns lazily through Initialize, and Instance is set in EndInit.
 */
namespace ETHotfix
{
	using System;
	using ETModel;
	using System.Collections.Generic;
	
	[ConfigAttribute(-1073741568)]
	public class TrialSecretShopConfigCategory: ACategory<TrialSecretShopConfig>
	{
		/// <summary>
		/// Flat list of every row, filled in OnInitialized in Foreach order.
		/// </summary>
		private List<TrialSecretShopConfig> m_Configs;

		private Dictionary<int, List<int>> m_DicIds;    // [chapter, ids]
		private Dictionary<int, Dictionary<int, List<TrialSecretShopConfig>>> m_SlotDic;  // [chapter, Dictionary[slot, configs]]

		public static TrialSecretShopConfigCategory Instance;

		protected override void OnInitialized() {
			base.OnInitialized();
			m_Configs = new List<TrialSecretShopConfig>();
			
			m_DicIds = new Dictionary<int, List<int>>();
			m_SlotDic = new Dictionary<int, Dictionary<int, List<TrialSecretShopConfig>>>();
			// Reading c.Chapter and c.Slot runs each row's Initialize, so every row is fully
			// loaded by the end of this pass.
			this.dict.Foreach((key, c) =>
			{
				m_Configs.Add(c);

				if (!m_DicIds.ContainsKey(c.Chapter))
                {
					m_DicIds.Add(c.Chapter, new List<int>());
                }
				m_DicIds[c.Chapter].Add(c.Id);

				if (!m_SlotDic.ContainsKey(c.Chapter))
                {
					m_SlotDic.Add(c.Chapter, new Dictionary<int, List<TrialSecretShopConfig>>());
                }
				if (!m_SlotDic[c.Chapter].ContainsKey(c.Slot))
                {
					m_SlotDic[c.Chapter].Add(c.Slot, new List<TrialSecretShopConfig>());
                }
				m_SlotDic[c.Chapter][c.Slot].Add(c);
			});
		}

		/// <summary>
		/// Returns the stored Id list of the nearest chapter at or below chapter, not a copy, so a
		/// caller that modifies it changes the index. Example: with chapters 1 and 3 present,
		/// chapter 5 checks 5 and 4, then returns chapter 3's list. A chapter of 0 or less skips
		/// the loop and goes straight to chapter 1. If chapter 1 is absent, the final indexer
		/// throws KeyNotFoundException.
		/// </summary>
		public List<int> GetAllShop(int chapter)
        {
			for (var i=chapter; i>0; i--)
            {
				if (m_DicIds.ContainsKey(i))
                {
					return m_DicIds[i];
                }
            }
			return m_DicIds[1];
		}

		/// <summary>
		/// Walks from chapter down to 1. For each chapter that has rows, it returns the requested
		/// slot's list if that list is non-empty; otherwise it returns the first non-empty list
		/// among slots 0 to 3 of that chapter. Only if none of those exist does it move to a lower
		/// chapter. Example: chapter 4 holds slots 0 and 1 and slot 2 is requested, so chapter 4's
		/// slot 0 list is returned. Slots above 3 are reached only by an exact match.
		/// </summary>
		public List<TrialSecretShopConfig> GetConfigBySlot(int chapter, int slot)
        {
			for (var i=chapter; i>0; i--)
            {
				if (m_SlotDic.ContainsKey(i))
                {
					var dic = m_SlotDic[i];
					if (dic.ContainsKey(slot) && dic[slot]!= null && dic[slot].Count > 0)
                    {
						return dic[slot];
                    }

                    for (int j = 0; j < 4; j++)
					{
						if (dic.ContainsKey(j) && dic[j] != null && dic[j].Count > 0)
						{
							return dic[j];
						}
					}
                }
            }
			// The final fallback is chapter 1, slot 0. If either key is missing, the indexer
			// throws.
			return m_SlotDic[1][0];
		}

		public override Type ConfigType
		{
			get
			{
				return typeof (TrialSecretShopConfig);
			}
		}
		
		public override string ConfigFile
		{
			get
			{
				return "TrialSecretShopConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	public class TrialSecretShopConfig: IConfig
	{
		protected int m_Chapter;
		public int Chapter
		{
			get
			{
				this.Initialize();
				return this.m_Chapter;
			}
			protected set
			{
				m_Chapter = value;
			}
		}
		protected int m_CostItem;
		public int CostItem
		{
			get
			{
				this.Initialize();
				return this.m_CostItem;
			}
			protected set
			{
				m_CostItem = value;
			}
		}
		protected int m_CostCount;
		public int CostCount
		{
			get
			{
				this.Initialize();
				return this.m_CostCount;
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
				this.Initialize();
				return this.m_BonusType1;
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
				this.Initialize();
				return this.m_BonusNum1;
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
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		protected int m_Seed1;
		public int Seed1
		{
			get
			{
				this.Initialize();
				return this.m_Seed1;
			}
			protected set
			{
				m_Seed1 = value;
			}
		}
		protected int m_Discount;
		public int Discount
		{
			get
			{
				this.Initialize();
				return this.m_Discount;
			}
			protected set
			{
				m_Discount = value;
			}
		}
		protected int m_Slot;
		public int Slot
		{
			get
			{
				this.Initialize();
				return this.m_Slot;
			}
			protected set
			{
				m_Slot = value;
			}
		}

		/// <summary>
		/// m_HasBonus is true here, unlike the remains and chapter reward rows.
		/// </summary>
		public TrialSecretShopConfig() {
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize ();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_Chapter = base.QueryInt("Chapter");
			this.m_CostItem = base.QueryInt("CostItem");
			this.m_CostCount = base.QueryInt("CostCount");
			this.m_BonusType1 = base.QueryEnum<ItemType>("BonusType1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_Seed1 = base.QueryInt("Seed1");
			this.m_Discount = base.QueryInt("Discount");
			this.m_Slot = base.QueryInt("Slot");
			// generated over
		}
	}
}
