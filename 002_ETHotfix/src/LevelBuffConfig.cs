/*
 * Holds one level buff row: an int array Buff, a float array Value and a Disable flag, each loaded
 * on first getter access. Initialize fills them through QueryIntArrayS, QueryFloatArrayS and
 * QueryBoolean, then runs the base step. m_HasBonus is set to false.
 */
namespace ETHotfix{
    public class LevelBuffConfig: ETModel.IConfig
    {
        protected int[] m_Buff;
        /// <summary>
        /// The getter hands back the stored array itself, so a caller's writes to its elements are
        /// seen by every later reader of this row.
        /// </summary>
        public int[] Buff
        {
            get
            {
                Initialize();
                return m_Buff;
            }
            protected set
            {
               	m_Buff = value;
            }
        
        }

        protected float[] m_Value;
        public float[] Value
        {
            get
            {
                Initialize();
                return m_Value;
            }
            protected set
            {
               	m_Value = value;
            }
        
        }

        protected bool m_Disable;
        public bool Disable
        {
            get
            {
                Initialize();
                return m_Disable;
            }
            protected set
            {
               	m_Disable = value;
            }
        
        }

        public LevelBuffConfig()
        {
            m_HasBonus = false;

        }

        /// <summary>
        /// Returns false without reloading once m_Initialized is set.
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
           
            m_Buff = QueryIntArrayS("Buff");
            m_Value = QueryFloatArrayS("Value");
            m_Disable = QueryBoolean("Disable");
        }
    }
}
