/*
 * Defines the castle train camp child rank rewards as a RankBonusConfigCategory whose rows are
 * RankBonusConfig entries. Each row holds a Min and a Max plus three bonus id/count pairs. Min and
 * Max override the base class members, so shared rank code reads them through the lazy getter.
 * Initialize fills all eight fields on an uninitialized row and then calls
 * RankBonusConfig.Initialize; the category sets Instance after EndInit.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CastleTrainCampChildRankConfigCategory : RankBonusConfigCategory
    {
        public override System.Type ConfigType => typeof(CastleTrainCampChildRankConfig);

        public static CastleTrainCampChildRankConfigCategory Instance;

        public override string ConfigFile => "CastleTrainCampChildRankConfig";

        public override void EndInit()
        {
            base.EndInit();
			// Published only after base.EndInit has run.
			Instance = this;
        }
	}

	public class CastleTrainCampChildRankConfig: RankBonusConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Max and Min go through their setters, while the bonus pairs are written straight to
			// fields.
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}

		protected int m_Max;

		/// <summary>
		/// Overrides RankBonusConfig.Max, so reading it through the base type also runs Initialize
		/// first.
		/// </summary>
		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}
			protected set
			{
				m_Max = value;
			}
		}
		protected int m_Min;

		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set
			{
				m_Min = value;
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

		public CastleTrainCampChildRankConfig()
		{
			// True because the row has three bonus pairs.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Skips the reads and returns false when the row is already initialized.
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}
