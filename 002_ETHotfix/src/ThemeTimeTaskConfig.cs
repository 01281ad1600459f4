/*
 * Pairs a category for the Theme/ThemeTimeTaskConfig table with a row type that has No, TaskId,
 * Cond, TaskArg, Reset and a single bonus id/count pair. Every getter calls Initialize, which,
 * while m_Initialized is false, reads all seven columns through QueryInt and returns
 * base.Initialize's result. The static Instance is set after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTimeTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static ThemeTimeTaskConfigCategory Instance;

		public override Type ConfigType { get { return typeof (ThemeTimeTaskConfig); } }

		public override string ConfigFile { get { return "Theme/ThemeTimeTaskConfig"; } }
 
		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so a throw there keeps the old Instance. Each later
			// EndInit overwrites it.
			Instance = this;
		}
	}

    public class ThemeTimeTaskConfig : ThemeTaskConfig
    {
        protected int m_No;
        public override int No
        { 
            get {
                // The first read of any property loads all seven columns at once.
                Initialize();
                return m_No;
            }
            protected set {
                m_No = value;
            }
        }
        protected int m_TaskId;
        /// <summary>
        /// Unlike the step-charge rows, time task rows read TaskId, TaskArg and Reset instead of
        /// Group, Desc and Worth.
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
    /// Not an override, so a ThemeTaskConfig reference does not dispatch to it. This row carries
    /// only this one pair.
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
        public ThemeTimeTaskConfig()
        {
            // Set at construction, before any column is read.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // A fresh row has the flag false and loads. Once the flag is true, this returns false
            // and the fields stay as stored.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }
        /// <summary>
        /// The JIT may neither inline nor optimize this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Only writes. A getter read would call Initialize and re-enter here while
            // m_Initialized is false.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            Reset = QueryInt("Reset");
        m_BonusId1 = QueryInt("BonusId1");
        m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
