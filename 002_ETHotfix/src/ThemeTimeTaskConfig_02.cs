/*
 * Pairs a category for the Theme/ThemeTimeTaskConfig_02 table with its row type. The row has the
 * same No, TaskId, Cond, TaskArg and Reset columns as ThemeTimeTaskConfig, but four bonus id/count
 * pairs instead of one, thirteen columns in all. Any getter calls Initialize, which returns false
 * when m_Initialized is true and otherwise copies every column into its field through QueryInt
 * before returning base.Initialize's result. Instance is published after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTimeTaskConfig_02Category : ThemeTaskConfigCategory
	{
		public static ThemeTimeTaskConfig_02Category Instance;

		public override Type ConfigType { get { return typeof (ThemeTimeTaskConfig_02); } }

		/// <summary>
		/// Table path, distinct from ThemeTimeTaskConfig's only by the _02 suffix.
		/// </summary>
		public override string ConfigFile { get { return "Theme/ThemeTimeTaskConfig_02"; } }
 
		public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit completes, so a throw leaves Instance unchanged. A later
			// category instance replaces it.
			Instance = this;
		}
	}

    /// <summary>
    /// Row type returned by ConfigType above.
    /// </summary>
    public class ThemeTimeTaskConfig_02 : ThemeTaskConfig
    {
        protected int m_No;
        public override int No
        { 
            get {
                // Reading No first loads all thirteen columns. The getter ignores Initialize's
                // bool.
                Initialize();
                return m_No;
            }
            protected set {
                m_No = value;
            }
        }
        protected int m_TaskId;
        /// <summary>
        /// Overrides the base TaskId, so a ThemeTaskConfig reference dispatches here and gets this
        /// row's value.
        /// </summary>
        public override int TaskId
        { 
            get {
                Initialize();
                return m_TaskId;
            }
            protected set {
                m_TaskId = value;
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
        protected int m_TaskArg;
        public override int TaskArg
        { 
            get {
                Initialize();
                return m_TaskArg;
            }
            protected set {
                m_TaskArg = value;
            }
        }
        protected int m_Reset;
        public override int Reset
        { 
            get {
                Initialize();
                return m_Reset;
            }
            protected set {
                m_Reset = value;
            }
        }
    protected int m_BonusId1;
    /// <summary>
    /// Unlike TaskId, this is not an override; base-typed references won't dispatch here, so use
    /// ThemeTimeTaskConfig_02.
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
    protected int m_BonusId4;
    public int BonusId4
    { 
        get {
            Initialize();
            return m_BonusId4;
        }
        protected set {
            m_BonusId4 = value;
        }
    }
    protected int m_BonusNum4;
    public int BonusNum4
    { 
        get {
            Initialize();
            return m_BonusNum4;
        }
        protected set {
            m_BonusNum4 = value;
        }
    }
        public ThemeTimeTaskConfig_02()
        {
            // The inherited m_HasBonus is set to true at construction, before Initialize runs.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Trace: a new row has the flag false, so the first call loads. A call made after the
            // flag turns true returns false and skips every QueryInt.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }
        /// <summary>
        /// Tells the JIT not to inline or optimize this loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Values go in through setters or fields only. Reading a getter would call Initialize
            // and recurse here while m_Initialized is false.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            Reset = QueryInt("Reset");
        m_BonusId1 = QueryInt("BonusId1");
        m_BonusNum1 = QueryInt("BonusNum1");
        m_BonusId2 = QueryInt("BonusId2");
        m_BonusNum2 = QueryInt("BonusNum2");
        m_BonusId3 = QueryInt("BonusId3");
        m_BonusNum3 = QueryInt("BonusNum3");
        // The fourth pair, absent from the plain ThemeTimeTaskConfig row.
        m_BonusId4 = QueryInt("BonusId4");
        m_BonusNum4 = QueryInt("BonusNum4");
        }
    }
}
