/*
 * Holds one row of the theme week card table: purchase columns such as name, product id, worth,
 * deadline and balance, plus up to four bonus item id and count pairs. Every getter calls
 * Initialize first, and on the first load that copies all sixteen columns from the row into the
 * protected fields through InitializeGeneratedFields. ThemeWeekCardConfigCategory indexes these
 * rows by BonusId1.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Each bonus slot is a pair read from the columns BonusIdN and BonusNumN, with N from 1 to 4.
    /// The pairs are separate fields, not a list, so adding a fifth slot means adding new fields,
    /// properties and reads.
    /// </summary>
    public class ThemeWeekCardConfig : IConfig
    {
        /// 礼包类型名称
        protected string m_Name;
        /// 产品ID
        protected string m_Product;
        /// 商品价值
        protected int m_Worth;
        /// 购买截止日期
        protected string m_DeadLine;
        /// 余额宝
        protected string m_Balance;
        /// 充值返还幸运币
        protected int m_Item;
        /// 首次购买
        protected int m_FirstDay;
        /// 持续领取
        protected int m_Daily;
        /// 物品classid
        protected int m_BonusId1;
        /// 物品数量
        protected int m_BonusNum1;
        /// 物品classid
        protected int m_BonusId2;
        /// 物品数量
        protected int m_BonusNum2;
        /// 物品classid
        protected int m_BonusId3;
        /// 物品数量
        protected int m_BonusNum3;
        /// 物品classid
        protected int m_BonusId4;
        /// 物品数量
        protected int m_BonusNum4;

        /// 礼包类型名称
        public string Name {
            // Like every getter in this class, reading Name loads all sixteen columns on first
            // access, not just Name.
            get {
                Initialize();
                return m_Name;
            }
            protected set => m_Name = value;
        }
        /// 产品ID
        public string Product {
            get {
                Initialize();
                return m_Product;
            }
            protected set => m_Product = value;
        }
        /// 商品价值
        public int Worth {
            get {
                Initialize();
                return m_Worth;
            }
            protected set => m_Worth = value;
        }
        /// 购买截止日期
        public string DeadLine {
            // DeadLine is kept as the raw column string. Nothing in this class parses it as a
            // date.
            get {
                Initialize();
                return m_DeadLine;
            }
            protected set => m_DeadLine = value;
        }
        /// 余额宝
        public string Balance {
            // Balance is also kept as a string, while Worth, Item, FirstDay and Daily are read as
            // integers.
            get {
                Initialize();
                return m_Balance;
            }
            protected set => m_Balance = value;
        }
        /// 充值返还幸运币
        public int Item {
            get {
                Initialize();
                return m_Item;
            }
            protected set => m_Item = value;
        }
        /// 首次购买
        public int FirstDay {
            get {
                Initialize();
                return m_FirstDay;
            }
            protected set => m_FirstDay = value;
        }
        /// 持续领取
        public int Daily {
            get {
                Initialize();
                return m_Daily;
            }
            protected set => m_Daily = value;
        }
        /// 物品classid
        public int BonusId1 {
            get {
                Initialize();
                return m_BonusId1;
            }
            protected set => m_BonusId1 = value;
        }
        /// 物品数量
        public int BonusNum1 {
            get {
                Initialize();
                return m_BonusNum1;
            }
            protected set => m_BonusNum1 = value;
        }
        /// 物品classid
        public int BonusId2 {
            get {
                Initialize();
                return m_BonusId2;
            }
            protected set => m_BonusId2 = value;
        }
        /// 物品数量
        public int BonusNum2 {
            get {
                Initialize();
                return m_BonusNum2;
            }
            protected set => m_BonusNum2 = value;
        }
        /// 物品classid
        public int BonusId3 {
            get {
                Initialize();
                return m_BonusId3;
            }
            protected set => m_BonusId3 = value;
        }
        /// 物品数量
        public int BonusNum3 {
            get {
                Initialize();
                return m_BonusNum3;
            }
            protected set => m_BonusNum3 = value;
        }
        /// 物品classid
        public int BonusId4 {
            get {
                Initialize();
                return m_BonusId4;
            }
            protected set => m_BonusId4 = value;
        }
        /// 物品数量
        public int BonusNum4 {
            get {
                Initialize();
                return m_BonusNum4;
            }
            protected set => m_BonusNum4 = value;
        }
        public ThemeWeekCardConfig() {
            // Sets the base flag m_HasBonus to true. The task pool, wheel draw and throne configs
            // set it to false.
            m_HasBonus = true;
        }

        /// <summary>
        /// Fills the sixteen fields before calling the base Initialize. When m_Initialized is
        /// already true, it returns false and leaves the fields as they are.
        /// </summary>
        public override bool Initialize() {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The JIT keeps this as a separate, unoptimized method that is never inlined.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields() {
            m_Name = QueryString("Name");
            m_Product = QueryString("Product");
            m_Worth = QueryInt("Worth");
            m_DeadLine = QueryString("DeadLine");
            m_Balance = QueryString("Balance");
            m_Item = QueryInt("Item");
            m_FirstDay = QueryInt("FirstDay");
            m_Daily = QueryInt("Daily");
            // BonusId1 is also the key ThemeWeekCardConfigCategory uses to index rows, so two rows
            // sharing a BonusId1 cannot both be indexed there.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
        }
    }
}
