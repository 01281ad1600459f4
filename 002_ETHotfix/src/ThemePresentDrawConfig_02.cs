/*
 * Binds the second numbered present-draw table to its row type ThemePresentDrawConfig_02 and to
 * the file Theme/ThemePresentDrawConfig_02. Once base.EndInit returns, the category stores itself
 * in the static Instance. Rows expose No, DrawItem and DrawNum. The first getter call on a row
 * runs Initialize, which reads all three columns with QueryInt in one pass and then calls the base
 * Initialize.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ETModel.ConfigAttribute((ushort)ETModel.ConfigAddType.HOTFIX)]
    public class ThemePresentDrawConfig_02Category: ThemeConfigCategory
    {
        /// <summary>
        /// Remains null until EndInit finishes. Another instance finishing EndInit later replaces
        /// it.
        /// </summary>
        public static ThemePresentDrawConfig_02Category Instance;
        public override Type ConfigType
        {
            get
            {
                return typeof (ThemePresentDrawConfig_02);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemePresentDrawConfig_02";
            }
        }

        public override void EndInit()
        {
            // Instance is set only after the base step returns, so an exception there leaves it
            // untouched.
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// No overrides a ThemeConfig member. DrawItem and DrawNum exist only on this type, and all
    /// three start at zero.
    /// </summary>
    public class ThemePresentDrawConfig_02: ThemeConfig, IThemePresentDrawConfig
    {
        //档位
        protected int m_No = 0;
        //抽中物品ID
        protected int m_DrawItem = 0;
        //掉落数量
        protected int m_DrawNum = 0;
        
        /// <summary>
        /// 档位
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
        /// 抽中物品ID
        /// </summary>
        public int DrawItem
        {
            get
            {
                this.Initialize();
                return this.m_DrawItem;
            }
            
            protected set
            {
                this.m_DrawItem = value;
            }
        }
        
        /// <summary>
        /// 掉落数量
        /// </summary>
        public int DrawNum
        {
            get
            {
                this.Initialize();
                return this.m_DrawNum;
            }
            
            protected set
            {
                this.m_DrawNum = value;
            }
        }

        public ThemePresentDrawConfig_02()
        {
            this.m_HasBonus = false;
        }
        
        public override bool Initialize()
        {
            // Because this class never writes m_Initialized, repeat calls skip the reload only if
            // the base Initialize sets it.
            if (m_Initialized) return false;

            // Filling the fields first means the base step runs with loaded values in place.
            InitializeGeneratedFields();

            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Only the No setter and direct field writes are used. A getter here would call
            // Initialize again before the flag is set and recurse.
            this.No = this.QueryInt("No");
            this.m_DrawItem = this.QueryInt("DrawItem");
            this.m_DrawNum = this.QueryInt("DrawNum");
        }
    }
}
