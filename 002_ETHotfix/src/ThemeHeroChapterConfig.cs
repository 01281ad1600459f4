/*
 * Declares a chapter-style config row read from "Theme/ThemeHeroChapterConfig", and the category
 * that loads it. The category returns the row type and path, runs its base EndInit, and then
 * exposes itself through the static Instance. A row holds sixteen columns, which stay unread until
 * a property getter calls Initialize. Initialize fills them through QueryInt, QueryString and
 * QueryBoolean, and then calls the base Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class ThemeHeroChapterConfigCategory : ThemeChapterConfigCategory
    {
        /// <summary>
        /// Null before EndInit runs. The most recent category to finish EndInit is the one kept.
        /// </summary>
        public static ThemeHeroChapterConfigCategory Instance;

        public override System.Type ConfigType
        {
            get { return typeof(ThemeHeroChapterConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroChapterConfig"; }
        }

        public override void EndInit()
        {
            // Instance is assigned after base.EndInit returns. Code reading Instance therefore
            // sees a category whose base setup completed.
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeHeroChapterConfig : ThemeChapterConfig
    {
        public ThemeHeroChapterConfig()
        {
            // The inherited bonus flag is true for every row of this type from construction
            // onward.
            m_HasBonus = true;
		}

        // Auto generated code

        protected int m_Chapter;
        protected int m_Level;
        protected int m_No;
        protected string m_Name;
        protected int m_Map;
        protected int m_PlotId;
        protected int m_PlotId2;
        protected bool m_Repeat;
        protected int m_Delay;
        /// <summary>
        /// Three BonusId/BonusNum pairs, filled from columns of the same names. Unlike the
        /// neighbouring fields, their properties are not overrides.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_PvpId;

		/// <summary>
		/// Every getter runs Initialize before returning its field. The first read of any property
		/// therefore loads the whole row; the protected setters do no loading.
		/// </summary>
		public override int Chapter
		{
			get { Initialize(); return m_Chapter;}
			protected set { m_Chapter = value; }
		}

		public override int Level
		{
			get { Initialize(); return m_Level;}
			protected set { m_Level = value; }
		}

		public override int No
		{
			get { Initialize(); return m_No;}
			protected set { m_No = value; }
		}

		public override string Name
		{
			get { Initialize(); return m_Name;}
			protected set { m_Name = value; }
		}

		public override int Map
		{
			get { Initialize(); return m_Map;}
			protected set { m_Map = value; }
		}

		public override int PlotId
		{
			get { Initialize(); return m_PlotId;}
			protected set { m_PlotId = value; }
		}

		public override int PlotId2
		{
			get { Initialize(); return m_PlotId2;}
			protected set { m_PlotId2 = value; }
		}

		public override bool Repeat
		{
			get { Initialize(); return m_Repeat;}
			protected set { m_Repeat = value; }
		}

		public override int Delay
		{
			get { Initialize(); return m_Delay;}
			protected set { m_Delay = value; }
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

		/// <summary>
		/// PvpId overrides a base member, while the bonus properties just above it exist only on
		/// this class.
		/// </summary>
		public override int PvpId
		{
			get { Initialize(); return m_PvpId;}
			protected set { m_PvpId = value; }
		}



#region Initialization

        /// <summary>
        /// Returns false when m_Initialized is already set. Otherwise it loads the row's columns
        /// and returns the base Initialize result, which getters ignore. This class never sets
        /// m_Initialized itself.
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
            // Only setters and backing fields are written here. Calling a getter would invoke
            // Initialize again before base.Initialize has run.
            Chapter = QueryInt("Chapter");
			Level = QueryInt("Level");
			No = QueryInt("No");
			Name = QueryString("Name");
			Map = QueryInt("Map");
			PlotId = QueryInt("PlotId");
			PlotId2 = QueryInt("PlotId2");
			// Repeat is the one column read as a boolean, and Name the one read as a string. All
			// other columns are ints.
			Repeat = QueryBoolean("Repeat");
			Delay = QueryInt("Delay");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			PvpId = QueryInt("PvpId");
		}
#endregion
	}
}
