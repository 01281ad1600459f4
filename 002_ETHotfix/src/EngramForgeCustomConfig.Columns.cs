/*
 * Holds one row of the custom engram forge table as lazily loaded columns. Every public getter
 * first calls Initialize. Unless m_Initialized is already set, Initialize copies each column into
 * its protected backing field through the base Query helpers and then runs the base Initialize.
 * Reading any one property therefore loads the whole row at once, and later reads return the
 * cached fields. The protected setters write the backing field directly without triggering a load,
 * so a value set before the first read is overwritten when Initialize runs.
 */
using ETModel;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
    public partial class EngramForgeCustomConfig: IConfig
    {
	    /// <summary>
	    /// Column values are cached here after the first Initialize and are read back through the
	    /// matching public properties.
	    /// </summary>
	    protected bool m_isSlot;
	    protected bool m_isFree;
	    protected int m_NeedNum;
	    protected int m_UnlcokType;
	    protected int m_UnlockValue;
	    protected int m_Arrange;
	    /// <summary>
	    /// Points lists the node references checked by the unlock rules in CheckUp. Attr holds
	    /// attribute names that GetAttrInfos pairs by index with one ValueN array.
	    /// </summary>
	    protected int[] m_Points;
	    protected string[] m_Attr;
	    /// <summary>
	    /// Value1 through Value5 hold attribute values for levels 1 to 5, one array per level,
	    /// chosen by GetLevelValues.
	    /// </summary>
	    protected Fix64[] m_Value1;
	    protected Fix64[] m_Value2;
	    protected Fix64[] m_Value3;
	    protected Fix64[] m_Value4;
	    protected Fix64[] m_Value5;

	    /// <summary>
	    /// Asks the JIT not to inline or optimize this loader.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
	    {
	        // Each column name is passed as the key to a base query helper. The array helpers
	        // return a whole array for list columns.
	        m_isSlot = QueryBoolean($"isSlot");
	        m_isFree = QueryBoolean($"isFree");
	        m_NeedNum = QueryInt($"NeedNum");
	        m_UnlcokType = QueryInt($"UnlcokType");
	        m_UnlockValue = QueryInt($"UnlockValue");
	        m_Arrange = QueryInt($"Arrange");
	        m_Points = QueryIntArrayS($"Points");
	        m_Attr = QueryStringArrayS($"Attr");
	        m_Value1 = QueryFix64ArrayS($"Value1");
	        m_Value2 = QueryFix64ArrayS($"Value2");
	        m_Value3 = QueryFix64ArrayS($"Value3");
	        m_Value4 = QueryFix64ArrayS($"Value4");
	        m_Value5 = QueryFix64ArrayS($"Value5");

	    }
	    public bool isSlot
	    {
	    	get
	    	{
				// Every getter triggers the row load first, so callers never read fields that have
				// not been filled.
				this.Initialize();
				return m_isSlot;
            }
            protected set
            {
				m_isSlot = value;
            }
        }

	    public bool isFree
	    {
	    	get
	    	{
				this.Initialize();
				return m_isFree;
            }
            protected set
            {
				m_isFree = value;
            }
        }

	    public int NeedNum
	    {
	    	get
	    	{
				this.Initialize();
				return m_NeedNum;
            }
            protected set
            {
				m_NeedNum = value;
            }
        }

	    public int UnlcokType
	    {
	    	get
	    	{
				this.Initialize();
				return m_UnlcokType;
            }
            protected set
            {
				m_UnlcokType = value;
            }
        }

	    public int UnlockValue
	    {
	    	get
	    	{
				this.Initialize();
				return m_UnlockValue;
            }
            protected set
            {
				m_UnlockValue = value;
            }
        }

	    public int Arrange
	    {
	    	get
	    	{
				this.Initialize();
				return m_Arrange;
            }
            protected set
            {
				m_Arrange = value;
            }
        }

	    public int[] Points
	    {
	    	get
	    	{
				this.Initialize();
				return m_Points;
            }
            protected set
            {
				m_Points = value;
            }
        }

	    public string[] Attr
	    {
	    	get
	    	{
				this.Initialize();
				return m_Attr;
            }
            protected set
            {
				m_Attr = value;
            }
        }

	    public Fix64[] Value1
	    {
	    	get
	    	{
				this.Initialize();
				return m_Value1;
            }
            protected set
            {
				m_Value1 = value;
            }
        }

	    public Fix64[] Value2
	    {
	    	get
	    	{
				this.Initialize();
				return m_Value2;
            }
            protected set
            {
				m_Value2 = value;
            }
        }

	    public Fix64[] Value3
	    {
	    	get
	    	{
				this.Initialize();
				return m_Value3;
            }
            protected set
            {
				m_Value3 = value;
            }
        }

	    public Fix64[] Value4
	    {
	    	get
	    	{
				this.Initialize();
				return m_Value4;
            }
            protected set
            {
				m_Value4 = value;
            }
        }

	    public Fix64[] Value5
	    {
	    	get
	    	{
				this.Initialize();
				return m_Value5;
            }
            protected set
            {
				m_Value5 = value;
            }
        }

        /// <summary>
        /// Clears the inherited m_HasBonus flag for this table. Column values stay unset until the
        /// first Initialize.
        /// </summary>
        public EngramForgeCustomConfig()
        {
          m_HasBonus =  false;
        }

        /// <summary>
        /// Returns false without touching the fields when m_Initialized is already set. Otherwise
        /// it loads every column, hands over to the base Initialize, and returns that result.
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
