/*
 * Declares a task row type read from "Theme/ThemeHeroGainTaskConfig", and its category. The
 * category reports the row type and path to its base, then publishes itself as Instance after base
 * EndInit. A row's ten int columns stay unread until a property getter calls Initialize.
 * Initialize fills them with QueryInt and then runs the base Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class ThemeHeroGainTaskConfigCategory : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Holds nothing until EndInit completes. The last category object to finish it is the one
        /// kept.
        /// </summary>
        public static ThemeHeroGainTaskConfigCategory Instance;

        public override System.Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig"; }
        }

        public override void EndInit()
        {
            // Instance is assigned only after base.EndInit returns.
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeHeroGainTaskConfig : ThemeTaskConfig
    {
        public ThemeHeroGainTaskConfig()
        {
            // The inherited bonus flag is set at construction for every row of this type.
            m_HasBonus = true;
		}

        // Auto generated code

        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        /// <summary>
        /// BonusId/BonusNum pairs 1 to 3, declared on this class only.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

		/// <summary>
		/// Getters run Initialize before returning, so the first property read loads No, TaskId,
		/// Cond, TaskArg and all bonus fields together.
		/// </summary>
		public override int No
		{
			get { Initialize(); return m_No;}
			protected set { m_No = value; }
		}

		public override int TaskId
		{
			get { Initialize(); return m_TaskId;}
			protected set { m_TaskId = value; }
		}

		public override int Cond
		{
			get { Initialize(); return m_Cond;}
			protected set { m_Cond = value; }
		}

		public override int TaskArg
		{
			get { Initialize(); return m_TaskArg;}
			protected set { m_TaskArg = value; }
		}

		public int BonusId1
		{
			get { Initialize(); return m_BonusId1;}
			protected set { m_BonusId1 = value; }
		}

		public int BonusNum1
		{
			get { Initialize(); return m_BonusNum1;}
			protected set { m_BonusNum1 = value; }
		}

		public int BonusId2
		{
			get { Initialize(); return m_BonusId2;}
			protected set { m_BonusId2 = value; }
		}

		public int BonusNum2
		{
			get { Initialize(); return m_BonusNum2;}
			protected set { m_BonusNum2 = value; }
		}

		public int BonusId3
		{
			get { Initialize(); return m_BonusId3;}
			protected set { m_BonusId3 = value; }
		}

		public int BonusNum3
		{
			get { Initialize(); return m_BonusNum3;}
			protected set { m_BonusNum3 = value; }
		}



#region Initialization

        /// <summary>
        /// Returns false when m_Initialized is already true. Otherwise it reads the columns and
        /// returns the base result, which getters discard.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
		}
		 
        /// <summary>
        /// Prevents the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Only setters and fields are written here. A getter would re-enter Initialize before
            // base.Initialize has run.
            No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
#endregion
	}
}
