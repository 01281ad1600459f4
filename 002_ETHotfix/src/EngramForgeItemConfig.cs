/*
 * Holds one row of the engram forge item table, with Quality, EntryNum, DecNum and Skill columns.
 * The row loads lazily: any getter calls Initialize, which fills all four fields on first use
 * unless m_Initialized is already set.
 */
using ETModel;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
    public partial class EngramForgeItemConfig: IConfig
    {
	    protected int m_Quality;
	    protected int m_EntryNum;
	    protected int m_DecNum;
	    protected int m_Skill;

	    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        m_Quality = QueryInt($"Quality");
	        m_EntryNum = QueryInt($"EntryNum");
	        m_DecNum = QueryInt($"DecNum");
	        m_Skill = QueryInt($"Skill");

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

	    public int EntryNum
	    {
	    	get
	    	{
				this.Initialize();
				return m_EntryNum;
            }
            protected set
            {
				m_EntryNum = value;
            }
        }

	    public int DecNum
	    {
	    	get
	    	{
				this.Initialize();
				return m_DecNum;
            }
            protected set
            {
				m_DecNum = value;
            }
        }

	    public int Skill
	    {
	    	get
	    	{
				this.Initialize();
				return m_Skill;
            }
            protected set
            {
				m_Skill = value;
            }
        }

        /// <summary>
        /// Clears the inherited m_HasBonus flag.
        /// </summary>
        public EngramForgeItemConfig()
        {
          m_HasBonus =  false;
        }

        /// <summary>
        /// Returns false on later calls. The first call reads all columns and returns the base
        /// Initialize result.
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
