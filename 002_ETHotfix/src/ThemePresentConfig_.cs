/*
 * Defines the present table. ThemePresentConfigCategory loads "Theme/ThemePresentConfig" with
 * ThemePresentConfig as its row type and exposes itself through a static Instance once EndInit
 * finishes. Each row is a ThemeConfig that also implements IThemePresentConfig. Its five integer
 * columns load on the first getter call, when Initialize reads them all and then calls the base.
 * Loops, No and Group override ThemeConfig members, while Weight and MinDraw are declared on this
 * type itself.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]   
	public class ThemePresentConfigCategory : ThemeConfigCategory
	{
	    public static ThemePresentConfigCategory Instance;
		public override Type ConfigType { get { return typeof(ThemePresentConfig); } }
		public override string ConfigFile { get { return "Theme/ThemePresentConfig"; } }
	    /// <summary>
	    /// Instance is assigned after base.EndInit, so it refers to a category whose base loading
	    /// has completed. A later EndInit replaces it.
	    /// </summary>
	    public override void EndInit()
	    {
	        base.EndInit();
	        Instance = this;
	    }
	}
    public class ThemePresentConfig : ThemeConfig, IThemePresentConfig
    {
        protected int m_Loops;
		protected int m_No;
		protected int m_Group;
		protected int m_Weight;
		protected int m_MinDraw;
        /// <summary>
        /// Every getter calls Initialize first, so the first property read fills all five fields. A
        /// protected setter only stores its value.
        /// </summary>
        public override int Loops
		{
            get
            {
                Initialize();
                return m_Loops;
            }
            protected set
            {
                m_Loops = value;
            }
        }
        public override int No
		{
            get
            {
                Initialize();
                return m_No;
            }
            protected set
            {
                m_No = value;
            }
        }
        public override int Group
		{
            get
            {
                Initialize();
                return m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }
        public int Weight
		{
            get
            {
                Initialize();
                return m_Weight;
            }
            protected set
            {
                m_Weight = value;
            }
        }
        public int MinDraw
		{
            get
            {
                Initialize();
                return m_MinDraw;
            }
            protected set
            {
                m_MinDraw = value;
            }
        }
        public ThemePresentConfig()
        {
			m_HasBonus = false;
        }

        /// <summary>
        /// Returns false if the row is already loaded. Otherwise it fills the five columns before
        /// base.Initialize runs and returns that call's result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Loops, No and Group are set through their protected setters, and Weight and MinDraw
            // go straight to their fields. Neither path calls Initialize, which a getter here
            // would.
            Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			m_Weight = QueryInt("Weight");
			m_MinDraw = QueryInt("MinDraw");
        }
    }
}
