/*
 * Indexes secret shop rows by chapter, and by chapter and slot, and answers lookups with fallback.
 * `OnInitialized` puts each row's `Id` in the chapter's id list and the row itself in its
 * chapter-and-slot list. Both lookups walk downward from the requested chapter to the nearest
 * chapter that has rows, and end with a fixed fallback to chapter 1. `EndInit` publishes the
 * category through `Instance`.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class MazeSecretShopConfigCategory: ACategory<MazeSecretShopConfig>
	{
		/// <summary>
		/// Chapter mapped to the ids of its rows, in load iteration order.
		/// </summary>
		private Dictionary<int, List<int>> m_DicIds;
		/// <summary>
		/// Chapter mapped to slot, then to that slot's rows. Slots with no rows have no entry.
		/// </summary>
		private Dictionary<int, Dictionary<int, List<MazeSecretShopConfig>>> m_SlotDic;
		public static MazeSecretShopConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_DicIds = new Dictionary<int, List<int>>();
			m_SlotDic = new Dictionary<int, Dictionary<int, List<MazeSecretShopConfig>>>();

			dict.Foreach((key, c) =>
			{
				if (!m_DicIds.ContainsKey(c.Chapter))
				{
					m_DicIds.Add(c.Chapter,new List<int>());
				}
				m_DicIds[c.Chapter].Add(c.Id);
				if (!m_SlotDic.ContainsKey(c.Chapter))
				{
					m_SlotDic.Add(c.Chapter, new Dictionary<int, List<MazeSecretShopConfig>>());
				}
				if (!m_SlotDic[c.Chapter].ContainsKey(c.Slot))
				{
					m_SlotDic[c.Chapter].Add(c.Slot, new List<MazeSecretShopConfig>());
				}
				m_SlotDic[c.Chapter][c.Slot].Add(c);
			});
		}

		/// <summary>
		/// 获取当前章节的所有配置
		/// </summary>
		/// <param name="chapter"></param>
		/// <returns></returns>
		public List<int> GetAllShop(int chapter)
		{
			// Walks chapters downward, so a chapter with no rows borrows from the nearest lower
			// one. For example, chapter 5 with rows only in chapters 1 and 3 returns chapter 3's
			// list. The cached list itself is returned.
			for (int i = chapter; i > 0; i--)
			{
				if (m_DicIds.ContainsKey(i))
				{
					return m_DicIds[i];
				}
			}
			// Reached when the chapter is 0 or less, or when no chapter from the given one down to
			// 1 has rows. This needs chapter 1 to exist; otherwise the dictionary indexer throws.
			return m_DicIds[1];
		}

		/// <summary>
		/// 获取对应格子上的物品
		/// </summary>
		/// <param name="chapter"></param>
		/// <param name="slot"></param>
		public List<MazeSecretShopConfig> GetConfigBySlot(int chapter, int slot)
		{
			// Checks chapters from the given one downward and stops at the first that has rows.
			for (int i = chapter; i > 0; i--)
			{
				if (m_SlotDic.ContainsKey(i))
				{
					var infos = m_SlotDic[i];
					// The requested slot wins when it has at least one row.
					if (infos.ContainsKey(slot) && infos[slot] != null && infos[slot].Count > 0)
					{
						return infos[slot];
					}
				
					// Otherwise the first non-empty slot from 0 to 3 is used. For example, slot 6
					// in a chapter with slots 0–3 returns slot 0. If all of them are empty, the
					// loop moves on to the next lower chapter.
					for (int iter = 0; iter < 4; iter++)
					{
						if (infos.ContainsKey(iter) && infos[iter] != null && infos[iter].Count > 0)
						{
							return infos[iter];
						}
					}
				}
			}

			// Final fallback: chapter 1, slot 0. The indexer throws if either key is missing.
			return m_SlotDic[1][0];
		}
		
		public override Type ConfigType => typeof(MazeSecretShopConfig);

		public override string ConfigFile => "MazeSecretShopConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MazeSecretShopConfig : IConfig
	{
		protected int m_Chapter;
		protected int m_CostItem;
		protected int m_CostCount;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_Discount;
		protected int m_Slot;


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

		public int CostItem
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

		public int CostCount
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

		public int Discount
		{
			get
			{
				Initialize();
				return m_Discount;
			}
			protected set
			{
				m_Discount = value;
			}
		}

		public int Slot
		{
			get
			{
				Initialize();
				return m_Slot;
			}
			protected set
			{
				m_Slot = value;
			}
		}

		public MazeSecretShopConfig()
		{ 
			 // These rows set the base `m_HasBonus` flag to true.
			 m_HasBonus = true;
		}
		
		public override bool Initialize()
        {
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			m_Chapter = QueryInt("Chapter");
			m_CostItem = QueryInt("CostItem");
			m_CostCount = QueryInt("CostCount");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_Discount = QueryInt("Discount");
			m_Slot = QueryInt("Slot");
        }
	}
}
