/*
 * Loads preview rows from the ActivityPreviewConfig file under the LocalAllServer category type,
 * and the category publishes itself through Instance once EndInit runs. Unlike the activity
 * categories, it derives straight from ACategory and builds no loops or sale tables. Each
 * ActivityPreviewConfig fills its fields lazily when a property getter first calls Initialize.
 * GetThemeGroupConfig links a row to its theme group through ThemesConfigCategory.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config((int)CategoryType.LocalAllServer)]
    public class ActivityPreviewConfigCategory : ACategory<ActivityPreviewConfig>
    {
        /// <summary>
        /// Null until EndInit has run.
        /// </summary>
        public static ActivityPreviewConfigCategory Instance;

        public override Type ConfigType { get { return typeof(ActivityPreviewConfig); } }
        public override string ConfigFile { get { return "ActivityPreviewConfig"; } }

        public override void EndInit()
        {
            base.EndInit();

            Instance = this;
        }
    }

    //预告
    public class ActivityPreviewConfig : IConfig
    {
        /// <summary>
        /// Named values that are neither in numeric order nor gap-free; nothing in this file
        /// compares against them.
        /// </summary>
        public const int Limited21 = 1;
        public const int Limited22 = 2;
        public const int Limited23 = 3;
        public const int Limited5 = 4;
        public const int Limited24 = 5;
        public const int Limited26 = 6;
        public const int Sevenhappy01 = 7;
        public const int Sevenhappy02 = 8;
        public const int Sevenhappy03 = 9;
        public const int Sevenhappy04 = 10;
        public const int Sevenhappy05 = 11;
        public const int Sevenhappy06 = 12;
        public const int Limited001 = 13;
        public const int Limited002 = 14;
        public const int Limited003 = 15;
        public const int Limited004 = 16;
        public const int Limited012 = 17;
        public const int Limited013 = 18;
        public const int Limited014 = 19;
        public const int Limited1060 = 20;
        public const int TowerCompetition = 23;
        public const int HeroPoetry = 24;
        public const int BossRise = 43;
        public const int Valentine = 25;
        public const int NationalDay = 26;
        public const int GodFall1 = 27;
        public const int ThemeShape = 28;
        public const int ThemeThrone = 30;
        public const int VoidClash = 31;
        public const int ThemeShape01 = 32;
        public const int Limited015 = 33;
        public const int Limited016 = 34;
        public const int Limited017 = 35;
        public const int Limited018 = 36;
        public const int HalfAnniversary = 37;
        public const int ThemeThrone01 = 38;
        public const int GodFall2 = 39;
        public const int CampWar = 40;
        public const int ThemeShape02 = 41;
        public const int ThemeThrone02 = 42;
        public const int MidAutumn = 44;
        public const int ThemeShape03 = 45;

        /// <summary>
        /// Backing fields for the properties below, filled only by InitializeGeneratedFields.
        /// </summary>
        protected int m_Unlock;
        protected string m_Name;
        protected string m_BannerName;
        protected string m_Time;
        protected string m_Icon;
        protected int m_Activity;
        protected int m_Theme;
        protected int m_Sort;
        protected bool m_Disable;

        public ThemeGroupConfig GetThemeGroupConfig()
        {
            // A Theme of 0 or less means no theme and returns null without touching
            // ThemesConfigCategory; otherwise the result is whatever GetGroup returns for that
            // value.
            if (Theme <= 0) return null;
            var group = ThemesConfigCategory.Instance.GetGroup(Theme);
            return group;
        }

        public int Unlock { get { this.Initialize(); return this.m_Unlock; } protected set { this.m_Unlock = value; } }                                
        public string Name { get { this.Initialize(); return this.m_Name; } protected set { this.m_Name = value; } }                                
        public string BannerName { get { this.Initialize(); return this.m_BannerName; } protected set { this.m_BannerName = value; } }                                
        public string Time { get { this.Initialize(); return this.m_Time; } protected set { this.m_Time = value; } }                                
        public string Icon { get { this.Initialize(); return this.m_Icon; } protected set { this.m_Icon = value; } }                                
        public int Activity { get { this.Initialize(); return this.m_Activity; } protected set { this.m_Activity = value; } }                                
        public int Theme { get { this.Initialize(); return this.m_Theme; } protected set { this.m_Theme = value; } }                                
        public int Sort { get { this.Initialize(); return this.m_Sort; } protected set { this.m_Sort = value; } }                                
        public bool Disable { get { this.Initialize(); return this.m_Disable; } protected set { this.m_Disable = value; } }                                

        public ActivityPreviewConfig()
        {
            // Preview rows carry no bonuses.
            this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Returns false after the first call; the first call reads the columns and returns the
            // base Initialize result.
            if (m_Initialized) { return false; }
            this.InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// The attributes stop the JIT from inlining or optimizing this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Each backing field is set directly rather than through its setter, and Disable is
            // read as a boolean column.
            this.m_Unlock = this.QueryInt("Unlock");
            this.m_Name = this.QueryString("Name");
            this.m_BannerName = this.QueryString("BannerName");
            this.m_Time = this.QueryString("Time");
            this.m_Icon = this.QueryString("Icon");
            this.m_Activity = this.QueryInt("Activity");
            this.m_Theme = this.QueryInt("Theme");
            this.m_Sort = this.QueryInt("Sort");
            this.m_Disable = this.QueryBoolean("Disable");
        }
    }
}
