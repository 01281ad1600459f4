/*
 * Holds one row of the engram forge item attribute table, looked up by Quality and Level, as
 * lazily loaded columns. Each getter calls Initialize, which fills every backing field through the
 * base Query helpers unless m_Initialized is already set. The first read therefore loads the whole
 * row.
 */
using ETModel;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
    public partial class EngramForgeItemAttrConfig: IConfig
    {
	    protected int m_Quality;
	    protected int m_Level;
	    /// <summary>
	    /// BaseAttr holds ints, while SpecialAttr and SpecialValue are a string list and a Fix64
	    /// list read from separate columns.
	    /// </summary>
	    protected int[] m_BaseAttr;
	    protected string[] m_SpecialAttr;
	    protected Fix64[] m_SpecialValue;

	    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        m_Quality = QueryInt($"Quality");
	        m_Level = QueryInt($"Level");
	        m_BaseAttr = QueryIntArrayS($"BaseAttr");
	        m_SpecialAttr = QueryStringArrayS($"SpecialAttr");
	        m_SpecialValue = QueryFix64ArrayS($"SpecialValue");

	    }
	    public int Quality
	    {
	    	get
	    	{
				this.Initialize();
				return m_Quality;
            }
            protected set
            {
				m_Quality = value;
            }
        }

	    public int Level
	    {
	    	get
	    	{
				this.Initialize();
				return m_Level;
            }
            protected set
            {
				m_Level = value;
            }
        }

	    public int[] BaseAttr
	    {
	    	get
	    	{
				this.Initialize();
				return m_BaseAttr;
            }
            protected set
            {
				m_BaseAttr = value;
            }
        }

	    public string[] SpecialAttr
	    {
	    	get
	    	{
				this.Initialize();
				return m_SpecialAttr;
            }
            protected set
            {
				m_SpecialAttr = value;
            }
        }

	    public Fix64[] SpecialValue
	    {
	    	get
	    	{
				this.Initialize();
				return m_SpecialValue;
            }
            protected set
            {
				m_SpecialValue = value;
            }
        }

        /// <summary>
        /// Clears the inherited m_HasBonus flag; the columns load later.
        /// </summary>
        public EngramForgeItemAttrConfig()
        {
          m_HasBonus =  false;
        }

        /// <summary>
        /// Skips the load and returns false once m_Initialized is set. Otherwise it loads the
        /// fields and returns the base result.
        /// </summary>
        public override bool Initialize()
        {
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
            return base.Initialize();
        }
    }
}
