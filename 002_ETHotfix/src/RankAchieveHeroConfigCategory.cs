/*
 * Defines the achievement table read from "Achieve/RankAchieveHeroConfig" and its row type: a long
 * Cond and a single bonus id/count pair. The category is reached through the static Instance once
 * base EndInit has run. Each row copies its three columns on the first property access, then
 * defers to ServerAchieveConfig.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RankAchieveHeroConfigCategory: ServerAchieveConfigCategory
    {
        public static RankAchieveHeroConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RankAchieveHeroConfig);
        public override string ConfigFile => "Achieve/RankAchieveHeroConfig";

        public override void EndInit()
        {
            base.EndInit();
            // Instance is published last, so a non-null Instance means base.EndInit has completed.
            Instance = this;
        }
    }
    
    public class RankAchieveHeroConfig: ServerAchieveConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        /// <summary>
        /// The three fields stay 0 until a getter triggers Initialize, and that first read fills
        /// all of them.
        /// </summary>
        protected long m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        public override long Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RankAchieveHeroConfig()
        {
            m_HasBonus = true;
        }
        
        public override bool Initialize() 
        {
            if (m_Initialized)
            {
                return false;
            }
            // The columns are copied before base.Initialize, so the overridden Cond already holds
            // this row's long value during the base step.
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
