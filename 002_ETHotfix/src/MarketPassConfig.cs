/*
 * Pairs a category that loads "Theme/MarketPassConfig" into MarketPassConfig rows with the row
 * type itself. The category publishes itself through the static Instance once EndInit completes.
 * Each row loads lazily: any getter calls Initialize, which fills three base-declared fields and
 * four BonusId/BonusNum pairs through QueryInt before base.Initialize runs.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class MarketPassConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Instance is null until EndInit runs, and a later EndInit on another category object
		/// replaces it.
		/// </summary>
		public static MarketPassConfigCategory Instance;
		public override System.Type ConfigType => typeof(MarketPassConfig);
		public override string ConfigFile => "Theme/MarketPassConfig";

		public override void EndInit()
		{
			// Instance is assigned only after base.EndInit returns, so an exception there leaves
			// Instance unchanged.
			base.EndInit();
			Instance = this;
		}
	}

	public class MarketPassConfig : ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				// The first read of any property on a fresh row runs the whole load; reading Cond
				// first still fills all eleven fields.
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		
		protected int m_No;
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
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
		
		public MarketPassConfig()
		{
			// Constructing a row does no querying; data arrives on the first property read or an
			// explicit Initialize call.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false without reading when m_Initialized is already true; nothing in this
			// class sets that flag.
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
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			BonusId2 = QueryInt("BonusId2");
			BonusNum2 = QueryInt("BonusNum2");
			BonusId3 = QueryInt("BonusId3");
			BonusNum3 = QueryInt("BonusNum3");
			BonusId4 = QueryInt("BonusId4");
			BonusNum4 = QueryInt("BonusNum4");
		}
	}
}
