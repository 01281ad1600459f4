/*
 * Describes one level: its chapter, wave, spawn interval, detail ids and a data bag. Values are
 * read lazily from the row's data on first property access, or built in code through Create and
 * the Set methods. GetLevelLv and GetLastEnemy resolve the detail ids through LevelHelper in the
 * current chapter and use the first one that resolves.
 */
using ETModel;

namespace ETHotfix
{
	public partial class LevelConfig : IConfig
	{
		protected int m_Chapter;
		protected float m_Interval;
		protected int m_Wave;
		protected int[] m_Detail;
		protected DData m_Data;

		public static LevelConfig Create(int id)
		{
			LevelConfig config = new LevelConfig();
			// Set before any property is assigned, so the getters' Initialize call returns false
			// at once and never replaces these values with queried ones. Chapter, Wave and Detail
			// stay 0 and null until their Set methods run.
			config.m_Initialized = true;
			config.Id = id;
			config.Interval = 1.3f;
			config.Data = new DData();
			return config;
		}

		public void SetChapter(int chapter)
		{
			this.Chapter = chapter;
		}

		public void SetWave(int wave)
		{
			this.Wave = wave;
		}

		public void SetDetail(int[] detail)
		{
			this.Detail = detail;
		}

		public void SetDisplay(int display)
		{
			// This is a reference comparison. When Data is the static shared s_DData, writing into
			// it would change every config holding that same object, so a private DData is first
			// created and stored in DB under "Data". Configs made by Create already own a fresh
			// DData and skip this branch.
			if (Data == IConfig.s_DData)
			{
				DData data = new DData();
				DB.SetData("Data", data);
				Data = data;
			}
			Data.SetInt("Display", display);
		}

		/// <summary>
		/// Returns the Level of the first Detail id that resolves in this chapter. With Detail {5,
		/// 7}, where only 7 resolves and has Level 12, the result is 12. A null Detail, or no id
		/// resolving, gives 0.
		/// </summary>
		public int GetLevelLv()
		{
			int level = 0;
			if (Detail == null)
			{
				return level;
			}
			for (int i = 0; i < Detail.Length; ++i)
			{
				LevelDetailConfig detailConfig = SingleComponent<LevelHelper>.Instance.GetDetail(Chapter, Detail[i]);
				if (detailConfig != null)
				{
					level = detailConfig.Level;
					break;
				}
			}
			return level;
		}

		/// <summary>
		/// Uses the same first resolving detail as GetLevelLv. A team detail yields the Castle of
		/// the TeamConfig with that UnitID, or 0 when the team is not found; otherwise the detail's
		/// UnitID is returned.
		/// </summary>
		public int GetLastEnemy()
		{
			int enemyId = 0;
			if (Detail == null)
			{
				return enemyId;
			}
			for (int i = 0; i < Detail.Length; ++i)
			{
				LevelDetailConfig detailConfig = SingleComponent<LevelHelper>.Instance.GetDetail(Chapter, Detail[i]);
				if (detailConfig != null)
				{
					if (detailConfig.IsTeam)
					{
						TeamConfig teamConfig = TeamConfigCategory.Instance.Get(detailConfig.UnitID);
						enemyId = teamConfig?.Castle ?? 0;
					}
					else
					{
						enemyId = detailConfig.UnitID;
					}
					break;
				}
			}
			return enemyId;
		}

		public int Chapter
		{
			get
			{
				this.Initialize();
				return this.m_Chapter;
			}
			protected set
			{
				this.m_Chapter = value;
			}
		}
		public float Interval
		{
			get
			{
				this.Initialize();
				return this.m_Interval;
			}
			protected set
			{
				this.m_Interval = value;
			}
		}
		public int Wave
		{
			get
			{
				this.Initialize();
				return this.m_Wave;
			}
			protected set
			{
				this.m_Wave = value;
			}
		}
		public int[] Detail
		{
			get
			{
				this.Initialize();
				return this.m_Detail;
			}
			protected set
			{
				this.m_Detail = value;
			}
		}
		public DData Data
		{
			get
			{
				this.Initialize();
				return this.m_Data;
			}
			protected set
			{
				this.m_Data = value;
			}
		}
	
		public LevelConfig()
		{
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			this.m_Chapter = this.QueryInt("Chapter");
			this.m_Interval = this.QueryFloat("Interval");
			this.m_Wave = this.QueryInt("Wave");
			this.m_Detail = this.QueryIntArrayS("Detail");
			this.m_Data = this.QueryDataS("Data");
		}
	}
}
