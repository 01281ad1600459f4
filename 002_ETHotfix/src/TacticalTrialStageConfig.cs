/*
 * Holds one row of tactical trial stage data: hero, icon, order, both sides' levels, map, hero
 * pool, text keys, enemy rules, one bonus pair, a skill and a development flag. Each getter calls
 * Initialize first, so reading any property loads all nineteen fields in one pass through
 * InitializeGeneratedFields. Initialize returns false without reloading when m_Initialized is
 * already true, and otherwise returns what base.Initialize returns. No getter looks at that
 * result.
 */
namespace ETHotfix
{
	/// <summary>
	/// 战术试炼
	/// </summary>
	public class TacticalTrialStageConfig : ETModel.IConfig
	{
		protected int m_Group;
		protected int m_Hero;
		protected int m_Icon;
		protected int m_ContentKey;
		protected int m_Order;
		protected int m_SelfLevel;
		protected int m_EnemyLevel;
		protected int m_Map;
		/// <summary>
		/// HeroPool returns this same array instance, so a caller that writes into it changes it
		/// for every later reader.
		/// </summary>
		protected int[] m_HeroPool;
		protected string m_NameKey;
		protected string m_TipKey;
		protected bool m_DevelopmentOnly;
		protected int m_HeroCount;
		/// <summary>
		/// Filled by QueryDataArrayS, the only non-primitive column in this row. Like the int
		/// arrays, the getter returns this array itself.
		/// </summary>
		protected ETModel.DData[] m_EnemyRules;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected string m_SkillDescKey;
		protected int m_SkillId;
		protected string m_ReadyTipKey;


		public int Group
		{
			get {
				Initialize();

				return m_Group;
			}

			protected set{ m_Group = value;}
		}

		public int Hero
		{
			get {
				Initialize();

				return m_Hero;
			}

			protected set{ m_Hero = value;}
		}

		public int Icon
		{
			get {
				Initialize();

				return m_Icon;
			}

			protected set{ m_Icon = value;}
		}

		public int ContentKey
		{
			get {
				Initialize();

				return m_ContentKey;
			}

			protected set{ m_ContentKey = value;}
		}

		public int Order
		{
			get {
				Initialize();

				return m_Order;
			}

			protected set{ m_Order = value;}
		}

		public int SelfLevel
		{
			get {
				Initialize();

				return m_SelfLevel;
			}

			protected set{ m_SelfLevel = value;}
		}

		public int EnemyLevel
		{
			get {
				Initialize();

				return m_EnemyLevel;
			}

			protected set{ m_EnemyLevel = value;}
		}

		public int Map
		{
			get {
				Initialize();

				return m_Map;
			}

			protected set{ m_Map = value;}
		}

		public int[] HeroPool
		{
			get {
				Initialize();

				return m_HeroPool;
			}

			protected set{ m_HeroPool = value;}
		}

		public string NameKey
		{
			get {
				Initialize();

				return m_NameKey;
			}

			protected set{ m_NameKey = value;}
		}

		public string TipKey
		{
			get {
				Initialize();

				return m_TipKey;
			}

			protected set{ m_TipKey = value;}
		}

		public bool DevelopmentOnly
		{
			get {
				Initialize();

				return m_DevelopmentOnly;
			}

			protected set{ m_DevelopmentOnly = value;}
		}

		public int HeroCount
		{
			get {
				Initialize();

				return m_HeroCount;
			}

			protected set{ m_HeroCount = value;}
		}

		public ETModel.DData[] EnemyRules
		{
			get {
				Initialize();

				return m_EnemyRules;
			}

			protected set{ m_EnemyRules = value;}
		}

		public int BonusId1
		{
			get {
				Initialize();

				return m_BonusId1;
			}

			protected set{ m_BonusId1 = value;}
		}

		public int BonusNum1
		{
			get {
				Initialize();

				return m_BonusNum1;
			}

			protected set{ m_BonusNum1 = value;}
		}

		public string SkillDescKey
		{
			get {
				Initialize();

				return m_SkillDescKey;
			}

			protected set{ m_SkillDescKey = value;}
		}

		public int SkillId
		{
			get {
				Initialize();

				return m_SkillId;
			}

			protected set{ m_SkillId = value;}
		}

		public string ReadyTipKey
		{
			get {
				Initialize();

				return m_ReadyTipKey;
			}

			protected set{ m_ReadyTipKey = value;}
		}


		public TacticalTrialStageConfig()
		{
			// Unlike the reward row, this row sets the flag to true at construction, before any
			// data is loaded.
			m_HasBonus = true;
		}



		public override bool Initialize()
		{
			// Once m_Initialized is true, repeat calls from the getters return at once, so the
			// Query calls run only until that flag is set. This class reads the flag but does not
			// set it.
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}


		/// <summary>
		/// Tells the JIT not to inline or optimize the loader, so it stays a distinct, unoptimized
		/// method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)] 
		private void InitializeGeneratedFields()
		{
			// Each field is filled from the Query call matching its type, keyed by a column name
			// spelled exactly like the property. Renaming a property without changing its key
			// string leaves the two out of step.
			m_Group = QueryInt("Group");
			m_Hero = QueryInt("Hero");
			m_Icon = QueryInt("Icon");
			m_ContentKey = QueryInt("ContentKey");
			m_Order = QueryInt("Order");
			m_SelfLevel = QueryInt("SelfLevel");
			m_EnemyLevel = QueryInt("EnemyLevel");
			m_Map = QueryInt("Map");
			m_HeroPool = QueryIntArrayS("HeroPool");
			m_NameKey = QueryString("NameKey");
			m_TipKey = QueryString("TipKey");
			m_DevelopmentOnly = QueryBoolean("DevelopmentOnly");
			m_HeroCount = QueryInt("HeroCount");
			m_EnemyRules = QueryDataArrayS("EnemyRules");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_SkillDescKey = QueryString("SkillDescKey");
			m_SkillId = QueryInt("SkillId");
			m_ReadyTipKey = QueryString("ReadyTipKey");
		}
	}
}
