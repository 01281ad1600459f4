/*
 * Lazily loads one fetter record, which holds a single integer array named Group, read on first
 * access.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
    public class ThroneFetterConfig: ETModel.IConfig
    {
		public ThroneFetterConfig()
		{
		    // Sets the inherited flag to false, since this type has no bonus columns.
		    m_HasBonus = false;
		}
		
        protected int[] m_Group;
        /// <summary>
        /// The getter returns the stored array itself, so changing its elements changes the loaded
        /// record.
        /// </summary>
        public int[] Group { get { Initialize(); return m_Group; } protected set => m_Group = value; }
	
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
			// QueryIntArrayS turns the Group column into an int array.
			m_Group = QueryIntArrayS("Group");
        }
    }
}
