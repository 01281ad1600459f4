/*
 * Loads a puzzle table from Theme/YummyPuzzleConfig through a category flagged Server and
 * Multiple, whose rows are YummyPuzzleConfig. Each row holds No and a single bonus id and count
 * pair; the first property read calls Initialize, which reads all three columns and then calls
 * base.Initialize, and Instance exposes the category after EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	// ThemeConfigCategory
	[Config(Config.AttributeFlag.Server | Config.AttributeFlag.Multiple)]
	public class YummyPuzzleConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Replaced whenever another category object of this type completes EndInit.
		/// </summary>
		public static YummyPuzzleConfigCategory Instance;
		public override Type ConfigType { get { return typeof(YummyPuzzleConfig); } }

		public override string ConfigFile { get { return "Theme/YummyPuzzleConfig"; } }

        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	// ThemeConfig
	public class YummyPuzzleConfig : ThemeConfig
	{
		protected int m_No;
		public override  int No {
			get {
				Initialize();
				return m_No;
			}
			protected set {
				m_No = value;
			}
		}

		protected int m_BonusId1;
		public  int BonusId1 {
			get {
				Initialize();
				return m_BonusId1;
			}
			protected set {
				m_BonusId1 = value;
			}
		}

		protected int m_BonusNum1;
		public  int BonusNum1 {
			get {
				Initialize();
				return m_BonusNum1;
			}
			protected set {
				m_BonusNum1 = value;
			}
		}

		public YummyPuzzleConfig()
		{
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// Repeat calls return false and keep the loaded values.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
