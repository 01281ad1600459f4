/*
 * Defines the lucky-code task table on the theme-task bases. Each row holds five integer columns,
 * No, TaskId, Cond, TaskArg and Reset, all of which override ThemeTaskConfig members. The category
 * loads Theme/LuckyCodeTaskConfig and then registers itself as the static Instance. Rows fill
 * every column on the first getter call.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class LuckyCodeTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static LuckyCodeTaskConfigCategory Instance;

		public override Type ConfigType { get => typeof(LuckyCodeTaskConfig); }
		public override string ConfigFile { get => "Theme/LuckyCodeTaskConfig"; }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class LuckyCodeTaskConfig : ThemeTaskConfig
	{
		/// <summary>
		/// All five columns are plain ints; Cond and TaskArg are stored as read, with no mapping to
		/// an enum.
		/// </summary>
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_Reset;

		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set
			{
				m_TaskId = value;
			}
		}
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override int TaskArg
		{
			get
			{
				Initialize();
				return m_TaskArg;
			}
			protected set
			{
				m_TaskArg = value;
			}
		}
		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		public LuckyCodeTaskConfig()
		{
			// Task rows carry no bonus columns, so the inherited flag is set to false.
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Every assignment goes through an overriding setter, which touches only its field.
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");
		}
	}
}
