/*
 * Holds one row of a half-anniversary question-task table and serves its columns as read-only
 * properties that load lazily. Every getter first calls Initialize. On the first pass, Initialize
 * copies each column from the row by name through QueryInt into the backing fields and then hands
 * over to the base class. Reads after that return the stored values. Rewards are kept as three id
 * and count pairs.
 */
namespace ETHotfix
{
	public class HalfAnniversaryQuestionTaskConfig : ThemeTaskConfig
	{
		/// <summary>
		/// These backing fields stay at zero until InitializeGeneratedFields fills them, and only
		/// the getters start that load.
		/// </summary>
		protected int m_Group;
		protected int m_TaskId;
		protected int m_TaskArg;
		protected int m_Cond;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set => m_Group = value;
		}

		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set => m_TaskId = value;
		}

		public override int TaskArg
		{
			get
			{
				Initialize();
				return m_TaskArg;
			}
			protected set => m_TaskArg = value;
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set => m_Cond = value;
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set => m_BonusId1 = value;
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set => m_BonusNum1 = value;
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set => m_BonusId2 = value;
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set => m_BonusNum2 = value;
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set => m_BonusId3 = value;
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set => m_BonusNum3 = value;
		}


		public HalfAnniversaryQuestionTaskConfig()
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false at once when m_Initialized is already set, so a repeated getter call
			// costs only this check. This class never sets the flag itself.
			if (m_Initialized)
			{
				return false;
			}

			// Columns are copied before base.Initialize is called, so the base step runs with this
			// row's values already stored. The result is whatever the base returns.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// The protected setters only store the value and, unlike the getters, never call
			// Initialize, so assigning through them here cannot recurse.
			Group = base.QueryInt("Group");

			TaskId = base.QueryInt("TaskId");

			TaskArg = base.QueryInt("TaskArg");

			Cond = base.QueryInt("Cond");

			// Bonus fields are written straight to their backing fields. This stores the same
			// value the setters would.
			m_BonusId1 = base.QueryInt("BonusId1");

			m_BonusNum1 = base.QueryInt("BonusNum1");

			m_BonusId2 = base.QueryInt("BonusId2");

			m_BonusNum2 = base.QueryInt("BonusNum2");

			m_BonusId3 = base.QueryInt("BonusId3");

			m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}
