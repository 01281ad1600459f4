/*
 * Loads the config's four integer fields from its underlying record on first use. Initialize
 * returns false at once when m_Initialized is already set. Otherwise it reads UnitId, Quality,
 * Probability and Essence through QueryInt, then returns whatever the base Initialize returns.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public partial class PieceBuildConfig : IConfig
    {
        protected int m_UnitId;
        protected int m_Quality;
        protected int m_Probability;
        protected int m_Essence;

        public PieceBuildConfig()
        {
            this.m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }

            // The generated fields are filled before the base Initialize runs, so they are set
            // whatever the base call returns.
            this.InitializeGeneratedFields();

            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            m_UnitId = QueryInt("UnitId");
            m_Quality = QueryInt("Quality");
            m_Probability = QueryInt("Probability");
            m_Essence = QueryInt("Essence");
        }
    }
}
