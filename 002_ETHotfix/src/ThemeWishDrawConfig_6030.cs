/*
 * Loads one theme wish-draw record for 6030 and registers the table that holds such records. The
 * record class fills its fields on first access. Any getter calls Initialize, which queries every
 * column once and then calls the base ThemeConfig Initialize. The category class names the record
 * type and the file "Theme/ThemeWishDrawConfig_6030", and once its base EndInit finishes it stores
 * itself in the static Instance.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
    public class ThemeWishDrawConfig_6030: ThemeConfig
    {
		/// <summary>
		/// Sets the inherited m_HasBonus flag to true before any field is loaded.
		/// </summary>
		public ThemeWishDrawConfig_6030()
		{
		    m_HasBonus = true;
		}
		
        /// <summary>
        /// The backing fields stay at their defaults until the first getter call triggers
        /// InitializeGeneratedFields.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected string m_Name;
        protected int m_Reset;
        protected int m_Cond;
        protected string m_Product;
        protected int m_Price;
        protected string m_Icon;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected bool m_SuperValue;
        /// <summary>
        /// The getters call Initialize on every read. After the first load the m_Initialized guard
        /// turns that call into an early return.
        /// </summary>
        public override int Loops { get { Initialize(); return m_Loops; } protected set => m_Loops = value; }
        public override int No { get { Initialize(); return m_No; } protected set => m_No = value; }
        public override string Name { get { Initialize(); return m_Name; } protected set => m_Name = value; }
        public override int Reset { get { Initialize(); return m_Reset; } protected set => m_Reset = value; }
        public override int Cond { get { Initialize(); return m_Cond; } protected set => m_Cond = value; }
        public override string Product { get { Initialize(); return m_Product; } protected set => m_Product = value; }
        public override int Price { get { Initialize(); return m_Price; } protected set => m_Price = value; }
        public override string Icon { get { Initialize(); return m_Icon; } protected set => m_Icon = value; }
        /// <summary>
        /// Four bonus slots, each an id paired with a count, plus the SuperValue flag. These have
        /// no counterpart in ThemeConfig.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set => m_BonusId1 = value; }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set => m_BonusNum1 = value; }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set => m_BonusId2 = value; }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set => m_BonusNum2 = value; }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set => m_BonusId3 = value; }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set => m_BonusNum3 = value; }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set => m_BonusId4 = value; }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set => m_BonusNum4 = value; }
        public bool SuperValue { get { Initialize(); return m_SuperValue; } protected set => m_SuperValue = value; }
	
        /// <summary>
        /// Returns false without re-reading anything once m_Initialized is set. Otherwise it loads
        /// the fields and then returns whatever the base Initialize returns.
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
        /// NoInlining and NoOptimization keep the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Values assigned through setters do not re-enter Initialize. A getter read inside
			// this method would re-enter Initialize before base.Initialize runs.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
            // Each key string must match its column name. QueryBoolean fills the one flag field.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_SuperValue = QueryBoolean("SuperValue");
        }
    }
	
	/// <summary>
	/// The Config attribute lists ClientM, ClientH and Server as the app types for this table.
	/// </summary>
	[ETModel.Config(AppType.ClientM | AppType.ClientH | AppType.Server)]
    public class ThemeWishDrawConfig_6030Category : ThemeConfigCategory
	{
        /// <summary>
        /// Instance is null until EndInit has run on a loaded category, and it refers to the most
        /// recent one after that.
        /// </summary>
        public static ThemeWishDrawConfig_6030Category Instance;
		/// <summary>
		/// Gives the record type, which the base category machinery builds entries from.
		/// </summary>
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (ThemeWishDrawConfig_6030);
		    }
		}

        /// <summary>
        /// The path is relative and has no extension; the base class resolves it.
        /// </summary>
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeWishDrawConfig_6030";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Instance is set only after base.EndInit returns, so code reading it never sees a
            // category whose base end-init has not finished.
            Instance = this;
		}
	}
}
