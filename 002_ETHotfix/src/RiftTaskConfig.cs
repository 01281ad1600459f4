/*
 * Loads Theme/RiftTaskConfig as a ThemeTaskConfigCategory of RiftTaskConfig rows. Each row
 * overrides the ThemeTaskConfig members No, TaskId, Cond, TaskArg and Reset, and adds two id and
 * number reward pairs. Base-typed code reaches the overridden values through getters that call
 * Initialize, so any first read loads all nine columns. The category sets Instance after its base
 * EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class RiftTaskConfigCategory: ThemeTaskConfigCategory
	{
		public static RiftTaskConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (RiftTaskConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/RiftTaskConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RiftTaskConfig: ThemeTaskConfig
    {
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_Reset;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;

		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}

			protected set { m_No = value; }
		}

		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}

			protected set { m_TaskId = value; }
		}

		/// <summary>
		/// This Cond is an int read with QueryInt, while RankAchieveTowerConfig reads a long Cond
		/// with QueryLong.
		/// </summary>
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}

			protected set { m_Cond = value; }
		}

		public override int TaskArg
		{
			get
			{
				Initialize();
				return m_TaskArg;
			}

			protected set { m_TaskArg = value; }
		}

		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}

			protected set { m_Reset = value; }
		}
		
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}

			protected set { m_BonusId1 = value; }
		}
		
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}

			protected set { m_BonusNum1 = value; }
		}
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}

			protected set { m_BonusId2 = value; }
		}
		
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}

			protected set { m_BonusNum2 = value; }
		}

		/// <summary>
		/// m_HasBonus is true for these rows, as it is for the other reward-bearing tables here.
		/// </summary>
		public RiftTaskConfig()
        {
			m_HasBonus = true;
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
        /// <summary>
        /// Overridden members go through their protected setters, and the reward pairs go straight
        /// into fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
