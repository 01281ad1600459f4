/*
 * Holds one timed theme boss row: group, HP, a reward array and two Fix64 values, each overriding
 * a member of ADailyBossConfig. Any getter first calls Initialize, which fills every field in one
 * pass and skips the work once m_Initialized is true.
 */
namespace ETHotfix
{
	/// <summary>
	/// 限时主题活动BOSS
	/// </summary>
	public class ThemeBossConfig : ADailyBossConfig
	{
		protected int m_Group;
		protected int m_Hp;
		/// <summary>
		/// Reward returns this array itself, so changes a caller makes to it persist for later
		/// readers.
		/// </summary>
		protected int[] m_Reward;
		protected Fix64 m_AtkUp;
		protected Fix64 m_AtkSpeedUp;


		public override int Group
		{
			get {
				Initialize();

				return m_Group;
			}

			protected set{ m_Group = value;}
		}

		public override int Hp
		{
			get {
				Initialize();

				return m_Hp;
			}

			protected set{ m_Hp = value;}
		}

		public override int[] Reward
		{
			get {
				Initialize();

				return m_Reward;
			}

			protected set{ m_Reward = value;}
		}

		public override Fix64 AtkUp
		{
			get {
				Initialize();

				return m_AtkUp;
			}

			protected set{ m_AtkUp = value;}
		}

		public override Fix64 AtkSpeedUp
		{
			get {
				Initialize();

				return m_AtkSpeedUp;
			}

			protected set{ m_AtkSpeedUp = value;}
		}


		public ThemeBossConfig()
		{
			// Like the tactical trial reward row, this row sets the flag to false.
			m_HasBonus = false;
		}



		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)] 
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			Hp = QueryInt("Hp");
			Reward = QueryIntArrayS("Reward");
			AtkUp = QueryFix64("AtkUp");
			AtkSpeedUp = QueryFix64("AtkSpeedUp");
		}
	}
}
