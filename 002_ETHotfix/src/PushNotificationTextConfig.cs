/*
 * Loads PushNotificationTextConfig records from the PushNotificationTextConfig file and exposes
 * the loaded category in a static Instance after base EndInit. A record holds title and content
 * strings, a boolean Hour column, two int arrays named Hours and DaysOfWeek and an int OtherTime,
 * all read on the first property access through Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server | AppType.Client | AppType.GM)]
    public class PushNotificationTextConfigCategory : ACategory<PushNotificationTextConfig>
    {
        public static PushNotificationTextConfigCategory Instance;
        public override Type ConfigType { get { return typeof(PushNotificationTextConfig); } }
        public override string ConfigFile { get { return "PushNotificationTextConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class PushNotificationTextConfig : IConfig
    {
        protected string m_Title;
        protected string m_Content;
        /// <summary>
        /// Hour and Hours are separate columns: the boolean and the int array are queried
        /// independently and neither is derived from the other.
        /// </summary>
        protected bool m_Hour;
        protected int[] m_Hours;
        protected int[] m_DaysOfWeek;
        protected int m_OtherTime;

        #region Base Fields
        public string Title { get { Initialize(); return m_Title; } protected set => m_Title = value; }
        public string Content { get { Initialize(); return m_Content; } protected set => m_Content = value; }
        public bool Hour { get { Initialize(); return m_Hour; } protected set => m_Hour = value; }
        public int[] Hours { get { Initialize(); return m_Hours; } protected set => m_Hours = value; }
        /// <summary>
        /// Both array getters return the stored reference, not a copy.
        /// </summary>
        public int[] DaysOfWeek { get { Initialize(); return m_DaysOfWeek; } protected set => m_DaysOfWeek = value; }
        public int OtherTime { get { Initialize(); return m_OtherTime; } protected set => m_OtherTime = value; }
        #endregion
        #region Constructors
        // NOTE: Constructors
        public PushNotificationTextConfig()
        {
            m_HasBonus = false;
        }
        public override bool Initialize()
        {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();

            return base.Initialize();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Title = QueryString("Title");
            m_Content = QueryString("Content");
            // Each helper is given the column key as a string literal, so renaming a field or
            // property here does not change which column it reads.
            m_Hour = QueryBoolean("Hour");
            m_Hours = QueryIntArrayS("Hours");
            m_DaysOfWeek = QueryIntArrayS("DaysOfWeek");
            m_OtherTime = QueryInt("OtherTime");
        }
    }
}
