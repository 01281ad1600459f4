/*
 * Lazily loads one tower power record, which holds a single long Power value read on first access.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
    public class TowerPowerConfig: ETModel.IConfig
    {
		public TowerPowerConfig()
		{
		    // No bonus columns, so the inherited flag is set to false.
		    m_HasBonus = false;
		}
		
        protected long m_Power;
        public long Power { get { Initialize(); return m_Power; } protected set => m_Power = value; }
	
        /// <summary>
        /// Loads Power only while m_Initialized is false, then returns the base result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
			InitializeGeneratedFields();
            return base.Initialize();
        }
    	
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// QueryLong keeps the full 64-bit range of the column.
			m_Power = QueryLong("Power");
        }
    }
}
