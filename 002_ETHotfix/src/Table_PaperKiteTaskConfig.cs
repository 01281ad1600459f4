/*
 * Loads "Theme/PaperKiteTaskConfig" into a ThemeTaskConfigCategory of ThemeTaskConfig rows. Each
 * row overrides Group, TaskId and Cond from its base and adds three bonus id and count pairs. All
 * nine integers are read on the first getter call, before the base Initialize runs. The category
 * stores itself in the static Instance once the base EndInit completes.
 */
using System;
using ETModel;
using SVector3 = ETModel.SVector3;
using SQuaternion = ETModel.SQuaternion;
using FP = Fix64;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class PaperKiteTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static PaperKiteTaskConfigCategory Instance;

		public override Type ConfigType { get { return typeof(PaperKiteTaskConfig); } }
		public override string ConfigFile { get { return "Theme/PaperKiteTaskConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after the base step, so Instance is null until EndInit has run.
			Instance = this;
		}
	}

	public class PaperKiteTaskConfig: ThemeTaskConfig
	{
		protected int m_Group;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		/// <summary>
		/// Base-typed callers read Group through this override, and its getter triggers the load.
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return this.m_Group;
			}
			protected set
			{
				this.m_Group = value;
			}
		}

		/// <summary>
		/// TaskId is also an override, so the base type sees this row's loaded TaskId.
		/// </summary>
		public override int TaskId
		{
			get
			{
				Initialize();
				return this.m_TaskId;
			}
			protected set
			{
				this.m_TaskId = value;
			}
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public PaperKiteTaskConfig() 
		{
			// Set to true because the row carries three bonus pairs.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Later calls return false without querying again.
			if(m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// The overridden members go through their protected setters, which only store the
			// value and do not re-enter Initialize.
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			// Bonus columns are written directly in numbered pairs: BonusId1 with BonusNum1, and
			// so on up to 3.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
