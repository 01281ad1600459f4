/*
 * Defines the category that loads "Theme/MarketPuzzleConfig" and its row type, which holds No plus
 * a single BonusId1/BonusNum1 pair. Rows fill all three fields on the first property read through
 * Initialize, and the category exposes itself as Instance after EndInit.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class MarketPuzzleConfigCategory : ThemeConfigCategory
	{
		public static MarketPuzzleConfigCategory Instance;
		public override System.Type ConfigType => typeof(MarketPuzzleConfig);
		public override string ConfigFile => "Theme/MarketPuzzleConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Set after base.EndInit, so Instance stays null while the base is still initializing.
			Instance = this;
		}
	}

	public class MarketPuzzleConfig : ThemeConfig
	{
		protected int m_No;
		public override int No
		{
			get
			{
				// Reading No on a fresh row also loads BonusId1 and BonusNum1, since Initialize
				// fills every field at once.
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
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
		
		public MarketPuzzleConfig()
		{
			m_HasBonus = true;
		}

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
			No = QueryInt("No");
			
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
