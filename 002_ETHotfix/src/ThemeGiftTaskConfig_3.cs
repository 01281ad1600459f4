/*
 * Declares a config row type filled from the table at "Theme/ThemeGiftTaskConfig_3", and the
 * category that loads it. The category reports the row type and file path, then stores itself in
 * Instance after its base EndInit. Rows load lazily: the first getter call runs Initialize, which
 * reads every column by key and then hands off to the base Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class ThemeGiftTaskConfig_3Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null until EndInit completes. If a second category object finishes EndInit, it replaces
        /// the first.
        /// </summary>
        public static ThemeGiftTaskConfig_3Category Instance;

        public override System.Type ConfigType
        {
            get { return typeof(ThemeGiftTaskConfig_3); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeGiftTaskConfig_3"; }
        }

        public override void EndInit()
        {
            // Instance is set only after base.EndInit returns, so it never refers to a category
            // whose base setup threw.
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeGiftTaskConfig_3 : ThemeTaskConfig
    {
        public ThemeGiftTaskConfig_3()
        {
            m_HasBonus = true;
		}

        // Auto generated code

        protected int m_Group;
        protected int m_No;
        protected int m_Cond;
        protected string m_Icon;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

		/// <summary>
		/// Each getter calls Initialize before returning its field, so the first read of any
		/// property loads every column of the row. The setters are protected and do no loading.
		/// </summary>
		public override int Group
		{
			get { Initialize(); return m_Group;}
			protected set { m_Group = value; }
		}

		public override int No
		{
			get { Initialize(); return m_No;}
			protected set { m_No = value; }
		}

		public override int Cond
		{
			get { Initialize(); return m_Cond;}
			protected set { m_Cond = value; }
		}

		public override string Icon
		{
			get { Initialize(); return m_Icon;}
			protected set { m_Icon = value; }
		}

		/// <summary>
		/// BonusId1 through BonusNum3 are new members, not overrides, so code holding only the base
		/// type cannot reach them.
		/// </summary>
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
        /// Returns false once m_Initialized is set. Otherwise it loads the columns and returns the
        /// base result, which the getters ignore. Nothing in this class sets m_Initialized, so
        /// skipping repeat loads depends on the base.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
		}
		 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Values go through setters or straight into backing fields, never through getters. A
            // getter here would call Initialize again before base.Initialize has run.
            Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Icon = QueryString("Icon");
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
