/*
 * Declares a config row type read from "Theme/ThemeGiftTaskConfig_4", and its loading category.
 * ConfigType and ConfigFile tell the base category what to load. EndInit then publishes the
 * category as Instance. Each row stays unread until a property getter calls Initialize; that fills
 * all ten columns through the inherited Query helpers and then runs the base Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class ThemeGiftTaskConfig_4Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Holds the category only once EndInit has run. A later category to finish EndInit
        /// overwrites it.
        /// </summary>
        public static ThemeGiftTaskConfig_4Category Instance;

        public override System.Type ConfigType
        {
            get { return typeof(ThemeGiftTaskConfig_4); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeGiftTaskConfig_4"; }
        }

        public override void EndInit()
        {
            // Base setup comes first. If it throws, Instance is left as it was.
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeGiftTaskConfig_4 : ThemeTaskConfig
    {
        public ThemeGiftTaskConfig_4()
        {
            // Sets the inherited bonus flag at construction, so it holds before any column is
            // read.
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
		/// The getter runs Initialize, so reading Group alone still loads Icon, the bonus pairs and
		/// every other column.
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
        /// Returns false early when m_Initialized is already true. Otherwise it loads this type's
        /// columns first and returns what the base Initialize returns. Getters discard that value.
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
            // Every value is fetched by a column key spelled like its property. Only setters and
            // fields are used, because a getter would re-enter Initialize before the base has run.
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
