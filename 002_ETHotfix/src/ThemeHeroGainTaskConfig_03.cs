/*
 * Declares a task row type read from "Theme/ThemeHeroGainTaskConfig_03", and the category that
 * loads it. The category supplies its row type and path and, after base EndInit, stores itself in
 * Instance. A row's ten int columns load on the first getter call: Initialize reads them with
 * QueryInt and then calls the base Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class ThemeHeroGainTaskConfig_03Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Unset until EndInit runs. Only the last category object to finish EndInit is kept.
        /// </summary>
        public static ThemeHeroGainTaskConfig_03Category Instance;

        public override System.Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_03); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_03"; }
        }

        public override void EndInit()
        {
            // Instance is published only once base.EndInit has returned without throwing.
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeHeroGainTaskConfig_03 : ThemeTaskConfig
    {
        public ThemeHeroGainTaskConfig_03()
        {
            // Sets the inherited bonus flag before any column is loaded.
            m_HasBonus = true;
		}

        // Auto generated code

        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        /// <summary>
        /// BonusId/BonusNum pairs 1 to 3. Their properties exist only on this class.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

		/// <summary>
		/// Getters call Initialize before returning, so reading No on a fresh row loads all ten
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
        /// Returns false once m_Initialized is true. Otherwise it loads the columns and returns the
        /// base Initialize result, which getters ignore.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
		}
		 
        /// <summary>
        /// Stops the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Only setters and backing fields are written here, since a getter would call
            // Initialize again before base.Initialize has run.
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
