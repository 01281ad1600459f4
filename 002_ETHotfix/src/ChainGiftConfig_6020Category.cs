/*
 * Binds the Theme/ChainGiftConfig_6020 table to a row type whose fields are loaded lazily. The
 * category supplies the row type and the resource path, and it sets the static Instance to itself
 * once base.EndInit returns. Each ChainGiftConfig_6020 row loads twenty backing fields together
 * the first time any property getter runs. The getter calls Initialize, which, while m_Initialized
 * is false, reads every column by name through QueryInt, QueryString or QueryIntArrayS and then
 * returns base.Initialize's result. Ten columns, Custom among them, back base-class overrides, and
 * five BonusId/BonusNum pairs belong to this row type alone.
 */
namespace ETHotfix
{
    [ETModel.Config]
    public class ChainGiftConfig_6020Category : ChainGiftConfigCategory
    {
        /// <summary>
        /// EndInit is the only writer of this field in this class. A later-loaded instance
        /// overwrites it.
        /// </summary>
        public static ChainGiftConfig_6020Category Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                // Pairs this category with the ChainGiftConfig_6020 row class declared below.
                return typeof(ChainGiftConfig_6020);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Theme/ChainGiftConfig_6020";
            }
        }
        
        public override void EndInit()
        {
            
            // The base setup finishes before Instance is published. If base.EndInit throws,
            // Instance is left unchanged.
            base.EndInit();
            Instance = this;
        }
        
    }
    
    public class ChainGiftConfig_6020 : ChainGiftConfig
    {
        /// <summary>
        /// These stay at their defaults (0 or null, with m_Custom also null) until the row is
        /// initialized.
        /// </summary>
        protected int m_Group;
        protected int m_Loops;
        protected int m_No;
        protected string m_Name;
        protected int m_Cond;
        protected int m_UnlockType;
        protected string m_Product;
        protected int m_Price;
        protected string m_Icon;
        /// <summary>
        /// This is the only array column in this row. It is read through QueryIntArrayS.
        /// </summary>
        protected int[] m_Custom;

        /// <summary>
        /// Five id/count pairs, matched by the digit at the end of their names.
        /// </summary>
        protected int m_BonusId1;

        protected int m_BonusNum1;

        protected int m_BonusId2;

        protected int m_BonusNum2;

        protected int m_BonusId3;

        protected int m_BonusNum3;

        protected int m_BonusId4;

        protected int m_BonusNum4;

        protected int m_BonusId5;

        protected int m_BonusNum5;

        /// <summary>
        /// Every getter forces Initialize, so any first read loads all twenty columns. The setter
        /// only assigns, which lets InitializeGeneratedFields call it without looping.
        /// </summary>
        public override int Group { get { Initialize(); return m_Group; } protected set {m_Group = value; } } 

        public override int Loops { get { Initialize(); return m_Loops; } protected set {m_Loops = value; } } 

        public override int No { get { Initialize(); return m_No; } protected set {m_No = value; } } 

        public override string Name { get { Initialize(); return m_Name; } protected set {m_Name = value; } } 

        public override int Cond { get { Initialize(); return m_Cond; } protected set {m_Cond = value; } } 

        public override int UnlockType { get { Initialize(); return m_UnlockType; } protected set {m_UnlockType = value; } } 

        public override string Product { get { Initialize(); return m_Product; } protected set {m_Product = value; } } 

        public override int Price { get { Initialize(); return m_Price; } protected set {m_Price = value; } } 

        public override string Icon { get { Initialize(); return m_Icon; } protected set {m_Icon = value; } } 

        /// <summary>
        /// The getter hands out the stored array reference itself.
        /// </summary>
        public override int[] Custom { get { Initialize(); return m_Custom; } protected set {m_Custom = value; } } 

        /// <summary>
        /// The bonus properties are not overrides, so they are visible only through a
        /// ChainGiftConfig_6020 reference.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set {m_BonusId1 = value; } } 

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set {m_BonusNum1 = value; } } 

        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set {m_BonusId2 = value; } } 

        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set {m_BonusNum2 = value; } } 

        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set {m_BonusId3 = value; } } 

        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set {m_BonusNum3 = value; } } 

        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set {m_BonusId4 = value; } } 

        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set {m_BonusNum4 = value; } } 

        public int BonusId5 { get { Initialize(); return m_BonusId5; } protected set {m_BonusId5 = value; } } 

        public int BonusNum5 { get { Initialize(); return m_BonusNum5; } protected set {m_BonusNum5 = value; } } 

        public ChainGiftConfig_6020()
        {
                // Sets the inherited flag at construction, before any column is read.
                m_HasBonus = true;
        }


        public override bool Initialize()
        {
            // Once m_Initialized is true, this returns false without reading anything. This class
            // does not set the flag.
            if (m_Initialized)
            {
                return false;
            }

            // For example, the first access to Loops on a fresh row runs all twenty queries and
            // then returns m_Loops. The fields are loaded before base.Initialize is called.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The JIT must neither inline this method nor optimize its body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The first ten columns use the property setters, which assign without calling
            // Initialize. Using the getters here would re-enter it.
            Group = QueryInt("Group");

            Loops = QueryInt("Loops");

            No = QueryInt("No");

            Name = QueryString("Name");

            Cond = QueryInt("Cond");

            UnlockType = QueryInt("UnlockType");

            Product = QueryString("Product");

            Price = QueryInt("Price");

            Icon = QueryString("Icon");

            // Custom is stored through its setter, like the nine scalar columns before it.
            Custom = QueryIntArrayS("Custom");

            // The bonus values go directly into their backing fields.
            m_BonusId1 = QueryInt("BonusId1");

            m_BonusNum1 = QueryInt("BonusNum1");

            m_BonusId2 = QueryInt("BonusId2");

            m_BonusNum2 = QueryInt("BonusNum2");

            m_BonusId3 = QueryInt("BonusId3");

            m_BonusNum3 = QueryInt("BonusNum3");

            m_BonusId4 = QueryInt("BonusId4");

            m_BonusNum4 = QueryInt("BonusNum4");

            m_BonusId5 = QueryInt("BonusId5");

            m_BonusNum5 = QueryInt("BonusNum5");

        }
    }
}
