/*
 * Loads a ranking-reward table: the category, carrying the Server and Single config flags, names
 * Theme/YummyDrawRankConfig as its file and YummyDrawRankConfig as its row type. Each row holds
 * Group, Max, Min and five bonus id and count pairs. Row properties fill lazily, since every
 * getter calls Initialize, which on its first effective call reads all columns and then defers to
 * base.Initialize. The category publishes itself through the static Instance at the end of
 * EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	[Config(Config.AttributeFlag.Server | Config.AttributeFlag.Single)]
	public class YummyDrawRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Assigned after base.EndInit returns, so it holds nothing from this code before loading
		/// reaches that point; each later EndInit on another category object of this type replaces
		/// it.
		/// </summary>
		public static YummyDrawRankConfigCategory Instance;
		public override Type ConfigType { get { return typeof(YummyDrawRankConfig); } }

		public override string ConfigFile { get { return "Theme/YummyDrawRankConfig"; } }

        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class YummyDrawRankConfig : RankBonusConfig
	{
		protected int m_Group;
		/// <summary>
		/// For example, the first read of Group reads all thirteen columns; once m_Initialized is
		/// set, later reads of any property go straight to the cached field.
		/// </summary>
		public override  int Group {
			get {
				Initialize();
				return m_Group;
			}
			protected set {
				m_Group = value;
			}
		}

		protected int m_Max;
		public override  int Max {
			get {
				Initialize();
				return m_Max;
			}
			protected set {
				m_Max = value;
			}
		}

		protected int m_Min;
		public override  int Min {
			get {
				Initialize();
				return m_Min;
			}
			protected set {
				m_Min = value;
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

		protected int m_BonusId5;
		public  int BonusId5 {
			get {
				Initialize();
				return m_BonusId5;
			}
			protected set {
				m_BonusId5 = value;
			}
		}

		protected int m_BonusNum5;
		public  int BonusNum5 {
			get {
				Initialize();
				return m_BonusNum5;
			}
			protected set {
				m_BonusNum5 = value;
			}
		}

		public YummyDrawRankConfig()
		{
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// A second call leaves every field untouched and returns false.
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
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			// Bonus columns go straight into the backing fields, while Group, Max and Min pass
			// through protected setters that only store the value; neither path calls Initialize
			// again.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
