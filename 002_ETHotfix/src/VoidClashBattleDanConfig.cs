/*
 * Loads rows from "Theme/VoidClashBattleDanConfig" through a plain ACategory that sets the static
 * Instance once base.EndInit returns. Each row holds NeedScore, three BonusId/BonusNum pairs and
 * MRankScore as ints. All of them are filled from their columns by one lazy Initialize pass,
 * triggered by the first getter call. The constructor marks these rows as carrying bonus data.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741056)]
	public class VoidClashBattleDanConfigCategory : ETModel.ACategory<VoidClashBattleDanConfig>
	{
		/// <summary>
		/// Null until EndInit, so read it only after the category has finished loading.
		/// </summary>
		public static VoidClashBattleDanConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(VoidClashBattleDanConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/VoidClashBattleDanConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class VoidClashBattleDanConfig : ETModel.IConfig
	{
		protected int m_NeedScore;
		/// <summary>
		/// Like every getter here, the first call loads all eight columns, not only NeedScore.
		/// </summary>
		public int NeedScore
		{
			get
			{
				Initialize();
				return m_NeedScore;
			}
			protected set
			{
				m_NeedScore = value;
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
		protected int m_MRankScore;
		public int MRankScore
		{
			get
			{
				Initialize();
				return m_MRankScore;
			}
			protected set
			{
				m_MRankScore = value;
			}
		}
		public VoidClashBattleDanConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false on any call after m_Initialized is true. The first call fills the fields
		/// before delegating to the base.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Fields are written directly, because calling a getter here would start Initialize
			// again while the load is still running.
			m_NeedScore = QueryInt("NeedScore");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_MRankScore = QueryInt("MRankScore");
		}
	}
}
