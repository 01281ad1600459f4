/*
 * A partial LodeConfig row whose generated loader reads nothing, so Initialize only checks
 * m_Initialized and then defers entirely to base.Initialize. The constructor sets m_HasBonus to
 * false, so rows of this type are marked as carrying no bonus.
 */
namespace ETHotfix{
    public partial class LodeGoldConfig: LodeConfig
    {

        public LodeGoldConfig()
        {
            m_HasBonus = 
            false
            ;

        }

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
           
        }
    }
}
