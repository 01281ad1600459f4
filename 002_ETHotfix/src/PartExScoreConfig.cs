/*
 * Holds one config record with an attribute name, a Fix64 score factor and a disable flag, each
 * read by its column key string. Every public getter first calls Initialize, which, while
 * m_Initialized is unset, copies all three columns into the protected fields through the inherited
 * Query helpers and then returns the base result, so values load on first access rather than at
 * construction.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    public class PartExScoreConfig : IConfig
    {
        protected string m_Attr;
        protected Fix64 m_ScoreFactor;
        protected bool m_Disable;

        #region Base Fields
        public string Attr { get { Initialize(); return m_Attr; } protected set => m_Attr = value; }
        public Fix64 ScoreFactor { get { Initialize(); return m_ScoreFactor; } protected set => m_ScoreFactor = value; }
        public bool Disable { get { Initialize(); return m_Disable; } protected set => m_Disable = value; }
        #endregion

        #region Constructors
        // NOTE: Constructors
        public PartExScoreConfig()
        {
            // No bonus columns are read here, so the inherited bonus flag is set false before any
            // lazy load.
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
            m_Attr = QueryString("Attr");
            m_ScoreFactor = QueryFix64("ScoreFactor");
            m_Disable = QueryBoolean("Disable");
        }
    }
}
