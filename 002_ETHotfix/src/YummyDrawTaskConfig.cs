/*
 * Describes a task table loaded from Theme/YummyDrawTaskConfig by a category carrying the Server
 * and Multiple flags. Each YummyDrawTaskConfig row holds a condition value and three bonus id and
 * count pairs. Getters call Initialize first, so the first read fills all seven fields before
 * base.Initialize runs; the category is reachable through Instance once EndInit finishes.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	// ThemeTaskConfigCategory
	[Config(Config.AttributeFlag.Server | Config.AttributeFlag.Multiple)]
	public class YummyDrawTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// EndInit sets this after base.EndInit completes; another category object of this type
		/// finishing EndInit later overwrites it.
		/// </summary>
		public static YummyDrawTaskConfigCategory Instance;
		public override Type ConfigType { get { return typeof(YummyDrawTaskConfig); } }

		public override string ConfigFile { get { return "Theme/YummyDrawTaskConfig"; } }

        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	// ThemeTaskConfig
	public class YummyDrawTaskConfig : ThemeTaskConfig
	{
		protected int m_Cond;
		public override  int Cond {
			get {
				Initialize();
				return m_Cond;
			}
			protected set {
				m_Cond = value;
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

		protected int m_BonusId2;
		public  int BonusId2 {
			get {
				Initialize();
				return m_BonusId2;
			}
			protected set {
				m_BonusId2 = value;
			}
		}

		protected int m_BonusNum2;
		public  int BonusNum2 {
			get {
				Initialize();
				return m_BonusNum2;
			}
			protected set {
				m_BonusNum2 = value;
			}
		}

		protected int m_BonusId3;
		public  int BonusId3 {
			get {
				Initialize();
				return m_BonusId3;
			}
			protected set {
				m_BonusId3 = value;
			}
		}

		protected int m_BonusNum3;
		public  int BonusNum3 {
			get {
				Initialize();
				return m_BonusNum3;
			}
			protected set {
				m_BonusNum3 = value;
			}
		}

		public YummyDrawTaskConfig()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// When m_Initialized is already set it returns false at once; otherwise Cond and the six
		/// bonus columns are filled, and the result is whatever base.Initialize returns.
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

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Cond goes through its setter and the bonus values go into fields directly; both only
			// store the number.
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
