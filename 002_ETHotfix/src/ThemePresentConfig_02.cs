/*
 * Row type for the "Theme/ThemePresentConfig_02" table, as named by ThemePresentConfig_02Category.
 * It declares the same five integer columns and IThemePresentConfig as the other present rows. No
 * column is read until some getter calls Initialize; that first call fills every field, then
 * base.Initialize runs.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemePresentConfig_02 : ThemeConfig, IThemePresentConfig
    {
        protected int m_Loops;
		protected int m_No;
		protected int m_Group;
		protected int m_Weight;
		protected int m_MinDraw;
        /// <summary>
        /// Loops, No and Group override ThemeConfig members, so base-typed code reads this row's
        /// values. Weight and MinDraw are declared here.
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
        public ThemePresentConfig_02()
        {
			m_HasBonus = false;
        }

        /// <summary>
        /// The m_Initialized guard makes repeat calls return false without rereading. The first
        /// call loads the columns, then returns whatever base.Initialize reports.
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
            // Values are assigned through setters or straight to fields, never through getters,
            // which would re-enter Initialize.
            Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			m_Weight = QueryInt("Weight");
			m_MinDraw = QueryInt("MinDraw");
        }
    }
}
