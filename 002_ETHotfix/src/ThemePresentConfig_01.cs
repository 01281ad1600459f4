/*
 * Row type for the "Theme/ThemePresentConfig_01" table, as named by ThemePresentConfig_01Category.
 * It has the same five integer columns as ThemePresentConfig and also implements
 * IThemePresentConfig. Each getter calls Initialize, which reads all columns with QueryInt on the
 * first call and returns false on later calls once m_Initialized is set.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemePresentConfig_01 : ThemeConfig, IThemePresentConfig
    {
        protected int m_Loops;
		protected int m_No;
		protected int m_Group;
		protected int m_Weight;
		protected int m_MinDraw;
        /// <summary>
        /// This getter and the others below load the full row before returning. A protected setter
        /// stores its value without loading.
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
        public ThemePresentConfig_01()
        {
			m_HasBonus = false;
        }

        /// <summary>
        /// On first use, the generated fields are filled before base.Initialize runs, and
        /// base.Initialize's result is returned. After that, the method returns false and leaves
        /// the fields as they are.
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
            // Only setters and fields are written here, because reading a getter would call
            // Initialize from inside itself.
            Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			m_Weight = QueryInt("Weight");
			m_MinDraw = QueryInt("MinDraw");
        }
    }
}
