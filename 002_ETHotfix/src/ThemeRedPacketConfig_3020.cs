/*
 * Binds the red-packet table ThemeRedPacketConfig_3020 to its row type and to the file
 * Theme/ThemeRedPacketConfig_3020, and stores the category in the static Instance once
 * base.EndInit returns. Each row holds Loops, No and Name. The first getter call runs Initialize,
 * which fills the two integers through QueryInt and the name through QueryString, then calls the
 * base Initialize.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ETModel.ConfigAttribute((ushort)ETModel.ConfigAddType.HOTFIX)]
    public class ThemeRedPacketConfig_3020Category: ThemeConfigCategory
    {
        /// <summary>
        /// Stays null until EndInit finishes. The last instance to finish it is kept.
        /// </summary>
        public static ThemeRedPacketConfig_3020Category Instance;
        public override Type ConfigType
        {
            get
            {
                return typeof (ThemeRedPacketConfig_3020);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeRedPacketConfig_3020";
            }
        }

        public override void EndInit()
        {
            // Instance is written only after the base step returns, so an exception there leaves
            // it unchanged.
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Same three-column layout as ThemeRedPacketConfig. Every property overrides a ThemeConfig
    /// member.
    /// </summary>
    public class ThemeRedPacketConfig_3020: ThemeConfig
    {
        //档位
        protected int m_Loops = 0;
        //索引
        protected int m_No = 0;
        //名字
        protected string m_Name;
        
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
        /// 名字
        /// </summary>
        public override string Name
        {
            get
            {
                // The name field starts as null and is filled only by the load this call triggers.
                this.Initialize();
                return this.m_Name;
            }
            
            protected set
            {
                this.m_Name = value;
            }
        }

        public ThemeRedPacketConfig_3020()
        {
            this.m_HasBonus = false;
        }
        
        public override bool Initialize()
        {
            // m_Initialized is only read here, so repeat calls skip the reload only if the base
            // Initialize sets it.
            if (m_Initialized) return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Only setters are used. A getter would call Initialize again before the flag is set
            // and recurse without end.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Name = this.QueryString("Name");
        }
    }
}
