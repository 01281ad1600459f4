/*
 * Lazily loads one present-table row with five integer columns. Every public getter first calls
 * Initialize. On its first effective run, Initialize copies the Loops, No, Group, Weight and
 * MinDraw columns into the backing fields through QueryInt, then hands off to the base Initialize.
 * The fields hold their zero defaults until a getter or a direct Initialize call starts that load.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// Implements IThemePresentConfig. Loops, No and Group override members of ThemeConfig, while
    /// Weight and MinDraw exist only on this type.
    /// </summary>
    public class ThemePresentConfig_05: ThemeConfig, IThemePresentConfig
    {
        //档位
        protected int m_Loops = 0;
        //索引
        protected int m_No = 0;
        //组合1、2、3
        protected int m_Group = 0;
        //权重
        protected int m_Weight = 0;
        //最少需要抽到几次，默认0，大于1即生效
        protected int m_MinDraw = 0;
        
        /// <summary>
        /// 档位
        /// </summary>
        public override int Loops
        {
            get
            {
                this.Initialize();
                return this.m_Loops;
            }

            protected set
            {
                this.m_Loops = value;
            }
        }
        
        /// <summary>
        /// 索引
        /// </summary>
        public override int No
        {
            get
            {
                this.Initialize();
                return this.m_No;
            }
            
            protected set
            {
                this.m_No = value;
            }
        }
        
        /// <summary>
        /// 组合1、2、3
        /// </summary>
        public override int Group
        {
            get
            {
                this.Initialize();
                return this.m_Group;
            }
            
            protected set
            {
                this.m_Group = value;
            }
        }
        
        /// <summary>
        /// 权重
        /// </summary>
        public int Weight
        {
            get
            {
                this.Initialize();
                return this.m_Weight;
            }
            
            protected set
            {
                this.m_Weight = value;
            }
        }
        
        /// <summary>
        /// 最少需要抽到几次，默认0，大于1即生效
        /// </summary>
        public int MinDraw
        {
            get
            {
                this.Initialize();
                return this.m_MinDraw;
            }
            
            protected set
            {
                this.m_MinDraw = value;
            }
        }

        public ThemePresentConfig_05()
        {
            // Clears the inherited m_HasBonus flag for every row of this table.
            this.m_HasBonus = false;
        }
        
        public override bool Initialize()
        {
            // This class only reads m_Initialized, so later calls skip the reload only if the base
            // Initialize sets it. A false return marks a call that did no work.
            if (m_Initialized) return false;

            // The columns are copied before the base step runs, so the fields are already filled
            // when it executes.
            InitializeGeneratedFields();

            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Only setters and direct field writes appear here, never getters. A getter would call
            // Initialize again before the flag is set and recurse without end.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Group = this.QueryInt("Group");
            this.m_Weight = this.QueryInt("Weight");
            this.m_MinDraw = this.QueryInt("MinDraw");
        }
    }
}
