/*
 * Holds a task-pool row whose fields load lazily. Each getter calls Initialize, which on the first
 * call fills the backing fields from the named columns and then runs base initialization; later
 * calls return false at once. OnInitialized replaces an empty description with a key built from
 * the row Id. The constants name task ids used by specific play modes, and ids above 10000 count
 * as specific.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 每日任务池
	/// </summary>
	public class PlayTaskPoolConfig : IConfig
	{
		#region 荣耀征程今日大师挑战
		public const int Daily_GJ_Pass_1 = 10001;
		public const int Daily_GJ_Pass_2 = 10002;
		public const int Daily_GJ_Pass_3 = 10003;
		public const int Daily_GJ_Pass_4 = 10004;
		#endregion

		#region 荣耀征程
		public const int GJ_Pass_1 = 20001;
		public const int GJ_Pass_2 = 20002;
		public const int GJ_Pass_3 = 20003;
		public const int GJ_Pass_4 = 20004;
		public const int GJ_Reset = 20005;
		public const int GJ_Power = 20006;
		#endregion

		/// <summary>
		/// 是否专属任务
		/// </summary>
		public bool IsSpecific => Id > 10000;
		
		protected int m_UnlockId;
		protected JumpType m_JumpType;
		protected string m_Desc;
		protected TaskDescType m_TaskDescType;
		protected bool m_Disable;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			// For example, row 20001 with no Desc gets Task_Desc_20001.
			if (string.IsNullOrEmpty(Desc))
				Desc = $"Task_Desc_{Id}";
		}

		public int UnlockId
		{
			get
			{
				Initialize();
				return m_UnlockId;
			}
			protected set
			{
				m_UnlockId = value;
			}
		}


		public JumpType JumpType
		{
			get
			{
				Initialize();
				return m_JumpType;
			}
			protected set
			{
				m_JumpType = value;
			}
		}


		public string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}


		public TaskDescType TaskDescType
		{
			get
			{
				Initialize();
				return m_TaskDescType;
			}
			protected set
			{
				m_TaskDescType = value;
			}
		}


		public bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set
			{
				m_Disable = value;
			}
		}

		public PlayTaskPoolConfig()
		{
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			// Guards against querying the columns twice; m_Initialized is inherited.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			| System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each string names the column read into that field.
			m_UnlockId = QueryInt("UnlockId");
			m_JumpType = QueryEnum<JumpType>("JumpType");
			m_Desc = QueryString("Desc");
			m_TaskDescType = QueryEnum<TaskDescType>("TaskDescType");
			m_Disable = QueryBoolean("Disable");
		}
	}
}
