/*
 * Loads a table from Theme/YummyPassConfig with a category flagged Server and Multiple that
 * reports YummyPassConfig as its row type. Each row holds Loops, No, Cond and four bonus id and
 * count pairs, all read with QueryInt. Getters call Initialize, so the first read of any property
 * fills all eleven fields before base.Initialize runs; Instance exposes the category once EndInit
 * has run its base step.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	// ThemeConfigCategory
	[Config(Config.AttributeFlag.Server | Config.AttributeFlag.Multiple)]
	public class YummyPassConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Assigned after base.EndInit; a later EndInit on another category object of this type
		/// overwrites it.
		/// </summary>
		public static YummyPassConfigCategory Instance;
		public override Type ConfigType { get { return typeof(YummyPassConfig); } }

		public override string ConfigFile { get { return "Theme/YummyPassConfig"; } }

        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	// ThemeConfig
	public class YummyPassConfig : ThemeConfig
	{
		protected int m_Loops;
		public override  int Loops {
			get {
				Initialize();
				return m_Loops;
			}
			protected set {
				m_Loops = value;
			}
		}

		protected int m_No;
		/// <summary>
		/// For example, reading No first also loads Loops, Cond and all four bonus pairs in that
		/// same Initialize pass.
		/// </summary>
		public override  int No {
			get {
				Initialize();
				return m_No;
			}
			protected set {
				m_No = value;
			}
		}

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

		protected int m_BonusId4;
		public  int BonusId4 {
			get {
				Initialize();
				return m_BonusId4;
			}
			protected set {
				m_BonusId4 = value;
			}
		}

		protected int m_BonusNum4;
		public  int BonusNum4 {
			get {
				Initialize();
				return m_BonusNum4;
			}
			protected set {
				m_BonusNum4 = value;
			}
		}

		public YummyPassConfig()
		{
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// A second call returns false and reads nothing; the first call's return value is the
			// one base.Initialize gives.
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
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			// Bonus values skip the setters and land directly in the fields; Loops, No and Cond
			// use setters that only store.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
		}
	}
}
