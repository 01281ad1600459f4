/*
 * Loads QQGroupConfig records, each holding two strings read from the Group and URL columns, and
 * exposes the loaded category in a static Instance once base EndInit has finished; the strings are
 * read when a property is first accessed.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Unlike the other categories in these files, this one is marked only for AppType.Cluster, and
    /// its file path sits under Cluster/Config rather than a top-level name.
    /// </summary>
    [Config(AppType.Cluster)]
    public class QQGroupConfigCategory : ACategory<QQGroupConfig>
    {
        public static QQGroupConfigCategory Instance;
        public override Type ConfigType { get { return typeof(QQGroupConfig); } }
        public override string ConfigFile { get { return "Cluster/Config/QQGroupConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class QQGroupConfig : IConfig
    {
        protected string m_Group;
        protected string m_URL;

        #region Base Fields
        public string Group { get { Initialize(); return m_Group; } protected set => m_Group = value; }
        public string URL { get { Initialize(); return m_URL; } protected set => m_URL = value; }
        #endregion

        #region Constructors
        // NOTE: Constructors
        public QQGroupConfig()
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
            m_Group = QueryString("Group");
            m_URL = QueryString("URL");
        }
    }
}
