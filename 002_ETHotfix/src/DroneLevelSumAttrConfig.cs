/*
 * Loads rows for the drone level sum attribute table, with the same column layout as the average
 * table: an attribute name, a Fix64 value and an integer Cond. Every getter fills the row on its
 * first use, and the category publishes itself as Instance after EndInit.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class DroneLevelSumAttrConfigCategory : BaseAttrConfigCategory
    {
		public static DroneLevelSumAttrConfigCategory Instance;

		public override System.Type ConfigType
		{
		    get { return typeof(DroneLevelSumAttrConfig); }
		}

		public override string ConfigFile
		{
		    get { return "Attr/DroneLevelSumAttrConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit returns; until then Instance is null.
			Instance = this;
		}
	}

    public class DroneLevelSumAttrConfig : BaseAttrConfig
    {
		protected string m_Attr;
		protected Fix64 m_Value;
		protected int m_Cond;

		public override string Attr{ get{Initialize(); return m_Attr; } protected set { m_Attr = value; } }
		public override Fix64 Value{ get{Initialize(); return m_Value; } protected set { m_Value = value; } }
		public int Cond{ get{Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        
        public DroneLevelSumAttrConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Returns false when already filled; the first call copies the three columns and
            // returns base.Initialize.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();

            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
		{
			Attr = QueryString("Attr");
			Value = QueryFix64("Value");
			// Cond is declared here rather than overriding a base member, so code holding only a
			// BaseAttrConfig cannot read it.
			m_Cond = QueryInt("Cond");
		}
    }
}
