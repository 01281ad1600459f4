/*
 * Declares a task row type read from "Theme/ThemeHeroGainTaskConfig_02", and its category. The
 * category tells its base which type and file to load and sets the static Instance once base
 * EndInit returns. Rows fill their ten int columns lazily: the first getter calls Initialize,
 * which queries each column by key and then calls the base Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class ThemeHeroGainTaskConfig_02Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null before EndInit. A later category object to run EndInit overwrites it.
        /// </summary>
        public static ThemeHeroGainTaskConfig_02Category Instance;

        public override System.Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_02); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_02"; }
        }

        public override void EndInit()
        {
            // Base setup finishes before Instance is published. If it throws, Instance is not set.
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeHeroGainTaskConfig_02 : ThemeTaskConfig
    {
        public ThemeHeroGainTaskConfig_02()
        {
            // Every row of this type carries the inherited bonus flag from construction.
            m_HasBonus = true;
		}

        // Auto generated code

        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        /// <summary>
        /// Three BonusId/BonusNum pairs. These properties are new on this class, not overrides.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

		/// <summary>
		/// Each getter calls Initialize first, so any property read on a fresh row loads all its
		/// columns.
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
        /// Returns false without work if m_Initialized is set. Otherwise it loads the columns and
        /// returns what the base Initialize returns.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
		}
		 
        /// <summary>
        /// Keeps the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Column keys match property names. Getters are avoided here because each would call
            // Initialize again before the base has run.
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
