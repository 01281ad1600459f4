/*
 * Indexes the exercise table by exercise type and level. OnInitialized walks every row once and
 * builds, for each Type and Level pair, the list of row Ids and the smallest and largest row key,
 * plus the smallest Id of Type 1 and of Type 2. Each row loads its columns lazily through
 * Initialize on first property access. A row's CheckUnlock joins the player's main-line progress
 * with the category's first-Id test, so it depends on Instance, which EndInit sets.
 */
namespace ETHotfix
{
	using ETModel;
	using MongoDB.Bson.Serialization;
	using System;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	
	
	[ConfigAttribute(-1073741568)]
	public class ExerciseDataConfigCategory : ACategory<ExerciseDataConfig>
	{
		/// <summary>
		/// Maps exercise Type to Level to the Ids of every row with that pair, in the order the
		/// rows are enumerated.
		/// </summary>
		private Dictionary<int, Dictionary<int, List<int>>> m_Dictionary;

		/// <summary>
		/// Holds the min and max row key for each Type and Level pair, keyed by Type shifted left 8
		/// bits OR Level. Type 1 Level 3 gives 256 | 3 = 259. Pairs stay distinct only while Level
		/// fits in 0..255.
		/// </summary>
		private Dictionary<int, int[]> m_Bonuds;

		/// <summary>
		/// Smallest row Id with Type 1, and below it the same for Type 2. A value of 0 means no row
		/// of that type has been seen.
		/// </summary>
		private int m_ExerciseTypeMinId_1;

		private int m_ExerciseTypeMinId_2;

		
		public static ExerciseDataConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Bonuds = new Dictionary<int, int[]>();
			m_Dictionary = new Dictionary<int, Dictionary<int, List<int>>>();
			this.dict.Foreach((key, value) =>
            {
				if (!m_Dictionary.ContainsKey(value.Type))
				{
					m_Dictionary.Add(value.Type, new Dictionary<int, List<int>>());
				}
				int k = value.Type << 8 | value.Level;
				if (!m_Dictionary[value.Type].ContainsKey(value.Level))
                {
					// The bounds array is created together with the level list, so every pair in
					// m_Dictionary has an entry in m_Bonuds.
					m_Bonuds[k] = new int[2];
					m_Dictionary[value.Type].Add(value.Level, new List<int>());
				}
				m_Dictionary[value.Type][value.Level].Add(value.Id);
				int[] bonds = m_Bonuds[k];
				// A 0 in the min slot counts as unset, so the first key seen for a pair becomes
				// its min. The max slot starts at 0 and takes any larger key. Keys 7, 4 and 9 give
				// bounds (4, 9).
				if (bonds[0] == 0 || bonds[0] > key)
				{
					bonds[0] = key;
				}
				if (bonds[1] < key)
				{
					bonds[1] = key;
				}
				// The 0 test lets the first Type 1 or Type 2 row seed its minimum. Rows of other
				// types never touch these fields.
				if (value.Type == 1 && (value.Id < m_ExerciseTypeMinId_1 || m_ExerciseTypeMinId_1 == 0))
				{
					m_ExerciseTypeMinId_1 = value.Id;
				}
				else if (value.Type == 2 && (value.Id < m_ExerciseTypeMinId_2 || m_ExerciseTypeMinId_2 == 0))
				{
					m_ExerciseTypeMinId_2 = value.Id;
				}
			});
		}

		public (int, int) GetBounds(int type, int level)
        {
			// Throws KeyNotFoundException when no row has this Type and Level, unlike GetConfigs,
			// which falls back to an empty list.
			int[] bounds = m_Bonuds[type << 8 | level];
			return (bounds[0], bounds[1]);
        }

		public List<int> GetConfigs(ExerciseType exerciseType, ExerciseLevelType levelType)
		{
			// Returns the cached list itself, so a caller that changes it changes the index. A
			// missing pair gets a fresh empty list.
			if (m_Dictionary.ContainsKey((int)exerciseType) && m_Dictionary[(int)exerciseType].ContainsKey((int)levelType))
			{
				return m_Dictionary[(int)exerciseType][(int)levelType];
			}
			return new List<int>();
		}

		public bool IsMinId(int configId, int type)
		{
			// Only types 1 and 2 track a minimum Id, and any other type answers false.
			switch (type)
			{
				case 1:
					return configId == m_ExerciseTypeMinId_1;
				case 2:
					return configId == m_ExerciseTypeMinId_2;
			}
			return false;
		}

		public override Type ConfigType => typeof(ExerciseDataConfig);
		
		public override string ConfigFile => "ExerciseDataConfig";
		
		public override void EndInit()
		{
			base.EndInit();
			
			// Instance is set only after base.EndInit, and the rows' CheckUnlock reads it.
			ExerciseDataConfigCategory.Instance = this;
		}
	}
	
	public class ExerciseDataConfig : IConfig
	{
		protected System.Int32 m_Type;
		
		protected System.Int32 m_Level;
		
		protected System.Int32 m_Theme;
		
		protected System.Int32 m_ChidlTheme;
		
		protected System.Int32 m_Castle;
		
		protected System.Int32[] m_Solt;
		
		protected System.Int32[] m_UnitUnlock;
		
		protected System.Int32[] m_AlternateUnit;
		
		protected System.Int32 m_MaxUnitNum;
		
		protected System.Int32 m_MinUnitNum;
		
		protected System.Int32 m_HeroLevel;
		
		protected System.Int32 m_HeroLQuality;
		
		protected System.Int32 m_UnlockValue;
		
		protected ItemType m_BonusType1;
		
		protected System.Int32 m_BonusId1;
		
		protected System.Int32 m_BonusNum1;
		
		protected ItemType m_BonusType2;
		
		protected System.Int32 m_BonusId2;
		
		protected System.Int32 m_BonusNum2;

		public bool CheckUnlock(Player player)
        {
			// Progress is the total count from LevelHelper for the player's current battle chapter
			// and level, and it must reach UnlockValue.
			int totalLevel = SingleComponent<LevelHelper>.Instance.GetTotalLevelCount(player.Profile.BattleChapter, player.Profile.BattleLevel, true);
			bool battleCheck = totalLevel >= UnlockValue;
			// A row is reachable when it is the lowest Id of its Type or the player has done the
			// row with the previous Id, so Id 1005 needs 1004. This relies on Ids of one Type
			// running consecutively.
			bool exerciseCheck = ExerciseDataConfigCategory.Instance.IsMinId(Id, Type) || player.IsExercise(Id - 1);
			return exerciseCheck && battleCheck;
		}

		public bool CheckHeroUnlock(int unitId)
        {
			// Scans UnitUnlock linearly. A null or empty array means no unit is unlocked.
			if (UnitUnlock != null && UnitUnlock.Length > 0)
            {
				foreach (int target in UnitUnlock)
                {
					if (unitId == target)
						return true;
                }
            }
			return false;
        }
		
		/// <summary>
		/// 类型(获取方式)枚举值
		/// </summary>
		public System.Int32 Type
		{
			get
			{
				Initialize();
				return this.m_Type;
			}

			protected set
			{
				this.m_Type = value;
			}
		}
		
		/// <summary>
		/// 类型为1时，选择界面中，具体的6个功能；类型为2时，选择界面中，具体的3个功能
		/// </summary>
		public System.Int32 Level
		{
			get
			{
				Initialize();
				return this.m_Level;
			}

			protected set
			{
				this.m_Level = value;
			}
		}
		
		/// <summary>
		/// 数值试炼中，对应场景中的主题ID-城堡
		/// </summary>
		public System.Int32 Theme
		{
			get
			{
				Initialize();
				return this.m_Theme;
			}

			protected set
			{
				this.m_Theme = value;
			}
		}
		
		/// <summary>
		/// 环境随从
		/// </summary>
		public System.Int32 ChidlTheme
		{
			get
			{
				Initialize();
				return this.m_ChidlTheme;
			}

			protected set
			{
				this.m_ChidlTheme = value;
			}
		}
		
		/// <summary>
		/// 城堡ID
		/// </summary>
		public System.Int32 Castle
		{
			get
			{
				Initialize();
				return this.m_Castle;
			}

			protected set
			{
				this.m_Castle = value;
			}
		}
		
		/// <summary>
		/// 从左到右，从上到下，阵形的开放
		/// </summary>
		public System.Int32[] Solt
		{
			get
			{
				Initialize();
				return this.m_Solt;
			}

			protected set
			{
				this.m_Solt = value;
			}
		}
		
		/// <summary>
		/// 从左到右，从上到下，解锁的英雄ID(用于买卖双方界面)
		/// </summary>
		public System.Int32[] UnitUnlock
		{
			get
			{
				Initialize();
				return this.m_UnitUnlock;
			}

			protected set
			{
				this.m_UnitUnlock = value;
			}
		}
		
		public System.Int32[] AlternateUnit
		{
			get
			{
				Initialize();
				return this.m_AlternateUnit;
			}

			protected set
			{
				this.m_AlternateUnit = value;
			}
		}
		
		/// <summary>
		/// 摆放界面可以上阵的最大英雄数量
		/// </summary>
		public System.Int32 MaxUnitNum
		{
			get
			{
				Initialize();
				return this.m_MaxUnitNum;
			}

			protected set
			{
				this.m_MaxUnitNum = value;
			}
		}
		
		public System.Int32 MinUnitNum
		{
			get
			{
				Initialize();
				return this.m_MinUnitNum;
			}

			protected set
			{
				this.m_MinUnitNum = value;
			}
		}
		
		/// <summary>
		/// 英雄学习的等级（英雄ID不配置，根据阵营、势力等方式判断英雄是否可以学习，有了ID则不判断详细条件直接添加）
		/// </summary>
		public System.Int32 HeroLevel
		{
			get
			{
				Initialize();
				return this.m_HeroLevel;
			}

			protected set
			{
				this.m_HeroLevel = value;
			}
		}
		
		/// <summary>
		/// 英雄学习的对应品质（大于等于此品质的英雄都可以学习）
		/// </summary>
		public System.Int32 HeroLQuality
		{
			get
			{
				Initialize();
				return this.m_HeroLQuality;
			}

			protected set
			{
				this.m_HeroLQuality = value;
			}
		}
		/// <summary>
		/// 解锁（主线关卡）
		/// </summary>
		public System.Int32 UnlockValue
		{
			get
			{
				Initialize();
				return this.m_UnlockValue;
			}

			protected set
			{
				this.m_UnlockValue = value;
			}
		}
		
		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return this.m_BonusType1;
			}

			protected set
			{
				this.m_BonusType1 = value;
			}
		}
		
		public System.Int32 BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}

			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		
		public System.Int32 BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}

			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		
		public ItemType BonusType2
		{
			get
			{
				Initialize();
				return this.m_BonusType2;
			}

			protected set
			{
				this.m_BonusType2 = value;
			}
		}
		
		public System.Int32 BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2;
			}

			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		
		public System.Int32 BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}

			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		
		public ExerciseDataConfig()
		{
			// Unlike the other row types here, this table sets m_HasBonus to true, and it carries
			// two sets of BonusType, BonusId and BonusNum columns.
			this.m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// After the first load this returns false without re-reading. Otherwise the columns
			// are copied and base.Initialize supplies the result.
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		//此接口为代码生成，如有手动改动，可能会被自动代码生成覆盖。
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Type = QueryInt("Type");
			m_Level = QueryInt("Level");
			m_Theme = QueryInt("Theme");
			m_ChidlTheme = QueryInt("ChidlTheme");
			m_Castle = QueryInt("Castle");
			// Array columns go through QueryIntArrayS and the bonus types through QueryEnum, so
			// each column's stored form must suit its reader.
			m_Solt = QueryIntArrayS("Solt");
			m_UnitUnlock = QueryIntArrayS("UnitUnlock");
			m_AlternateUnit = QueryIntArrayS("AlternateUnit");
			m_MaxUnitNum = QueryInt("MaxUnitNum");
			m_MinUnitNum = QueryInt("MinUnitNum");
			m_HeroLevel = QueryInt("HeroLevel");
			m_HeroLQuality = QueryInt("HeroLQuality");
			m_UnlockValue = QueryInt("UnlockValue");
			m_BonusType1 = this.QueryEnum<ItemType>("BonusType1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusType2 = this.QueryEnum<ItemType>("BonusType2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
