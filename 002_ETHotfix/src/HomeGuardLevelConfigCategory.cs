/*
 * Groups stage rows by chapter. It keeps the list of chapter numbers and, for each chapter, three
 * reward slots that hold the Ids of the rows giving each reward. OnInitialized builds both from
 * the loaded dict in one pass, GetChapter and GetRewardRewardLevel read them, and EndInit
 * publishes the category through Instance. Each stage row parses its fifteen columns, including
 * three int arrays and two item type enums, on a property read while m_Initialized is not set.
 */
using System;
using System.Collections.Generic;
// 本代码由工具自动生成，请勿自行更改
namespace ETHotfix
{
	// 家园守卫-关卡信息
	[ETModel.ConfigAttribute(-1073741568)]
	public class HomeGuardLevelConfigCategory : ETModel.ACategory<HomeGuardLevelConfig>
	{

		/// <summary>
		/// Holds the distinct chapter numbers in the order their first row is visited; they are not
		/// sorted.
		/// </summary>
		List<int> m_Chapter = new List<int>();
		// 奖励节点关卡数据
		Dictionary<int, int[]> m_RewardNode = new Dictionary<int, int[]>();  
		public static HomeGuardLevelConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Chapter = new List<int>();
			m_RewardNode = new Dictionary<int, int[]>();
		
			dict.Foreach((k, v) =>
			{
				// List.Contains scans the whole list, so this keeps each chapter only once at a
				// cost that grows with the number of chapters for every row.
				if (!m_Chapter.Contains(v.Chapter))
				{
					m_Chapter.Add(v.Chapter);
				}
				if (!m_RewardNode.ContainsKey(v.Chapter))
				{
					// Each chapter gets exactly three slots, and all of them stay 0 until a row
					// fills one.
					m_RewardNode.Add(v.Chapter, new int[3]);
				}
				// Chapter 1 is a special case: each of its rows sets all three slots to 1,
				// whatever its RewardIndex, so chapter 1 never stores a row Id.
				if (v.Chapter == 1)
				{
					m_RewardNode[v.Chapter][0] = 1;
					m_RewardNode[v.Chapter][1] = 1;
					m_RewardNode[v.Chapter][2] = 1;
				}
				else if (v.RewardIndex > 0)
				{
					// RewardIndex is 1-based, so it must be 1 to 3, and a value above 3 throws
					// while the index is built. Example: in chapter 2, row 2005 with RewardIndex 1
					// and row 2010 with RewardIndex 3 give [2005, 0, 2010]. A later row with the
					// same RewardIndex overwrites the earlier one.
					m_RewardNode[v.Chapter][v.RewardIndex - 1] = v.Id;
				}
            });
		}

		public List<int> GetChapter()
		{
			// Returns the stored list itself, so changes made by a caller are seen by every later
			// caller.
			return m_Chapter;
		}

		/// <summary>
		/// Here index is 0-based, unlike RewardIndex. Using the chapter 2 example: (2, 0) gives
		/// (true, 2005); (2, 1) gives (true, 0) because that slot was never filled; (2, 3) gives
		/// (false, 0); and an unknown chapter gives (false, 0). So true only means the slot exists,
		/// not that a row Id was set in it.
		/// </summary>
		public (bool, int) GetRewardRewardLevel(int chapter, int index)
		{
			if (m_RewardNode.TryGetValue(chapter, out int[] ret) && index < ret.Length)
			{
				return (true, ret[index]);
			}
			return (false, 0);
		}


#region 获取成员
		public override Type ConfigType
		{
			get { return typeof( HomeGuardLevelConfig ); }
		}	
		
		public override string ConfigFile
		{
			get { return "HomeGuardLevelConfig"; }
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
#endregion
	}

	// 家园守卫-关卡信息
	public class HomeGuardLevelConfig : ETModel.IConfig
	{
		/// <summary>
		/// 章节
		/// </summary>
		protected int m_Chapter;
	
		/// <summary>
		/// 前置关卡必须有值的挑战才看得到此关卡
		/// </summary>
		protected int m_UnlockLevel;
	
		/// <summary>
		/// 子Id
		/// </summary>
		protected int m_SubId;
	
		/// <summary>
		/// 奖励节点
		/// </summary>
		protected int m_RewardIndex;
	
		/// <summary>
		/// 预设队形解锁的格子
		/// </summary>
		protected int[] m_LockSlot;
	
		/// <summary>
		/// 英雄等级 (默认等级1)
		/// </summary>
		protected int m_UnitLevel;
	
		/// <summary>
		/// 英雄品阶 (默认品阶0)
		/// </summary>
		protected int m_UnitQuality;
	
		/// <summary>
		/// 第一个奖励类型Item
		/// </summary>
		protected ETModel.ItemType m_BonusType1;
	
		/// <summary>
		/// 第一个奖励道具Id
		/// </summary>
		protected int m_BonusId1;
	
		/// <summary>
		/// 第一个奖励道具个数
		/// </summary>
		protected int m_BonusNum1;
	
		/// <summary>
		/// 第二个奖励类型Item
		/// </summary>
		protected ETModel.ItemType m_BonusType2;
	
		/// <summary>
		/// 第二个奖励道具Id
		/// </summary>
		protected int m_BonusId2;
	
		/// <summary>
		/// 第二个奖励道具个数
		/// </summary>
		protected int m_BonusNum2;
	
		/// <summary>
		/// 单位
		/// </summary>
		protected int[] m_AddUnit;
	
		/// <summary>
		/// 布阵信息
		/// </summary>
		protected int[] m_Slot;
	
		/// <summary>
		/// 章节
		/// </summary>
		public int Chapter
		{
			get
			{
				Initialize();
				return this.m_Chapter;
			}
			protected set { this.m_Chapter = value; }
		}
	
		/// <summary>
		/// 前置关卡必须有值的挑战才看得到此关卡
		/// </summary>
		public int UnlockLevel
		{
			get
			{
				Initialize();
				return this.m_UnlockLevel;
			}
			protected set { this.m_UnlockLevel = value; }
		}
	
		/// <summary>
		/// 子Id
		/// </summary>
		public int SubId
		{
			get
			{
				Initialize();
				return this.m_SubId;
			}
			protected set { this.m_SubId = value; }
		}
	
		/// <summary>
		/// 奖励节点
		/// </summary>
		public int RewardIndex
		{
			get
			{
				Initialize();
				return this.m_RewardIndex;
			}
			protected set { this.m_RewardIndex = value; }
		}
	
		/// <summary>
		/// 预设队形解锁的格子
		/// </summary>
		public int[] LockSlot
		{
			get
			{
				Initialize();
				return this.m_LockSlot;
			}
			protected set { this.m_LockSlot = value; }
		}
	
		/// <summary>
		/// 英雄等级 (默认等级1)
		/// </summary>
		public int UnitLevel
		{
			get
			{
				Initialize();
				return this.m_UnitLevel;
			}
			protected set { this.m_UnitLevel = value; }
		}
	
		/// <summary>
		/// 英雄品阶 (默认品阶0)
		/// </summary>
		public int UnitQuality
		{
			get
			{
				Initialize();
				return this.m_UnitQuality;
			}
			protected set { this.m_UnitQuality = value; }
		}
	
		/// <summary>
		/// 第一个奖励类型Item
		/// </summary>
		public ETModel.ItemType BonusType1
		{
			get
			{
				Initialize();
				return this.m_BonusType1;
			}
			protected set { this.m_BonusType1 = value; }
		}
	
		/// <summary>
		/// 第一个奖励道具Id
		/// </summary>
		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}
			protected set { this.m_BonusId1 = value; }
		}
	
		/// <summary>
		/// 第一个奖励道具个数
		/// </summary>
		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}
			protected set { this.m_BonusNum1 = value; }
		}
	
		/// <summary>
		/// 第二个奖励类型Item
		/// </summary>
		public ETModel.ItemType BonusType2
		{
			get
			{
				Initialize();
				return this.m_BonusType2;
			}
			protected set { this.m_BonusType2 = value; }
		}
	
		/// <summary>
		/// 第二个奖励道具Id
		/// </summary>
		public int BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2;
			}
			protected set { this.m_BonusId2 = value; }
		}
	
		/// <summary>
		/// 第二个奖励道具个数
		/// </summary>
		public int BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}
			protected set { this.m_BonusNum2 = value; }
		}
	
		/// <summary>
		/// 单位
		/// </summary>
		public int[] AddUnit
		{
			get
			{
				Initialize();
				return this.m_AddUnit;
			}
			protected set { this.m_AddUnit = value; }
		}
	
		/// <summary>
		/// 布阵信息
		/// </summary>
		public int[] Slot
		{
			get
			{
				Initialize();
				return this.m_Slot;
			}
			protected set { this.m_Slot = value; }
		}
	
		public HomeGuardLevelConfig()
		{
			// Sets m_HasBonus true, matching the BonusType, BonusId and BonusNum columns that this
			// row reads.
			m_HasBonus = true;
		}
	
		public override bool Initialize()
		{
			// 如果已经解析过了就不用解析了
			if (m_Initialized)
			{
				// After m_Initialized is set, getters return the stored fields without reading the
				// columns again.
				return false;
			}
		
			InitializeGeneratedFields();
		
			return base.Initialize();
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Chapter = QueryInt("Chapter");
			m_UnlockLevel = QueryInt("UnlockLevel");
			m_SubId = QueryInt("SubId");
			m_RewardIndex = QueryInt("RewardIndex");
			// LockSlot, AddUnit and Slot come back from QueryIntArrayS as int arrays. The getters
			// hand out those arrays themselves, so a write by a caller changes the row's data.
			m_LockSlot = QueryIntArrayS("LockSlot");
			m_UnitLevel = QueryInt("UnitLevel");
			m_UnitQuality = QueryInt("UnitQuality");
			// The two bonus type columns are parsed into ETModel.ItemType through QueryEnum.
			m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_AddUnit = QueryIntArrayS("AddUnit");
			m_Slot = QueryIntArrayS("Slot");
		}
	}
}
