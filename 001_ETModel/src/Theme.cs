/*
 * Persists an activity theme: times, step and loop counters, VIP markers, three progress values
 * with int and long views, a share value, a new flag, a sub-step and the highest progress seen,
 * all under short keys. Shop purchase counts are kept in a fragment value. The static flag and
 * fragment descriptors are shared by every instance and act on whichever entity is passed to them.
 * Most subclasses add only a constructor; some point ProgFragValue at another fragment, and a few
 * override ProgValue or ProgValue2 to derive or default the stored value.
 */
namespace ETModel
{
    /// <summary>
    /// 常规任务
    /// </summary>
    public abstract class Theme : IRoleEntity
    {
        /// <summary>
        /// These descriptors are static, so one object describes the same stored field for every
        /// theme; each call applies it to the entity passed in.
        /// </summary>
        public static readonly BitFlagValue32 BonusFlag = new BitFlagValue32("0b", 1);
        public static readonly BitFlagValue32 VipBonusFlag = new BitFlagValue32("0c", 1);
        public static readonly BitFlagValue32 TaskBonusFlag = new BitFlagValue32("0d", 1);
        public static readonly BitFlagValue32 TaskVipBonusFlag = new BitFlagValue32("0e", 1);
        public static readonly FragmentValue32 TaskProgValue = new FragmentValue32("0f", 10);
        public static readonly BitFlagValue32 FreeBonusFlag = new BitFlagValue32("0g", 1);

        /// <summary>
        /// Backs GetEmall, SetEmall, AddEmall and SubEmall; the shop item id picks which fragment
        /// is read or written.
        /// </summary>
        protected static readonly FragmentValue s_EmallValue = new FragmentValue("0z", 5);
        /// <summary>
        /// 前端任务进度值使用2的片段
        /// </summary>
        protected static readonly FragmentValue32 s_ProgValue2 = new FragmentValue32("0a", 2);
        /// <summary>
        /// 前端任务进度值使用4的片段
        /// </summary>
        protected static readonly FragmentValue32 s_ProgValue4 = new FragmentValue32("0a", 4);
        /// <summary>
        /// 前端任务进度值使用6的片段
        /// </summary>
        protected static readonly FragmentValue32 s_ProgValue6 = new FragmentValue32("0a", 6);
        /// <summary>
        /// 前端任务进度值使用8的片段
        /// </summary>
        protected static readonly FragmentValue32 s_ProgValue8 = new FragmentValue32("0a", 8);
        /// <summary>
        /// 前端任务进度值使用16的片段
        /// </summary>
        protected static readonly FragmentValue32 s_ProgValue16 = new FragmentValue32("0a", 16);

        /// <summary>
        /// 前端使用的进度字段
        /// </summary>
        public FragmentValue32 ProgFragValue;

        /// <summary>
        /// 编号
        /// </summary>
        public int ID
        {
            get;
            protected set;
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public long StartTime
        {
            get { return GetLong("st"); }
            set { SetLong("st", value); }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public long EndTime
        {
            get { return GetLong("et"); }
            set { SetLong("et", value); }
        }
        /// <summary>
        /// 任务阶段
        /// </summary>
        public int Step
        {
            // Step is kept under "sc", and StepDays reports Step + 1, so step 0 counts as day 1.
            get { return GetInt("sc"); }
            set { SetInt("sc", value); }
        }
        /// <summary>
        /// 循环次数
        /// </summary>
        public int Loops
        {
            get { return GetInt("lp"); }
            set { SetInt("lp", value); }
        }
        /// <summary>
        /// VIP标记
        /// </summary>
        public bool IsVip
        {
            get { return GetBoolean("vip"); }
            set { SetBoolean("vip", value); }
        }
        /// <summary>
        /// VIP维度
        /// </summary>
        public int GroupVip
        {
            get { return GetInt("gvip"); }
            set { SetInt("gvip", value); }
        }
        /// <summary>
        /// 购买时的VIP标记
        /// </summary>
        public bool IsBuyVip
        {
            get { return GetBoolean("vip0"); }
            set { SetBoolean("vip0", value); }
        }
        /// <summary>
        /// 购买时的VIP级别
        /// </summary>
        public int BuyGroupVip
        {
            get { return GetInt("vip1"); }
            set { SetInt("vip1", value); }
        }
        /// <summary>
        /// 任务进度值
        /// </summary>
		public virtual int ProgValue
        {
            // ProgValue and LongProgValue share the "pv" key, and the same holds for pv2 and pv3.
            // They are int and long views of one stored value, and writing either replaces it.
            get { return GetInt("pv"); }
            set { SetInt("pv", value); }
        }
        /// <summary>
        /// 任务进度值2
        /// </summary>
		public virtual int ProgValue2
        {
            get { return GetInt("pv2"); }
            set { SetInt("pv2", value); }
        }
        /// <summary>
        /// 任务进度值3
        /// </summary>
		public virtual int ProgValue3
        {
            get { return GetInt("pv3"); }
            set { SetInt("pv3", value); }
        }
        /// <summary>
        /// 兼容旧活动排行客户端的主排序分值。
        /// </summary>
        public virtual int RankScore
        {
            // Follows ProgValue2 through virtual dispatch, so a subclass override such as
            // ThemeDaysCharged's default of 1 also changes RankScore.
            get { return ProgValue2; }
        }
        /// <summary>
        /// 任务进度值Long
        /// </summary>
		public virtual long LongProgValue
        {
            get { return GetLong("pv"); }
            set { SetLong("pv", value); }
        }
        /// <summary>
        /// 任务进度值2 Long
        /// </summary>
		public virtual long LongProgValue2
        {
            get { return GetLong("pv2"); }
            set { SetLong("pv2", value); }
        }
        /// <summary>
        /// 任务进度值3 Long
        /// </summary>
		public virtual long LongProgValue3
        {
            get { return GetLong("pv3"); }
            set { SetLong("pv3", value); }
        }
        /// <summary>
        /// 分享进度值
        /// </summary>
        public virtual int ShareProgValue
        {
            get { return GetInt("sv"); }
            set { SetInt("sv", value); }
        }
        /// <summary>
        /// 任务新增标记
        /// </summary>
        public bool NewFlag
        {
            get { return GetBoolean("n"); }
            set { CompareSetBoolean("n", value); }
        }
        /// <summary>
        /// 阶段任务子步数
        /// </summary>
        public int TaskStep
        {
            get { return GetInt("tc"); }
            set { SetInt("tc", value); }
        }
        /// <summary>
        /// 保存的最大进度1
        /// </summary>
        public virtual long ProgLong1
        {
            get
            {
                // Reading first raises the stored maximum to the current progress, so this getter
                // can write. With "pl1" at 5 and ProgValue 8, it stores and returns 8; if
                // ProgValue later drops to 3, 8 is kept. ProgValue is virtual, so a subclass
                // override also feeds this comparison.
                if (GetLong("pl1") < ProgValue)
                {
                    SetLong("pl1", ProgValue);
                }

                return GetLong("pl1");
            }
            // The setter may store a value below ProgValue, but the next read raises it again.
            set { SetLong("pl1", value); }
        }
        /// <summary>
        /// 保存的最大进度2
        /// </summary>
        public virtual long ProgLong2
        {
            get
            {
                // Applies the same raise-on-read rule to ProgValue2 and "pl2".
                if (GetLong("pl2") < ProgValue2)
                {
                    SetLong("pl2", ProgValue2);
                }

                return GetLong("pl2");
            }
            set { SetLong("pl2", value); }
        }
        /// <summary>
        /// 保存的最大进度3
        /// </summary>
        public virtual long ProgLong3
        {
            get
            {
                // Applies the same raise-on-read rule to ProgValue3 and "pl3".
                if (GetLong("pl3") < ProgValue3)
                {
                    SetLong("pl3", ProgValue3);
                }

                return GetLong("pl3");
            }
            set { SetLong("pl3", value); }
        }
        /// <summary>
        /// 活动天数
        /// </summary>
        public virtual int StepDays => Step + 1;

        /// <summary>
        /// Every theme starts dirty, and ProgFragValue defaults to s_ProgValue2. The ThemeGift and
        /// ThemeShop constructors run after this one and replace it, and their subclasses inherit
        /// the replacement.
        /// </summary>
        public Theme(DContainer container, string index, DData db) : base(container, index, db, true)
        {
            ProgFragValue = s_ProgValue2;
        }
        protected override void OnCreated()
        {
            // Parses m_Index; int.Parse throws if it is not a decimal integer.
            ID = int.Parse(m_Index);
        }

        /// <summary>
        /// 得到商城限购数据
        /// </summary>
        public int GetEmall(int id)
        {
            return s_EmallValue.Get(this, id);
        }

        /// <summary>
        /// 设置商城购买次数
        /// </summary>
        public void SetEmall(int id, int times)
        {
            s_EmallValue.Set(this, id, times);
        }
        /// <summary>
        /// 增加商城购买次数
        /// </summary>
        public void AddEmall(int id, int times = 1)
        {
            // AddEmall and SubEmall default to a step of 1 purchase.
            s_EmallValue.Add(this, id, times);
        }
        /// <summary>
        /// 减少商城购买次数
        /// </summary>
        public void SubEmall(int id, int times = 1)
        {
            s_EmallValue.Sub(this, id, times);
        }


    }

    /// <summary>
    /// 普通任务
    /// </summary>
    public class ThemeCommon : Theme
    {
        public ThemeCommon(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 可领取主题
    /// </summary>
    public class ThemeRewardable : Theme, IPlayRewardable
    {
        /// <summary>
        /// ThemeRewardable adds only the IPlayRewardable interface and no members of its own;
        /// ThemeTimeMemory, ThemeCharged and ThemeVip build on it.
        /// </summary>
        public ThemeRewardable(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 时空回忆
    /// </summary>
    public class ThemeTimeMemory : ThemeRewardable
    {
        public ThemeTimeMemory(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 主线主题
    /// </summary>
    public class ThemeMain : Theme
    {
        public static readonly BitFlagValue32 PackFlag = new BitFlagValue32("0k", 1);
        public bool IsLossPaid
        {
            get { return GetBoolean("p1"); }
            set { SetBoolean("p1", value); }
        }
        public ThemeMain(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /// <summary>
    /// 周月卡
    /// </summary>
    public class ThemeWeekCard : Theme, IShopPurchasable
    {
        public ThemeWeekCard(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 充值记录
    /// </summary>
    public class ThemeCharged : ThemeRewardable
    {
        public ThemeCharged(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 每日充值
    /// </summary>
    public class ThemeDailyCharged : ThemeCharged
    {
        public ThemeDailyCharged(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 累计天数充值
    /// </summary>
    public class ThemeDaysCharged : ThemeCharged
    {
        public override int ProgValue2
        {
            get
            {
                // GetInt with a default of 1 makes a missing "pv2" read as 1 instead of 0.
                // LongProgValue2 is not overridden and still reads the raw key.
                return GetInt("pv2", 1);
            }
            set
            {
                SetInt("pv2", value);
            }
        }
        public ThemeDaysCharged(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 礼包数据
    /// </summary>
    public class ThemeGift : Theme, IShopPurchasable
    {
        public ThemeGift(DContainer container, string index, DData db) : base(container, index, db)
        {
            // ThemeGift and its subclasses ThemeGiftTask and ThemeGiftDailyTask use s_ProgValue6.
            ProgFragValue = Theme.s_ProgValue6;
        }
    }

    /// <summary>
    /// 任务礼包
    /// </summary>
    public class ThemeGiftTask : ThemeGift
    {
        public ThemeGiftTask(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 日常礼包
    /// </summary>
    public class ThemeGiftDailyTask : ThemeGiftTask
    {
        public ThemeGiftDailyTask(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /// <summary>
    /// 商店主题
    /// </summary>
    public class ThemeShop : Theme, IShopExchangeable
    {
        public ThemeShop(DContainer container, string index, DData db) : base(container, index, db)
        {
            // ThemeShop and all its subclasses (ThemePlayShop, ThemeShopGroup, ThemeShopLevel,
            // ThemeShopAutoLevel) use s_ProgValue8.
            ProgFragValue = Theme.s_ProgValue8;
        }
    }

    /// <summary>
    /// 神秘商店
    /// </summary>
    public class ThemePlayShop : ThemeShop
    {
        public ThemePlayShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 随机挑选商店
    /// </summary>
    public class ThemeShopGroup : ThemeShop
    {
        public ThemeShopGroup(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 按等级开放的商店
    /// </summary>
    public class ThemeShopLevel : ThemeShop
    {
        public ThemeShopLevel(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /// <summary>
    /// 随等级自动刷新的商店
    /// </summary>
    public class ThemeShopAutoLevel : ThemeShopLevel
    {
        public ThemeShopAutoLevel(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /// <summary>
    /// 任务数据
    /// </summary>
    public class ThemeTask : Theme
    {
        public ThemeTask(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    public class ThemeHomoTask : Theme
    {
        public ThemeHomoTask(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// VIP礼包
    /// </summary>
    public class ThemeVip : ThemeRewardable, IShopPurchasable
    {
        public ThemeVip(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /// <summary>
    /// VIP登录礼包
    /// </summary>
    public class ThemeVipLogin : ThemeVip
    {
        public override int ProgValue
        {
            get
            {
                // The stored "pv" acts as a reference day, and the result is the days since it
                // plus one, never below 1. With Domain.Daily.Day 10 and "pv" 7 it returns 4; with
                // "pv" 12 it returns 1. The setter stores the raw value, so writing 4 does not
                // read back as 4.
                return System.Math.Max(0, Domain.Daily.Day - GetInt("pv")) + 1;
            }
            set
            {
                SetInt("pv", value);
            }
        }

        public ThemeVipLogin(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
    /// <summary>
    /// VIP登录礼包2
    /// </summary>
    public class ThemeVipLogin2 : ThemeVipLogin
    {
        public override int ProgValue
        {
            get
            {
                // Repeats ThemeVipLogin's computation exactly, reading the same "pv" key.
                return System.Math.Max(0, Domain.Daily.Day - GetInt("pv")) + 1;
            }
            set
            {
                SetInt("pv", value);
            }
        }

        public ThemeVipLogin2(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }

    /// <summary>
    /// 小礼物标签
    /// </summary>
    public class ThemePresent : ThemeRewardable
    {
        public ThemePresent(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
        /// <summary>
        /// 额外礼物记录
        /// </summary>
        public static FragmentValue32 BonusItemValue = new FragmentValue32("0k", 16);
    }
}
