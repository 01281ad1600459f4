/*
 * Pairs a category for the Theme/ThemeThroneForgeConfig_6020 table with its ThemeConfig-derived
 * row type. Each row has Loops, No, Cond, Cond2, Product and four bonus id/count pairs, and fills
 * all thirteen on the first getter call: Initialize checks m_Initialized, and if it is false, runs
 * InitializeGeneratedFields before returning base.Initialize. The static Instance points at the
 * category once base.EndInit has completed.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeThroneForgeConfig_6020Category : ThemeConfigCategory
	{
		public static ThemeThroneForgeConfig_6020Category Instance;

		public override Type ConfigType { get { return typeof (ThemeThroneForgeConfig_6020); } }

		/// <summary>
		/// Table path; only the numeric suffix separates it from the 6000 and 6030 tables.
		/// </summary>
		public override string ConfigFile { get { return "Theme/ThemeThroneForgeConfig_6020"; } }
 
		public override void EndInit()
		{
			base.EndInit();
			// Because the assignment follows base.EndInit, a throw there leaves Instance
			// unchanged. Otherwise the newest category instance wins.
			Instance = this;
		}
	}

        /// <summary>
        /// Row type returned by ConfigType above.
        /// </summary>
        public class ThemeThroneForgeConfig_6020 : ThemeConfig
        {
        protected int m_Loops;
        public override int Loops
        { 
            get {
                // Any first read, through this or another getter, copies every column into its
                // field.
                Initialize();
                return m_Loops;
            }
            protected set {
                m_Loops = value;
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
        protected int m_Cond2;
        public override int Cond2
        { 
            get {
                Initialize();
                return m_Cond2;
            }
            protected set {
                m_Cond2 = value;
            }
        }
        protected string m_Product;
        public override string Product
        { 
            get {
                Initialize();
                return m_Product;
            }
            protected set {
                m_Product = value;
            }
        }
    protected int m_BonusId1;
    /// <summary>
    /// A plain property, not an override. Through a ThemeConfig reference it is not dispatched, so
    /// read it on ThemeThroneForgeConfig_6020.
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
        public ThemeThroneForgeConfig_6020()
        {
            // Set once per instance at construction, ahead of any QueryInt call.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // With the flag false, as on a fresh row, loading proceeds. With it true, this returns
            // false and leaves the stored fields as they are.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }
        /// <summary>
        /// Forbids JIT inlining and optimization of this loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Fields are set through setters or directly. A getter read would call Initialize and
            // loop back into this method while m_Initialized is false.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            Product = QueryString("Product");
        m_BonusId1 = QueryInt("BonusId1");
        m_BonusNum1 = QueryInt("BonusNum1");
        m_BonusId2 = QueryInt("BonusId2");
        m_BonusNum2 = QueryInt("BonusNum2");
        m_BonusId3 = QueryInt("BonusId3");
        m_BonusNum3 = QueryInt("BonusNum3");
        // The fourth bonus pair, read like the others.
        m_BonusId4 = QueryInt("BonusId4");
        m_BonusNum4 = QueryInt("BonusNum4");
        }
    }
}
