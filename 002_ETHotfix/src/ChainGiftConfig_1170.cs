/*
 * Binds the theme gift table "Theme/ChainGiftConfig_1170" to its row type. The category reports
 * the row class and resource path, and it publishes itself through the static Instance after
 * base.EndInit. A row carries group, loop and sequence numbers, a name, a trigger condition, an
 * unlock type, store product, price and icon, client extras as an int array, and five bonus
 * item/count pairs. Each getter calls Initialize first. While m_Initialized is false, Initialize
 * reads every column with QueryInt, QueryString or QueryIntArrayS and returns the base Initialize
 * result.
 */
using System;
using ETModel;
using UInt64 = System.UInt64;
using StringBuilder = System.Text.StringBuilder;
namespace ETHotfix
{
    // 这是一个GM录入表
    [ConfigAttribute(-1073741568)]
    public class ChainGiftConfig_1170Category : ChainGiftConfigCategory
    {
        /// <summary>
        /// Null until EndInit has run, and set only there.
        /// </summary>
        public static ChainGiftConfig_1170Category Instance;

        /// <summary>
        /// Names ChainGiftConfig_1170 as the row type.
        /// </summary>
        public override Type ConfigType
        {
            get
            {
                return typeof(ChainGiftConfig_1170);
            }
        }
        /// <summary>
        /// Path under "Theme/", following the same layout as the other theme gift tables.
        /// </summary>
        public override string ConfigFile
        {
	        get
	        {
		        return "Theme/ChainGiftConfig_1170";
	        }
        }
        
        /// <summary>
        /// Instance is assigned only after base.EndInit returns, so the order of these two lines
        /// matters.
        /// </summary>
        public override void EndInit()
        {
        	base.EndInit();
            Instance = this;
        }
    }
    // 这是一个GM录入表
    public class ChainGiftConfig_1170 : ChainGiftConfig

    {

        /// <summary>
        /// Gift group id from the "Group" column.
        /// </summary>
        protected global::System.Int32 m_Group; // [headerdesc=礼包组id]
        /// <summary>
        /// 礼包组id
        /// </summary>
        public override global::System.Int32 Group
        {
            get
            {
                // Any first read loads the whole row. After the flag is set, this is a single
                // check before returning the field.
                Initialize();
                return m_Group;
            }
            // Plain store, with no call to Initialize, so the loader can use it safely without
            // recursion.
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        /// Loop count, kept as read. Zero or negative values are not rejected here.
        /// </summary>
        protected global::System.Int32 m_Loops; // [headerdesc=连续礼包的轮数]
        /// <summary>
        /// 连续礼包的轮数
        /// </summary>
        public override global::System.Int32 Loops
        {
            get
            {
                Initialize();
                return m_Loops;
            }
            protected set
            {
                m_Loops = value;
            }
        }

        /// <summary>
        /// Sequence number from the "No" column, stored without checks.
        /// </summary>
        protected global::System.Int32 m_No; // [headerdesc=序号]
        /// <summary>
        /// 序号
        /// </summary>
        public override global::System.Int32 No
        {
            get
            {
                Initialize();
                return m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        /// Name string, stored as returned by QueryString.
        /// </summary>
        protected global::System.String m_Name; // [headerdesc=名称]
        /// <summary>
        /// 名称
        /// </summary>
        public override global::System.String Name
        {
            get
            {
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// Raw trigger condition id.
        /// </summary>
        protected global::System.Int32 m_Cond; // [headerdesc=触发条件]
        /// <summary>
        /// 触发条件
        /// </summary>
        public override global::System.Int32 Cond
        {
            get
            {
                Initialize();
                return m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        /// No header text is attached to this field, but it is loaded from "UnlockType" like the
        /// rest.
        /// </summary>
        protected global::System.Int32 m_UnlockType;
        public override global::System.Int32 UnlockType
        {
            get
            {
                Initialize();
                return m_UnlockType;
            }
            protected set
            {
                m_UnlockType = value;
            }
        }

        /// <summary>
        /// Product string loaded through QueryString.
        /// </summary>
        protected global::System.String m_Product; // [headerdesc=ios商店计费点]
        /// <summary>
        /// ios商店计费点
        /// </summary>
        public override global::System.String Product
        {
            get
            {
                Initialize();
                return m_Product;
            }
            protected set
            {
                m_Product = value;
            }
        }

        /// <summary>
        /// Int price taken directly from QueryInt.
        /// </summary>
        protected global::System.Int32 m_Price; // [headerdesc=价格（2.09>2.99这样的样式）,>1...,只有第一个有效]
        /// <summary>
        /// 价格（2.09>2.99这样的样式）,>1...,只有第一个有效
        /// </summary>
        public override global::System.Int32 Price
        {
            get
            {
                Initialize();
                return m_Price;
            }
            protected set
            {
                m_Price = value;
            }
        }

        /// <summary>
        /// Icon string, loaded through QueryString.
        /// </summary>
        protected global::System.String m_Icon; // [headerdesc=icon]
        /// <summary>
        /// icon
        /// </summary>
        public override global::System.String Icon
        {
            get
            {
                Initialize();
                return m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        /// Int array column, filled by QueryIntArrayS.
        /// </summary>
        protected global::System.Int32[] m_Custom; // [headerdesc=客户端扩展字段,;1.3...以此类推]
        /// <summary>
        /// 客户端扩展字段,;1.3...以此类推
        /// </summary>
        public override global::System.Int32[] Custom
        {
            // The getter hands back m_Custom itself rather than a copy.
            get
            {
                Initialize();
                return m_Custom;
            }
            protected set
            {
                m_Custom = value;
            }
        }

        /// <summary>
        /// First of five bonus pairs, declared here, not overridden.
        /// </summary>
        protected global::System.Int32 m_BonusId1; // [headerdesc=奖励道具id1]
        /// <summary>
        /// 奖励道具id1 
        /// </summary>
        public global::System.Int32 BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        /// Quantity for the first bonus, stored unchanged.
        /// </summary>
        protected global::System.Int32 m_BonusNum1; // [headerdesc=奖励道具1数量]
        /// <summary>
        /// 奖励道具1数量 
        /// </summary>
        public global::System.Int32 BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        protected global::System.Int32 m_BonusId2; // [headerdesc=奖励道具id2]
        /// <summary>
        /// 奖励道具id2 
        /// </summary>
        public global::System.Int32 BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        protected global::System.Int32 m_BonusNum2; // [headerdesc=奖励道具2数量]
        /// <summary>
        /// 奖励道具2数量 
        /// </summary>
        public global::System.Int32 BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        protected global::System.Int32 m_BonusId3; // [headerdesc=奖励道具id3]
        /// <summary>
        /// 奖励道具id3 
        /// </summary>
        public global::System.Int32 BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        protected global::System.Int32 m_BonusNum3; // [headerdesc=奖励道具3数量]
        /// <summary>
        /// 奖励道具3数量 
        /// </summary>
        public global::System.Int32 BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Fourth bonus id. Pairs four and five exist only on the gift rows, not on the rank rows.
        /// </summary>
        protected global::System.Int32 m_BonusId4; // [headerdesc=奖励道具id4]
        /// <summary>
        /// 奖励道具id4 
        /// </summary>
        public global::System.Int32 BonusId4
        {
            get
            {
                Initialize();
                return m_BonusId4;
            }
            protected set
            {
                m_BonusId4 = value;
            }
        }

        protected global::System.Int32 m_BonusNum4; // [headerdesc=奖励道具4数量]
        /// <summary>
        /// 奖励道具4数量 
        /// </summary>
        public global::System.Int32 BonusNum4
        {
            get
            {
                Initialize();
                return m_BonusNum4;
            }
            protected set
            {
                m_BonusNum4 = value;
            }
        }

        protected global::System.Int32 m_BonusId5; // [headerdesc=奖励道具id5]
        /// <summary>
        /// 奖励道具id5 
        /// </summary>
        public global::System.Int32 BonusId5
        {
            get
            {
                Initialize();
                return m_BonusId5;
            }
            protected set
            {
                m_BonusId5 = value;
            }
        }

        /// <summary>
        /// Final bonus count, the last column the loader reads.
        /// </summary>
        protected global::System.Int32 m_BonusNum5; // [headerdesc=奖励道具5数量]
        /// <summary>
        /// 奖励道具5数量 
        /// </summary>
        public global::System.Int32 BonusNum5
        {
            get
            {
                Initialize();
                return m_BonusNum5;
            }
            protected set
            {
                m_BonusNum5 = value;
            }
        }

        /// <summary>
        /// Rows of this table are flagged as carrying a bonus.
        /// </summary>
        public ChainGiftConfig_1170()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// If m_Initialized is true, it returns false and leaves every field alone. Otherwise it
        /// runs the twenty column reads and then returns the base result. A first call to Icon on a
        /// new row therefore fills all twenty fields before returning m_Icon.
        /// </summary>
        public override bool Initialize()
        {
            // This override reads the flag but never writes it.
            if (m_Initialized) { return false; }
            // Auto-generated
            InitializeGeneratedFields();            
            // The base step runs after every field is set.
            return base.Initialize();
        }
        /// <summary>
        /// The JIT may neither inline nor optimize this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The ten overridden scalars and Custom go through their setters, and the bonus pairs
            // are assigned to their fields. Both routes store the same value.
            Group = QueryInt("Group"); 
            Loops = QueryInt("Loops"); 
            No = QueryInt("No"); 
            Name = QueryString("Name"); 
            Cond = QueryInt("Cond"); 
            UnlockType = QueryInt("UnlockType"); 
            Product = QueryString("Product"); 
            Price = QueryInt("Price"); 
            Icon = QueryString("Icon"); 
            // The only column read as an int array.
            Custom = QueryIntArrayS("Custom"); 
            // Each key is the exact header name of its column.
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
