/*
 * Pairs a category for the Theme/ThemeStepChargeTaskConfig_529 table with the row type that its
 * ConfigType names. A row reads its eleven columns on demand: any getter calls Initialize, which,
 * while m_Initialized is false, copies every column into protected fields via QueryInt or
 * QueryString and then defers to base.Initialize. The category publishes itself through the static
 * Instance once base.EndInit has returned.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeStepChargeTaskConfig_529Category : ThemeTaskConfigCategory
	{
		public static ThemeStepChargeTaskConfig_529Category Instance;

		/// <summary>
		/// Ties this category to the row class declared later in this file.
		/// </summary>
		public override Type ConfigType { get { return typeof (ThemeStepChargeTaskConfig_529); } }

		public override string ConfigFile { get { return "Theme/ThemeStepChargeTaskConfig_529"; } }
 
		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after base.EndInit returns, so if that call throws, Instance keeps its
			// earlier value. Each completed EndInit on another instance overwrites it.
			Instance = this;
		}
	}

    public class ThemeStepChargeTaskConfig_529 : ThemeTaskConfig
    {
        protected int m_Group;
        public override int Group
        { 
            get {
                // Any getter, this one included, loads all eleven columns the first time it runs.
                // The returned bool is ignored.
                Initialize();
                return m_Group;
            }
            protected set {
                m_Group = value;
            }
        }
        protected int m_No;
        public override int No
        { 
            get {
                Initialize();
                return m_No;
            }
            protected set {
                m_No = value;
            }
        }
        protected int m_Cond;
        public override int Cond
        { 
            get {
                Initialize();
                return m_Cond;
            }
            protected set {
                m_Cond = value;
            }
        }
        protected string m_Desc;
        public override string Desc
        { 
            get {
                Initialize();
                return m_Desc;
            }
            protected set {
                m_Desc = value;
            }
        }
        protected string m_Worth;
        public override string Worth
        { 
            get {
                Initialize();
                return m_Worth;
            }
            protected set {
                m_Worth = value;
            }
        }
    protected int m_BonusId1;
    /// <summary>
    /// A plain public property rather than an override, so code holding only a ThemeTaskConfig
    /// reference won't dispatch to it.
    /// </summary>
    public int BonusId1
    { 
        get {
            Initialize();
            return m_BonusId1;
        }
        protected set {
            m_BonusId1 = value;
        }
    }
    protected int m_BonusNum1;
    public int BonusNum1
    { 
        get {
            Initialize();
            return m_BonusNum1;
        }
        protected set {
            m_BonusNum1 = value;
        }
    }
    protected int m_BonusId2;
    public int BonusId2
    { 
        get {
            Initialize();
            return m_BonusId2;
        }
        protected set {
            m_BonusId2 = value;
        }
    }
    protected int m_BonusNum2;
    public int BonusNum2
    { 
        get {
            Initialize();
            return m_BonusNum2;
        }
        protected set {
            m_BonusNum2 = value;
        }
    }
    protected int m_BonusId3;
    public int BonusId3
    { 
        get {
            Initialize();
            return m_BonusId3;
        }
        protected set {
            m_BonusId3 = value;
        }
    }
    protected int m_BonusNum3;
    public int BonusNum3
    { 
        get {
            Initialize();
            return m_BonusNum3;
        }
        protected set {
            m_BonusNum3 = value;
        }
    }
        public ThemeStepChargeTaskConfig_529()
        {
            // The inherited m_HasBonus becomes true at construction, before any column load takes
            // place.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // On the first call the flag is false, so loading proceeds. Once it is true, the
            // method returns false immediately and every getter hands back the fields already
            // stored.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }
        /// <summary>
        /// This attribute stops the JIT from inlining or optimizing the loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Only writes happen here. Reading a getter instead would re-enter Initialize while
            // m_Initialized is still false and call this method again.
            Group = QueryInt("Group");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Desc = QueryString("Desc");
            Worth = QueryString("Worth");
        m_BonusId1 = QueryInt("BonusId1");
        m_BonusNum1 = QueryInt("BonusNum1");
        m_BonusId2 = QueryInt("BonusId2");
        m_BonusNum2 = QueryInt("BonusNum2");
        m_BonusId3 = QueryInt("BonusId3");
        m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
