/*
 * Holds one tactical trial activity row with Group, StageGroup, Hero, a DevelopmentOnly flag,
 * BattleSeconds, RobotLevel, Map and three int arrays. Rows are loaded lazily: any getter calls
 * Initialize. The first effective call fills the scalars with QueryInt or QueryBoolean and the
 * arrays with QueryIntArrayS, then returns the base Initialize result. After that, Initialize
 * returns false at once.
 */
using ETModel;

namespace ETHotfix
{
	public class TacticalTrialActivityConfig : ETModel.IConfig
	{
		protected int m_Group;
		protected int m_StageGroup;
		protected int m_Hero;
		protected bool m_DevelopmentOnly;
		protected int m_BattleSeconds;
		protected int m_RobotLevel;
		protected int m_Map;
		/// <summary>
		/// TutorialRewardIds and TutorialRewardNums are read as separate arrays, and their lengths
		/// are not compared here. Any pairing by index is left to callers.
		/// </summary>
		protected int[] m_TutorialRewardIds;
		protected int[] m_TutorialRewardNums;
		protected int[] m_BattleHeroes;
		public int Group
		{
			get { Initialize(); return m_Group; }
			protected set { m_Group = value; }
		}
		public int StageGroup
		{
			get { Initialize(); return m_StageGroup; }
			protected set { m_StageGroup = value; }
		}
		public int Hero
		{
			get { Initialize(); return m_Hero; }
			protected set { m_Hero = value; }
		}
		public bool DevelopmentOnly
		{
			get { Initialize(); return m_DevelopmentOnly; }
			protected set { m_DevelopmentOnly = value; }
		}
		public int BattleSeconds
		{
			get { Initialize(); return m_BattleSeconds; }
			protected set { m_BattleSeconds = value; }
		}
		public int RobotLevel
		{
			get { Initialize(); return m_RobotLevel; }
			protected set { m_RobotLevel = value; }
		}
		public int Map
		{
			get { Initialize(); return m_Map; }
			protected set { m_Map = value; }
		}
		/// <summary>
		/// The getter returns the stored array itself rather than a copy, so writes made through it
		/// change this row for every later reader.
		/// </summary>
		public int[] TutorialRewardIds
		{
			get { Initialize(); return m_TutorialRewardIds; }
			protected set { m_TutorialRewardIds = value; }
		}
		public int[] TutorialRewardNums
		{
			get { Initialize(); return m_TutorialRewardNums; }
			protected set { m_TutorialRewardNums = value; }
		}
		public int[] BattleHeroes
		{
			get { Initialize(); return m_BattleHeroes; }
			protected set { m_BattleHeroes = value; }
		}

		/// <summary>
		/// Rows of this type have no bonus data.
		/// </summary>
		public TacticalTrialActivityConfig() { m_HasBonus = false; }

		public override bool Initialize()
		{
			// Only the first call with m_Initialized false performs the queries.
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Initialize

		/// <summary>
		/// Inlining and JIT optimization are disabled for this method. It assigns only fields,
		/// since a getter would call Initialize again mid-load.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Group = this.QueryInt("Group");
			m_StageGroup = this.QueryInt("StageGroup");
			m_Hero = this.QueryInt("Hero");
			m_DevelopmentOnly = this.QueryBoolean("DevelopmentOnly");
			m_BattleSeconds = this.QueryInt("BattleSeconds");
			m_RobotLevel = this.QueryInt("RobotLevel");
			m_Map = this.QueryInt("Map");
			// The three arrays are loaded last, each from its own column, through QueryIntArrayS.
			m_TutorialRewardIds = this.QueryIntArrayS("TutorialRewardIds");
			m_TutorialRewardNums = this.QueryIntArrayS("TutorialRewardNums");
			m_BattleHeroes = this.QueryIntArrayS("BattleHeroes");
		}

		#endregion
	}
}
