/*
 * Loads castle peak task rewards, where each row links a Region and a Score value to four bonus
 * id/count pairs. Every getter calls Initialize. On an uninitialized row, that reads all ten
 * columns with QueryInt into protected fields before passing on to the IConfig base. The category
 * registers itself as Instance when EndInit finishes.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CastlePeakTaskRewardConfigCategory : ACategory<CastlePeakTaskRewardConfig>
    {
        public override System.Type ConfigType => typeof(CastlePeakTaskRewardConfig);

        public static CastlePeakTaskRewardConfigCategory Instance;

        public override string ConfigFile => "CastlePeakTaskRewardConfig";

        public override void EndInit()
        {
            base.EndInit();
			// Runs after base.EndInit, so Instance is only set once the base category has
			// finished.
			Instance = this;
        }
	}

	public class CastlePeakTaskRewardConfig: IConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Region and Score are read first, then the bonus pairs id before count; every column
			// here is an int.
			m_Region = QueryInt("Region");
			m_Score = QueryInt("Score");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
		}

		protected int m_Region;

		/// <summary>
		/// Like every property here, reading calls Initialize before returning the field, while the
		/// protected setter only stores.
		/// </summary>
		public int Region
		{
			get
			{
				Initialize();
				return m_Region;
			}
			protected set
			{
				m_Region = value;
			}
		}
		protected int m_Score;

		public int Score
		{
			get
			{
				Initialize();
				return m_Score;
			}
			protected set
			{
				m_Score = value;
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
		protected int m_BonusId4;

		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		protected int m_BonusNum4;

		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}

		public CastlePeakTaskRewardConfig()
		{
			// True, since the row carries bonus id/count pairs.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false at once if the row is already initialized, skipping the ten reads and
			// base.Initialize.
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}
