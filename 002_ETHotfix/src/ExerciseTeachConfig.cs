/*
 * Indexes the exercise teaching table by exercise Type and gives each row its per-page text and
 * images. OnInitialized groups row Ids under their Type, GetConfigs returns that list, and
 * GetMaxPage counts a row's pages from TipText. Rows read their columns lazily through Initialize,
 * and CheckUnlock uses the same progress rule as the exercise data rows.
 */
namespace ETHotfix
{
	using ETModel;
	using MongoDB.Bson.Serialization;
	using System;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	
	
	[ConfigAttribute(-1073741824)]
	public class ExerciseTeachConfigCategory : ACategory<ExerciseTeachConfig>
	{
		/// <summary>
		/// Maps Type to the Ids of its rows, in enumeration order. GetConfigs hands out this cached
		/// list, not a copy.
		/// </summary>
		private Dictionary<int, List<int>> m_Dictionary;

		public static ExerciseTeachConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Dictionary = new Dictionary<int, List<int>>();
			this.dict.Foreach((key, value) =>
			{
				// A row with a Type not seen before starts a new list.
				if (!m_Dictionary.ContainsKey(value.Type))
				{
					m_Dictionary.Add(value.Type, new List<int>());
				}
				m_Dictionary[value.Type].Add(value.Id);
			});
		}

		public List<int> GetConfigs(ExerciseType type)
		{
			if (m_Dictionary.ContainsKey((int)type))
			{
				return m_Dictionary[(int)type];
			}
			return new List<int>();
		}

		public int GetMaxPage(ExerciseTeachConfig config)
        {
			// The page count comes only from TipText, and TipImage is not consulted. A null config
			// or missing text gives 0.
			if (config is not null && config.TipText != null && config.TipText.Length > 0)
				return config.TipText.Length;
			return 0;
		}

		public override Type ConfigType => typeof(ExerciseTeachConfig);
		
		public override string ConfigFile => "ExerciseTeachConfig";
		
		public override void EndInit()
		{
			base.EndInit();
			
			// Instance becomes available only once base.EndInit has run.
			ExerciseTeachConfigCategory.Instance = this;
		}
	}
	
	public class ExerciseTeachConfig : IConfig
	{
		protected System.Int32 m_Type;
		
		protected System.Int32 m_Level;
		
		protected System.Int32 m_Theme;
		
		protected System.Int32 m_ChidlTheme;
		/// <summary>
		/// 解锁（主线关卡）
		/// </summary>
		protected System.Int32 m_UnlockValue;
		
		protected System.String[] m_TipText;
		
		protected System.String[] m_TipImage;

		public bool CheckUnlock(Player player)
		{
			// Main-line progress from LevelHelper must reach UnlockValue.
			int totalLevel = SingleComponent<LevelHelper>.Instance.GetTotalLevelCount(player.Profile.BattleChapter, player.Profile.BattleLevel, true);
			bool battleCheck = totalLevel >= UnlockValue;
			// The first-entry test asks ExerciseDataConfigCategory, so a teach row passes it only
			// when its Id equals the smallest exercise data Id of the same Type. Otherwise the
			// player must have done Id - 1.
			bool exerciseCheck = ExerciseDataConfigCategory.Instance.IsMinId(Id, Type) || player.IsExercise(Id - 1);
			return exerciseCheck && battleCheck;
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
		
		/// <summary>
		/// 每个页签要展示的文本
		/// </summary>
		public System.String[] TipText
		{
			get
			{
				Initialize();
				return this.m_TipText;
			}

			protected set
			{
				this.m_TipText = value;
			}
		}
		
		/// <summary>
		/// 每个页签要展示的图片
		/// </summary>
		public System.String[] TipImage
		{
			get
			{
				Initialize();
				return this.m_TipImage;
			}

			protected set
			{
				this.m_TipImage = value;
			}
		}
		
		public ExerciseTeachConfig()
		{
			this.m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			// Returns false once loaded. The first call copies the columns, then base.Initialize
			// supplies the result.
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
			m_UnlockValue = QueryInt("UnlockValue");
			// TipText and TipImage are string arrays with one entry per page, read through
			// QueryStringArrayS.
			m_TipText = QueryStringArrayS("TipText");
			m_TipImage = QueryStringArrayS("TipImage");
		}
	}
}
