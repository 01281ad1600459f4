/*
 * Defines the shop table read from "Theme/RallyShopConfig" and its row type. Besides the loop,
 * number, group, reset and condition columns and one bonus pair, a row has an icon name, a worth
 * value and two int arrays of cost items and cost counts. The category is published through the
 * static Instance after base EndInit. Rows load lazily: the first property read copies every
 * column via QueryInt, QueryString and QueryIntArrayS, then calls ThemeConfig.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RallyShopConfigCategory: ThemeConfigCategory
    {
        public static RallyShopConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RallyShopConfig);
        public override string ConfigFile => "Theme/RallyShopConfig";
        public override void EndInit()
        {
            base.EndInit();
            // Instance is written only here, after base.EndInit, so it stays null until the
            // category finishes initializing.
            Instance = this;
        }
    }

    public class RallyShopConfig: ThemeConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        protected int m_Loops;
        protected int m_No;
        protected int m_Group;
        protected int m_Reset;
        protected int m_Cond;
        /// <summary>
        /// Icon is a string and the cost columns are int arrays, so unlike the int fields these
        /// stay null, not 0, until Initialize runs.
        /// </summary>
        protected string m_Icon;
        protected int m_Worth;
        protected int[] m_CostItems;
        protected int[] m_CostNums;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        public override int Worth { get { Initialize(); return m_Worth; } protected set { m_Worth = value; } }
        /// <summary>
        /// The getter hands back the stored array itself, not a copy. Changing an element changes
        /// what every later reader of this row sees.
        /// </summary>
        public override int[] CostItems { get { Initialize(); return m_CostItems; } protected set { m_CostItems = value; } }
        public override int[] CostNums { get { Initialize(); return m_CostNums; } protected set { m_CostNums = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RallyShopConfig()
        {
            m_HasBonus = true;
        }
        
        public override bool Initialize() 
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Group = QueryInt("Group");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Icon = QueryString("Icon");
            Worth = QueryInt("Worth");
            // CostItems and CostNums are read from two separate columns, and this method does not
            // relate their lengths.
            CostItems = QueryIntArrayS("CostItems");
            CostNums = QueryIntArrayS("CostNums");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
