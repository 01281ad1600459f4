/*
 * Indexes maze match rows by storey, level and battle count so callers can fetch one row with
 * `GetConfig`. The base category loads the rows first, then `OnInitialized` builds the index from
 * `dict`. `EndInit` publishes the category through the static `Instance`. Each row fills its
 * fields lazily: every property getter calls `Initialize`, which reads the columns once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class MazeMatchConfigCategory: ACategory<MazeMatchConfig>
	{
		/// <summary>
		/// Nested lookup of storey, then level, then battle count, then the row. If two rows share
		/// all three keys, the last one visited replaces the earlier one.
		/// </summary>
		private Dictionary<int, Dictionary<int, Dictionary<int, MazeMatchConfig>>> m_Pool;
		public static MazeMatchConfigCategory Instance;
		
		protected override void OnInitialized() 
		{
			base.OnInitialized();

			m_Pool = new Dictionary<int, Dictionary<int, Dictionary<int, MazeMatchConfig>>>();
			
			dict.Foreach((_, value) =>
			{
				if (!m_Pool.ContainsKey(value.Storey))
				{
					m_Pool.Add(value.Storey,new Dictionary<int, Dictionary<int, MazeMatchConfig>>());
				}

				if (!m_Pool[value.Storey].ContainsKey(value.Level))
				{
					m_Pool[value.Storey].Add(value.Level,new Dictionary<int, MazeMatchConfig>());
				}
				
				// The indexer is used instead of `Add`, so a duplicate triple overwrites the
				// earlier row instead of throwing.
				m_Pool[value.Storey][value.Level][value.BattleCount] = value;
			});
		}

		public MazeMatchConfig GetConfig(int storey, int level, int count)
		{
			// On level 3 the battle count is ignored. Every count maps to the row whose
			// `BattleCount` is 0, so `GetConfig(2, 3, 5)` looks up `[2][3][0]`.
			if (level == 3)
			{
				count = 0;
			}
			
			// Each level is checked before it is indexed, so a missing storey, level or count
			// returns null instead of throwing.
			if (m_Pool.ContainsKey(storey) && m_Pool[storey].ContainsKey(level) && m_Pool[storey][level].ContainsKey(count))
			{
				return m_Pool[storey][level][count];
			}
			
			return null;
		}
		
		public override Type ConfigType => typeof(MazeMatchConfig);

		public override string ConfigFile => "MazeMatchConfig";

		public override void EndInit()
		{
			base.EndInit();
			// `Instance` is set only after `base.EndInit` returns, so it stays null while loading
			// is still running.
			Instance = this;
		}
	}

	public class MazeMatchConfig : IConfig
	{
		protected int m_Storey;

		protected int m_Level;

		protected int m_BattleCount;

		protected int m_Start;

		protected int m_End;

		protected int m_TempStart;

		protected int m_TempEnd;

		public int Storey
		{
			get
			{
				Initialize();
				return m_Storey;
			}
			protected set
			{
				m_Storey = value;
			}
		}


		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				m_Level = value;
			}
		}


		public int BattleCount
		{
			get
			{
				Initialize();
				return m_BattleCount;
			}
			protected set
			{
				m_BattleCount = value;
			}
		}


		public int Start
		{
			get
			{
				Initialize();
				return m_Start;
			}
			protected set
			{
				m_Start = value;
			}
		}


		public int End
		{
			get
			{
				Initialize();
				return m_End;
			}
			protected set
			{
				m_End = value;
			}
		}


		public int TempStart
		{
			get
			{
				Initialize();
				return m_TempStart;
			}
			protected set
			{
				m_TempStart = value;
			}
		}


		public int TempEnd
		{
			get
			{
				Initialize();
				return m_TempEnd;
			}
			protected set
			{
				m_TempEnd = value;
			}
		}

		public MazeMatchConfig()
		{ 
			 m_HasBonus = false;
		}
		
		public override bool Initialize()
        {
            // Returns false at once once the row is set up. Otherwise it copies every column into
            // its field and lets the base mark the row initialized.
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Each field is read from the column with the same name. This runs once per row, on
			// the first property read.
			m_Storey = QueryInt("Storey");
			m_Level = QueryInt("Level");
			m_BattleCount = QueryInt("BattleCount");
			m_Start = QueryInt("Start");
			m_End = QueryInt("End");
			m_TempStart = QueryInt("TempStart");
			m_TempEnd = QueryInt("TempEnd");
        }
	}
}
