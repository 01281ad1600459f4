/*
 * Loads Attr/AdventureAttrConfig rows, each holding an attribute name, a Fix64 value and an item
 * id, as AdventureAttrConfig objects. The category publishes itself through Instance after
 * EndInit. Each getter triggers a lazy Initialize, which queries the three columns by name before
 * calling base.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(1<<8 | 1<<30 | 1<<31)]
    public class AdventureAttrConfigCategory : BaseAttrConfigCategory
    {
        /// <summary>
        /// Null until EndInit runs, and replaced by any later category that finishes EndInit.
        /// </summary>
        public static AdventureAttrConfigCategory Instance;
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;

        }

        public override System.Type ConfigType
        {
            get { return typeof(AdventureAttrConfig); }
        }

        public override string ConfigFile
        {
            get { return "Attr/AdventureAttrConfig"; }
        }
    }

    public class AdventureAttrConfig : BaseAttrConfig
	{
        protected string m_Attr;
        /// <summary>
        /// global:: resolves Fix64 from the global namespace, not from ETModel or ETHotfix. The
        /// value is filled by QueryFix64, not by an int or string query.
        /// </summary>
        protected global::Fix64 m_Value;
        protected int m_Item;
    
        public override string Attr
        {
            get
            {
                Initialize();
                return m_Attr;
            }
            protected set
            {
                m_Attr = value;
            }
        }
        public override global::Fix64 Value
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
        public override int Item
        {
            get
            {
                Initialize();
                return m_Item;
            }
            protected set
            {
                m_Item = value;
            }
        }
        
        public AdventureAttrConfig()
        {
			// This is the only row type in this set that sets the flag to false; its row has no
			// bonus columns.
			m_HasBonus = false;
        }
        
        /// <summary>
        /// Returns false without re-reading once m_Initialized is true. Otherwise the three columns
        /// are copied before base.Initialize() runs.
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
        /// <summary>
        /// The string keys must match the table's column names exactly. NoInlining and
        /// NoOptimization keep this as a separate method that the JIT does not optimize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]        private void InitializeGeneratedFields()
        {
            Attr = QueryString("Attr");
            Value = QueryFix64("Value");
            Item = QueryInt("Item");
            
        }
	}
}
