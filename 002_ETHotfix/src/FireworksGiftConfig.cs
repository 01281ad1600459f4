/*
 * Loads the fireworks gift-pack table. FireworksGiftConfigCategory is registered for ClientH,
 * ClientM and Game, points at the Theme/FireworksGiftConfig file and stores itself in a static
 * Instance after EndInit. Each FireworksGiftConfig row carries the eight ThemeConfig members it
 * overrides (Loops, No, Name, Reset, Cond, Product, Price, Icon) plus five reward id/count pairs.
 * The first getter call on a row runs Initialize, which reads all eighteen columns in one pass.
 * Later reads return the cached fields, and the protected setters never trigger a load.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// The AppType values are OR-ed together and cast to int, so the single attribute argument
    /// covers all three app types.
    /// </summary>
    [ETModel.Config((int)(ETModel.AppType.ClientH | ETModel.AppType.ClientM | ETModel.AppType.Game))]
    public class FireworksGiftConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Set only after base.EndInit returns, so readers see null until the table has loaded; a
        /// later EndInit call replaces it.
        /// </summary>
        public static FireworksGiftConfigCategory Instance;
        public override Type ConfigType => typeof(FireworksGiftConfig);
        public override string ConfigFile => "Theme/FireworksGiftConfig";
        public override void EndInit()
        {
            // Order matters here: publishing Instance before base.EndInit would expose a category
            // whose base setup had not finished.
            base.EndInit();
            Instance = this;
        }

    }

    public class FireworksGiftConfig : ThemeConfig
    {
        //配置属性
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
        protected int m_BonusId5;
        protected int m_BonusNum5;

        /// <summary>
        /// 所属类型
        /// </summary>
        public override int Loops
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
        /// 编号
        /// </summary>
        public override int No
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
        /// 礼包名称
        /// </summary>
        public override string Name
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
        /// 购买次数刷新类型 0:不刷新 1:每个档期 2:每天
        /// </summary>
        public override int Reset
        {
            get
            {
                Initialize();
                return m_Reset;
            }
            protected set
            {
                m_Reset = value;
            }
        }
        /// <summary>
        /// 可以购买条件1，前置礼包id
        /// </summary>
        public override int Cond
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
        /// 商品名
        /// </summary>
        public override string Product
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
        /// 售价
        /// </summary>
        public override int Price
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
        /// 美术图
        /// </summary>
        public override string Icon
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
        /// 奖励1
        /// </summary>
        public int BonusId1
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
        /// 数量1
        /// </summary>
        public int BonusNum1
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
        /// <summary>
        /// 奖励2
        /// </summary>
        public int BonusId2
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
        /// <summary>
        /// 数量2
        /// </summary>
        public int BonusNum2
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
        /// <summary>
        /// 奖励3
        /// </summary>
        public int BonusId3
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
        /// <summary>
        /// 数量3
        /// </summary>
        public int BonusNum3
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
        /// 奖励4
        /// </summary>
        public int BonusId4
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
        /// <summary>
        /// 数量4
        /// </summary>
        public int BonusNum4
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
        /// <summary>
        /// 奖励5
        /// </summary>
        public int BonusId5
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
        /// 数量5
        /// </summary>
        public int BonusNum5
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
        /// The constructor sets m_HasBonus to true for gift rows.
        /// </summary>
        public FireworksGiftConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Loads once. A true m_Initialized makes it return false with the fields unchanged;
        /// otherwise the eighteen columns are read and base.Initialize supplies the return value.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            //给变量赋值
            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// 给变量赋值
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
        {
            // Overridden members go through their protected setters, which only assign, and the
            // reward fields are written directly. The method never reads a getter, since that
            // would call Initialize again before base.Initialize has run. Its MethodImpl flags
            // keep it as a separate, non-inlined and unoptimized call.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            // Reward slots are read as id then count for slots 1 to 5. Each slot keeps whatever
            // QueryInt returns for its two columns, with no check that an id is paired with a
            // nonzero count.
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
