/*
 * Defines the achievement table read from "Achieve/RankAchievePowerConfig" and its row type, which
 * holds a long condition and one bonus id/count pair. RankAchievePowerConfigCategory is exposed
 * through its static Instance after base EndInit. Each getter calls Initialize, which loads all
 * three columns once and returns the ServerAchieveConfig result.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RankAchievePowerConfigCategory: ServerAchieveConfigCategory
    {
        public static RankAchievePowerConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RankAchievePowerConfig);
        public override string ConfigFile => "Achieve/RankAchievePowerConfig";
        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned after base.EndInit, so it is null until the category has
            // finished its base setup.
            Instance = this;
        }
    }

    public class RankAchievePowerConfig: ServerAchieveConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        /// <summary>
        /// All three fields are 0 until the first getter call. Reading BonusNum1 first still fills
        /// Cond too.
        /// </summary>
        protected long m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        public override long Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RankAchievePowerConfig()
        {
            m_HasBonus = true;
        }
        
        public override bool Initialize() 
        {
            // Later calls return false here, so after the first load the getters pay only this
            // check.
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
