/*
 * Holds one camp war task row: group, order, task id, condition, a task argument and two bonus
 * slots, each with a type, id and count. Group, TaskId, Cond and TaskArg override ThemeTaskConfig
 * members, while Order and the bonus fields belong to this class only. Any getter first calls
 * Initialize, which loads all eleven fields in one pass.
 */
namespace ETHotfix
{
	/// <summary>
	/// 阵营战任务
	/// </summary>
	public class ThemeCampWarTaskConfig : ThemeTaskConfig
	{
		protected int m_Group;
		/// <summary>
		/// Order has no base member, so it is loaded straight into this field rather than through a
		/// setter.
		/// </summary>
		protected int m_Order;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		/// <summary>
		/// Unlike the other task rows, each bonus slot here carries a type alongside its id and
		/// count, giving three fields per slot.
		/// </summary>
		protected int m_BonusType1;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusType2;
		protected int m_BonusId2;
		protected int m_BonusNum2;


		public override int Group
		{
			get {
				Initialize();

				return m_Group;
			}

			protected set{ m_Group = value;}
		}

		public int Order
		{
			get {
				Initialize();

				return m_Order;
			}

			protected set{ m_Order = value;}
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

		public override int TaskArg
		{
			get {
				Initialize();

				return m_TaskArg;
			}

			protected set{ m_TaskArg = value;}
		}

		public int BonusType1
		{
			get {
				Initialize();

				return m_BonusType1;
			}

			protected set{ m_BonusType1 = value;}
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

		public int BonusType2
		{
			get {
				Initialize();

				return m_BonusType2;
			}

			protected set{ m_BonusType2 = value;}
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


		public ThemeCampWarTaskConfig()
		{
			m_HasBonus = true;
		}



		public override bool Initialize()
		{
			// Repeat calls return false while the flag is true, leaving the loaded values
			// untouched.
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
			// Overridden members are assigned through setters that store the value without calling
			// Initialize.
			Group = QueryInt("Group");
			m_Order = QueryInt("Order");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			m_BonusType1 = QueryInt("BonusType1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusType2 = QueryInt("BonusType2");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
