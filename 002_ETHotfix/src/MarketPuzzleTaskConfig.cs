/*
 * Defines the category for "Theme/MarketPuzzleTaskConfig", built on ThemeTaskConfigCategory, and
 * its row type built on ThemeTaskConfig. Five properties override task members of the base (No,
 * TaskId, Cond, TaskArg, Reset) and three BonusId/BonusNum pairs are declared here. Every getter
 * triggers Initialize, which loads all eleven columns through QueryInt before calling
 * base.Initialize; the category registers itself as Instance once EndInit finishes.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class MarketPuzzleTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static MarketPuzzleTaskConfigCategory Instance;
		public override System.Type ConfigType => typeof(MarketPuzzleTaskConfig);
		public override string ConfigFile => "Theme/MarketPuzzleTaskConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Overwritten by each EndInit call, so the static refers to the most recently
			// initialized category object.
			Instance = this;
		}
	}

	public class MarketPuzzleTaskConfig : ThemeTaskConfig
	{
		protected int m_No;
		public override int No
		{
			get
			{
				// The load is lazy: an untouched row holds zero in every field until a getter or
				// Initialize runs.
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		
		protected int m_TaskId;
		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set
			{
				m_TaskId = value;
			}
		}
		
		protected int m_Cond;
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		
		protected int m_TaskArg;
		public override int TaskArg
		{
			get
			{
				Initialize();
				return m_TaskArg;
			}
			protected set
			{
				m_TaskArg = value;
			}
		}
		
		protected int m_Reset;
		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set
			{
				m_Reset = value;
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
		
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		
		public MarketPuzzleTaskConfig()
		{
			// Only the bonus flag is set here; no column is read at construction.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A row already marked initialized returns false and keeps its current values.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			// The task fields are already assigned when base.Initialize runs, and its result is
			// what the caller receives.
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");
			
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			BonusId2 = QueryInt("BonusId2");
			BonusNum2 = QueryInt("BonusNum2");
			BonusId3 = QueryInt("BonusId3");
			BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
