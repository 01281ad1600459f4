/*
 * Holds one row of the equipment awakening table: Level, a single Fix64 BaseAttr, Exp, NeedStar
 * and NeedEquip. Each getter calls Initialize, which reads every column into its backing field on
 * first access unless m_Initialized is set. The protected setters bypass that load.
 */
using ETModel;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
    public partial class EquipAwakeConfig: IConfig
    {
	    protected int m_Level;
	    /// <summary>
	    /// BaseAttr here is a single Fix64 rather than an array, read through QueryFix64.
	    /// </summary>
	    protected Fix64 m_BaseAttr;
	    protected int m_Exp;
	    protected int m_NeedStar;
	    protected int m_NeedEquip;

	    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        m_Level = QueryInt($"Level");
	        m_BaseAttr = QueryFix64($"BaseAttr");
	        m_Exp = QueryInt($"Exp");
	        m_NeedStar = QueryInt($"NeedStar");
	        m_NeedEquip = QueryInt($"NeedEquip");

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

	    public Fix64 BaseAttr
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

	    public int Exp
	    {
	    	get
	    	{
				this.Initialize();
				return m_Exp;
            }
            protected set
            {
				m_Exp = value;
            }
        }

	    public int NeedStar
	    {
	    	get
	    	{
				this.Initialize();
				return m_NeedStar;
            }
            protected set
            {
				m_NeedStar = value;
            }
        }

	    public int NeedEquip
	    {
	    	get
	    	{
				this.Initialize();
				return m_NeedEquip;
            }
            protected set
            {
				m_NeedEquip = value;
            }
        }

        /// <summary>
        /// Clears the inherited m_HasBonus flag.
        /// </summary>
        public EquipAwakeConfig()
        {
          m_HasBonus =  false;
        }

        /// <summary>
        /// Guarded by m_Initialized. The first call loads the fields and returns the base result.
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
