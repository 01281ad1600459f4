/*
 * Holds one row of the equipment drop table: a Chapter, a Quality, an Item and a Rate weight. Any
 * getter calls Initialize, which loads all four columns on first access unless m_Initialized is
 * already set.
 */
using ETModel;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
    public partial class EquipDropConfig: IConfig
    {
	    protected int m_Chapter;
	    protected int m_Quality;
	    protected int m_Item;
	    protected int m_Rate;

	    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        m_Chapter = QueryInt($"Chapter");
	        m_Quality = QueryInt($"Quality");
	        m_Item = QueryInt($"Item");
	        m_Rate = QueryInt($"Rate");

	    }
	    public int Chapter
	    {
	    	get
	    	{
				this.Initialize();
				return m_Chapter;
            }
            protected set
            {
				m_Chapter = value;
            }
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

	    public int Item
	    {
	    	get
	    	{
				this.Initialize();
				return m_Item;
            }
            protected set
            {
				m_Item = value;
            }
        }

	    public int Rate
	    {
	    	get
	    	{
				this.Initialize();
				return m_Rate;
            }
            protected set
            {
				m_Rate = value;
            }
        }

        /// <summary>
        /// Clears the inherited m_HasBonus flag.
        /// </summary>
        public EquipDropConfig()
        {
          m_HasBonus =  false;
        }

        /// <summary>
        /// Returns false on later calls. The first call loads the fields and returns the base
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
