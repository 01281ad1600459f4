/*
 * Holds one theme boss task row: group, task id, condition and three bonus id and count pairs,
 * overriding Group, TaskId and Cond from ThemeTaskConfig. Every getter calls Initialize, so the
 * first read of any property fills all nine fields. The class reads m_Initialized to skip
 * reloading but never sets it.
 */
namespace ETHotfix
{
	/// <summary>
	/// 主题活动BOSS任务
	/// </summary>
	public class ThemeBossTaskConfig : ThemeTaskConfig
	{
		protected int m_Group;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_BonusId1;
		/// <summary>
		/// The three bonus slots are separate numbered fields, and slot n pairs BonusIdn with
		/// BonusNumn.
		/// </summary>
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;


		public override int Group
		{
			get {
				Initialize();

				return m_Group;
			}

			protected set{ m_Group = value;}
		}

		public override int TaskId
		{
			get {
				Initialize();

				return m_TaskId;
			}

			protected set{ m_TaskId = value;}
		}

		public override int Cond
		{
			get {
				Initialize();

				return m_Cond;
			}

			protected set{ m_Cond = value;}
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

		public int BonusId2
		{
			get {
				Initialize();

				return m_BonusId2;
			}

			protected set{ m_BonusId2 = value;}
		}

		public int BonusNum2
		{
			get {
				Initialize();

				return m_BonusNum2;
			}

			protected set{ m_BonusNum2 = value;}
		}

		public int BonusId3
		{
			get {
				Initialize();

				return m_BonusId3;
			}

			protected set{ m_BonusId3 = value;}
		}

		public int BonusNum3
		{
			get {
				Initialize();

				return m_BonusNum3;
			}

			protected set{ m_BonusNum3 = value;}
		}


		public ThemeBossTaskConfig()
		{
			m_HasBonus = true;
		}



		public override bool Initialize()
		{
			// Returns false on repeat calls once the flag is true. Otherwise the result is
			// whatever base.Initialize returns, which the getters discard.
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
			// Setters for overridden members write their fields and do not call Initialize, so
			// these assignments cannot loop back into loading.
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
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
