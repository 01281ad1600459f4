/*
 * Defines the achievement table read from "Achieve/RankAchieveCollectConfig" and its row type,
 * which holds a long condition and one bonus id/count pair. The category derives from
 * ServerAchieveConfigCategory and publishes itself via the static Instance after base EndInit.
 * Rows load lazily on the first property read.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RankAchieveCollectConfigCategory: ServerAchieveConfigCategory
    {
        public static RankAchieveCollectConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RankAchieveCollectConfig);
        public override string ConfigFile => "Achieve/RankAchieveCollectConfig";
        public override void EndInit()
        {
            base.EndInit();
            // Instance is set after base.EndInit, so it stays null until the base step completes.
            Instance = this;
        }
    }

    public class RankAchieveCollectConfig: ServerAchieveConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        /// <summary>
        /// Cond is a long filled by QueryLong, so it can hold values beyond the int range, such as
        /// 3000000000. The bonus columns remain int.
        /// </summary>
        protected long m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        public override long Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        #pragma warning restore 169
        #endregion JsonFields
        
        public RankAchieveCollectConfig()
        {
            // The bonus flag is set before any column is loaded.
            m_HasBonus = true;
        }

        public override bool Initialize() 
        {
            // Only the first call queries the three columns. Afterwards it returns false.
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
            Cond = QueryLong("Cond");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
