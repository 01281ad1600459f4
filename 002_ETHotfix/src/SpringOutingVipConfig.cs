/*
 * Holds one row of a theme table: loop and sequence numbers, a name, reset and condition values, a
 * product id string, a price, an icon, and five item id/count pairs. Values are read from the row
 * by column key the first time any property is read. Each getter calls Initialize, which fills
 * every field through InitializeGeneratedFields and then hands off to base.Initialize. The eight
 * non-bonus properties are overrides of base-class members, while the ten BonusId/BonusNum
 * properties are declared here, so they are reachable only through a SpringOutingVipConfig
 * reference. The constructor marks the row as having bonuses before any lazy load.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class SpringOutingVipConfig : ThemeConfig
    {
        /// <summary>
        /// 循环序号
        /// </summary>
        protected int m_Loops;
        /// <summary>
        /// 序号
        /// </summary>
        protected int m_No;
        /// <summary>
        /// 名称
        /// </summary>
        protected string m_Name;
        /// <summary>
        /// 刷新
        /// </summary>
        protected int m_Reset;
        /// <summary>
        /// 条件
        /// </summary>
        protected int m_Cond;
        /// <summary>
        /// 商品ID
        /// </summary>
        protected string m_Product;
        /// <summary>
        /// 价格
        /// </summary>
        protected int m_Price;
        /// <summary>
        /// 图标
        /// </summary>
        protected string m_Icon;
        /// <summary>
        /// 道具ID1
        /// </summary>
        protected int m_BonusId1;
        /// <summary>
        /// 道具数量1
        /// </summary>
        protected int m_BonusNum1;
        /// <summary>
        /// 道具ID2
        /// </summary>
        protected int m_BonusId2;
        /// <summary>
        /// 道具数量2
        /// </summary>
        protected int m_BonusNum2;
        /// <summary>
        /// 道具ID3
        /// </summary>
        protected int m_BonusId3;
        /// <summary>
        /// 道具数量3
        /// </summary>
        protected int m_BonusNum3;
        /// <summary>
        /// 道具ID4
        /// </summary>
        protected int m_BonusId4;
        /// <summary>
        /// 道具数量4
        /// </summary>
        protected int m_BonusNum4;
        /// <summary>
        /// 道具ID5
        /// </summary>
        protected int m_BonusId5;
        /// <summary>
        /// 道具数量5
        /// </summary>
        protected int m_BonusNum5;
        #region Properties
        /// <summary>
        /// 循环序号
        /// </summary>
        public override int Loops
        {
            get
            {
                // The first access loads the whole row, not just Loops. After that, the early
                // return in Initialize makes each read a flag check.
                Initialize();
                return m_Loops;
            }
            protected set { m_Loops = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public override int No
        {
            get
            {
                Initialize();
                return m_No;
            }
            protected set { m_No = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public override string Name
        {
            get
            {
                Initialize();
                return m_Name;
            }
            protected set { m_Name = value; }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        public override int Reset
        {
            get
            {
                Initialize();
                return m_Reset;
            }
            protected set { m_Reset = value; }
        }
        /// <summary>
        /// 条件
        /// </summary>
        public override int Cond
        {
            get
            {
                Initialize();
                return m_Cond;
            }
            protected set { m_Cond = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public override string Product
        {
            get
            {
                Initialize();
                return m_Product;
            }
            protected set { m_Product = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public override int Price
        {
            get
            {
                Initialize();
                return m_Price;
            }
            protected set { m_Price = value; }
        }
        /// <summary>
        /// 图标
        /// </summary>
        public override string Icon
        {
            get
            {
                Initialize();
                return m_Icon;
            }
            protected set { m_Icon = value; }
        }
        /// <summary>
        /// 道具ID1
        /// </summary>
        public int BonusId1
        {
            get
            {
                // The bonus slots come in pairs with the same index: slot N pairs BonusIdN with
                // BonusNumN, so BonusId2 goes with BonusNum2. Nothing in this class checks or
                // filters a slot; whatever QueryInt returned is passed through as is.
                Initialize();
                return m_BonusId1;
            }
            protected set { m_BonusId1 = value; }
        }
        /// <summary>
        /// 道具数量1
        /// </summary>
        public int BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set { m_BonusNum1 = value; }
        }
        /// <summary>
        /// 道具ID2
        /// </summary>
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set { m_BonusId2 = value; }
        }
        /// <summary>
        /// 道具数量2
        /// </summary>
        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set { m_BonusNum2 = value; }
        }
        /// <summary>
        /// 道具ID3
        /// </summary>
        public int BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set { m_BonusId3 = value; }
        }
        /// <summary>
        /// 道具数量3
        /// </summary>
        public int BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set { m_BonusNum3 = value; }
        }
        /// <summary>
        /// 道具ID4
        /// </summary>
        public int BonusId4
        {
            get
            {
                Initialize();
                return m_BonusId4;
            }
            protected set { m_BonusId4 = value; }
        }
        /// <summary>
        /// 道具数量4
        /// </summary>
        public int BonusNum4
        {
            get
            {
                Initialize();
                return m_BonusNum4;
            }
            protected set { m_BonusNum4 = value; }
        }
        /// <summary>
        /// 道具ID5
        /// </summary>
        public int BonusId5
        {
            get
            {
                Initialize();
                return m_BonusId5;
            }
            protected set { m_BonusId5 = value; }
        }
        /// <summary>
        /// 道具数量5
        /// </summary>
        public int BonusNum5
        {
            get
            {
                Initialize();
                return m_BonusNum5;
            }
            protected set { m_BonusNum5 = value; }
        }
        #endregion Properties

        public SpringOutingVipConfig()
        {
            // Set before any Initialize call, so the inherited flag is in place when
            // base.Initialize runs on the first read.
            m_HasBonus = true;
        }

        #region Methods
        public override bool Initialize()
        {
            // Guard so that repeat calls from the getters do no work. Returns false in that case;
            // otherwise returns base.Initialize's result after the fields are filled.
            if (m_Initialized)
            {
                return false;
            }
            // This class's fields are filled first and base.Initialize runs last, so these values
            // are already set by the time the base step begins.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The attribute tells the JIT not to inline or optimize this method; it has no effect on
        /// which values are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The first eight values go through the protected setters, and the bonus pairs are
            // written straight to the fields; both paths store the same way. Neither path calls a
            // getter, which would re-enter Initialize before the base step runs.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            // Name, Product and Icon are the string columns, read with QueryString; the rest are
            // ints, read with QueryInt.
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            // Keys are the literal column names. Adding a sixth pair needs a field, a property and
            // a line here with the matching key, such as BonusId6.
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
        #endregion Methods
    }
}
