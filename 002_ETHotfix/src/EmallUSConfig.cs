/*
 * Describes mall product rows for two regions. EmallUSConfig adds a JPY price. EmallZKConfig adds
 * TWD, HKD, USD, SGD and MYR prices. EmallZKConfigCategory reports EmallZKConfig as its row type
 * and stores itself in a static Instance after EndInit. Every public property on both row types is
 * lazy: its getter calls Initialize, which reads every column with a Query call keyed by the
 * property's own name and then calls base.Initialize. Initialize skips all of this when
 * m_Initialized is already true. Both row types set m_HasBonus to true and carry five
 * BonusId/BonusNum pairs.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// US-region row. It overrides the shared EmallConfig members (ProductId through Voucher, plus
    /// Name, Title and Content) and adds JPY and the bonus pairs as new, non-virtual properties.
    /// </summary>
    public class EmallUSConfig : EmallConfig
    {

		#region Variable

		/// <summary>
		/// Backing fields are filled only by Initialize. Reading them directly before any getter or
		/// Initialize has run gives the language defaults: null for strings and arrays, false for
		/// bools, 0 for ints.
		/// </summary>
		protected string m_ProductId;

		protected bool m_IsVoucher;

		protected bool m_Disable;

		protected int m_Type;

		protected int m_Limit;

		/// <summary>
		/// The getter returns this array reference itself, so a change made by one caller is seen
		/// by every later reader of WeekDays.
		/// </summary>
		protected int[] m_WeekDays;

		protected int m_Require;

		protected int m_Theme;

		protected int m_Price;

		protected int m_Voucher;

		protected int m_JPY;

		protected string m_Name;

		protected string m_Title;

		protected string m_Content;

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

		#endregion

		/// <summary>
		/// （1）游戏关卡商品编号：体现关卡商品类型及对应的类型编号，填关卡ID；
		/// (2）成就礼包商品编号：体现成就礼包的序号，填正整数1,2,3,4……；
		/// (3）剧情礼包商品编号：体现剧情礼包的序号，填正整数1,2,3,4……；
		/// (4）新手礼包商品编号：体现新手礼包的序号，填正整数1,2,3,4……；
		/// (5）通行证礼包商品编号：体现通行证礼包的序号，填正整数1,2,3,4……；
		/// (6）月卡商品编号：体现在线礼包的序号，填正整数1,2,3,4……；
		/// (7）钻石商品编号：体现钻石礼包的序号，填正整数1,2,3,4……；
		/// (8）体力商品编号：体现体力商品的序号，填正整数1,2,3,4……；
		/// (9）限时礼包商品编号：体现限时礼包的序号，填正整数1,2,3,4……。
		/// </summary>
		public override string ProductId
		{
			// The first read of any property loads every column at once, because Initialize reads
			// them all. Later reads return the stored field once m_Initialized is true.
			get
			{
				Initialize();
				return m_ProductId;
			}
			// Initialize assigns through this setter, and the setter never calls Initialize, so
			// loading a value cannot recurse back into the getter.
			protected set
			{
				m_ProductId = value;
			}
		}

		/// <summary>
		/// 钻石礼包类型用于区分zk区分US区充值的商品 1美区免费 0美区不能免费
		/// </summary>
		public override bool IsVoucher
		{
			get
			{
				Initialize();
				return m_IsVoucher;
			}
			protected set
			{
				m_IsVoucher = value;
			}
		}

		/// <summary>
		/// 禁用 0启用 1禁用
		/// </summary>
		public override bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set
			{
				m_Disable = value;
			}
		}

		/// <summary>
		/// 堆叠类型 0不可堆叠 1决斗/无尽/BOSS 2限时
		/// </summary>
		public override int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}

		/// <summary>
		/// 购买限制（0.0不可超额 -1 不读取）
		/// </summary>
		public override int Limit
		{
			get
			{
				Initialize();
				return m_Limit;
			}
			protected set
			{
				m_Limit = value;
			}
		}

		/// <summary>
		/// 星期几可购买（1）
		/// </summary>
		public override int[] WeekDays
		{
			get
			{
				Initialize();
				return m_WeekDays;
			}
			protected set
			{
				m_WeekDays = value;
			}
		}

		/// <summary>
		/// 前置商品流水ID（0不用考虑前置条件）
		/// </summary>
		public override int Require
		{
			get
			{
				Initialize();
				return m_Require;
			}
			protected set
			{
				m_Require = value;
			}
		}

		/// <summary>
		/// 主题（0关卡/1服装/2时装/3钻石/4月卡/5推荐/6限时）
		/// </summary>
		public override int Theme
		{
			get
			{
				Initialize();
				return m_Theme;
			}
			protected set
			{
				m_Theme = value;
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
		/// 优惠卷价格
		/// </summary>
		public override int Voucher
		{
			get
			{
				Initialize();
				return m_Voucher;
			}
			protected set
			{
				m_Voucher = value;
			}
		}

		/// <summary>
		/// US区售价JPY
		/// </summary>
		public int JPY
		{
			// JPY is not an override, unlike Price and Voucher, so it can only be read through a
			// reference typed as EmallUSConfig.
			get
			{
				Initialize();
				return m_JPY;
			}
			protected set
			{
				m_JPY = value;
			}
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
			protected set
			{
				m_Name = value;
			}
		}

		/// <summary>
		/// 标题
		/// </summary>
		public override string Title
		{
			get
			{
				Initialize();
				return m_Title;
			}
			protected set
			{
				m_Title = value;
			}
		}

		/// <summary>
		/// 内容
		/// </summary>
		public override string Content
		{
			get
			{
				Initialize();
				return m_Content;
			}
			protected set
			{
				m_Content = value;
			}
		}

		/// <summary>
		/// 套装Id
		/// </summary>
		public int BonusId1
		{
			// Each BonusId and its BonusNum are read as two separate ints; Initialize does not
			// relate them or check that an Id has a nonzero count.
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
		/// 套装数量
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
		/// 礼包Id2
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
		/// 礼包数量2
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
		/// 礼包Id3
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
		/// 礼包数量3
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
		/// 礼包Id4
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
		/// 礼包数量4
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
		/// 礼包Id5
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
		/// 礼包数量5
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
		/// The flag is set here rather than in Initialize, so it holds from construction even if no
		/// property is ever read.
		/// </summary>
		public EmallUSConfig()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Returns false without reading anything when m_Initialized is already true. Otherwise it
		/// returns whatever base.Initialize returns after all columns are stored.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			// Every key string equals the name of the property it fills, so renaming a property
			// means changing its key here to match.
			ProductId = (QueryString("ProductId"));
			IsVoucher = (QueryBoolean("IsVoucher"));
			Disable = (QueryBoolean("Disable"));
			Type = (QueryInt("Type"));
			Limit = (QueryInt("Limit"));
			// WeekDays is the only array column in this row. Its result is stored as-is and handed
			// out unchanged by the getter.
			WeekDays = (QueryIntArrayS("WeekDays"));
			Require = (QueryInt("Require"));
			Theme = (QueryInt("Theme"));
			Price = (QueryInt("Price"));
			Voucher = (QueryInt("Voucher"));
			JPY = (QueryInt("JPY"));
			Name = (QueryString("Name"));
			Title = (QueryString("Title"));
			Content = (QueryString("Content"));
			BonusId1 = (QueryInt("BonusId1"));
			BonusNum1 = (QueryInt("BonusNum1"));
			BonusId2 = (QueryInt("BonusId2"));
			BonusNum2 = (QueryInt("BonusNum2"));
			BonusId3 = (QueryInt("BonusId3"));
			BonusNum3 = (QueryInt("BonusNum3"));
			BonusId4 = (QueryInt("BonusId4"));
			BonusNum4 = (QueryInt("BonusNum4"));
			BonusId5 = (QueryInt("BonusId5"));
			BonusNum5 = (QueryInt("BonusNum5"));
			// The base runs last, after every derived value has been assigned, so anything it does
			// sees the loaded values rather than defaults.
			return base.Initialize();
		}

    }
		/// <summary>
		/// Tagged AppType.AllServer and paired with EmallZKConfig. It derives from
		/// EmallConfigCategory, not the generic ACategory.
		/// </summary>
		[Config(AppType.AllServer)]
		public class EmallZKConfigCategory : EmallConfigCategory
		{
			/// <summary>
			/// Null until EndInit runs. A later EndInit on another instance overwrites it, so the
			/// most recently initialized category is the one reachable here.
			/// </summary>
			public static EmallZKConfigCategory Instance;

			public override Type ConfigType
			{
				get
				{
					return typeof (EmallZKConfig);
				}
			}

			public override string ConfigFile
			{
				get
				{
					return "Cluster/Config/EmallZKConfig";
				}
			}

			/// <summary>
			/// base.EndInit finishes before Instance is published, so code that reaches the
			/// category through Instance finds its base initialization already done.
			/// </summary>
			public override void EndInit()
			{
				base.EndInit();
				Instance = this;
			}
		}

    /// <summary>
    /// ZK-region counterpart of EmallUSConfig, with the same shared columns and bonus pairs. JPY is
    /// replaced by the five currency prices TWD, HKD, USD, SGD and MYR.
    /// </summary>
    public class EmallZKConfig : EmallConfig
    {

		#region Variable

		protected string m_ProductId;

		protected bool m_IsVoucher;

		protected bool m_Disable;

		protected int m_Type;

		protected int m_Limit;

		protected int[] m_WeekDays;

		protected int m_Require;

		protected int m_Theme;

		protected int m_Price;

		protected int m_Voucher;

		/// <summary>
		/// These currency fields have protected setters, but InitializeGeneratedFields writes the
		/// fields directly. Both paths give the same result because each setter only stores its
		/// value.
		/// </summary>
		protected int m_TWD;

		protected int m_HKD;

		protected int m_USD;

		protected int m_SGD;

		protected int m_MYR;

		protected string m_Name;

		protected string m_Title;

		protected string m_Content;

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

		#endregion

		/// <summary>
		/// （1）游戏关卡商品编号：体现关卡商品类型及对应的类型编号，填关卡ID；
		/// (2）成就礼包商品编号：体现成就礼包的序号，填正整数1,2,3,4……；
		/// (3）剧情礼包商品编号：体现剧情礼包的序号，填正整数1,2,3,4……；
		/// (4）新手礼包商品编号：体现新手礼包的序号，填正整数1,2,3,4……；
		/// (5）通行证礼包商品编号：体现通行证礼包的序号，填正整数1,2,3,4……；
		/// (6）月卡商品编号：体现在线礼包的序号，填正整数1,2,3,4……；
		/// (7）钻石商品编号：体现钻石礼包的序号，填正整数1,2,3,4……；
		/// (8）体力商品编号：体现体力商品的序号，填正整数1,2,3,4……；
		/// (9）限时礼包商品编号：体现限时礼包的序号，填正整数1,2,3,4……；
		/// (10）卡池礼包商品编号：体现卡池礼包的序号，填正整数1,2,3,4……
		/// </summary>
		public override string ProductId
		{
			get
			{
				Initialize();
				return m_ProductId;
			}
			protected set
			{
				m_ProductId = value;
			}
		}

		/// <summary>
		/// 钻石礼包类型用于区分zk区分US区充值的商品 1美区免费 0美区不能免费
		/// </summary>
		public override bool IsVoucher
		{
			get
			{
				Initialize();
				return m_IsVoucher;
			}
			protected set
			{
				m_IsVoucher = value;
			}
		}

		/// <summary>
		/// 禁用 0启用 1禁用
		/// </summary>
		public override bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set
			{
				m_Disable = value;
			}
		}

		/// <summary>
		/// 堆叠类型 0不可堆叠 1决斗/无尽/BOSS 2限时
		/// </summary>
		public override int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}

		/// <summary>
		/// 购买限制（0.0不可超额 -1 不读取）
		/// </summary>
		public override int Limit
		{
			get
			{
				Initialize();
				return m_Limit;
			}
			protected set
			{
				m_Limit = value;
			}
		}

		/// <summary>
		/// 星期几可购买（1）
		/// </summary>
		public override int[] WeekDays
		{
			get
			{
				Initialize();
				return m_WeekDays;
			}
			protected set
			{
				m_WeekDays = value;
			}
		}

		/// <summary>
		/// 前置商品流水ID（0不用考虑前置条件）
		/// </summary>
		public override int Require
		{
			get
			{
				Initialize();
				return m_Require;
			}
			protected set
			{
				m_Require = value;
			}
		}

		/// <summary>
		/// 主题（0关卡/1服装/2时装/3钻石/4月卡/5推荐/6限时）
		/// </summary>
		public override int Theme
		{
			get
			{
				Initialize();
				return m_Theme;
			}
			protected set
			{
				m_Theme = value;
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
		/// 优惠卷价格
		/// </summary>
		public override int Voucher
		{
			get
			{
				Initialize();
				return m_Voucher;
			}
			protected set
			{
				m_Voucher = value;
			}
		}

		/// <summary>
		/// 台币售价
		/// </summary>
		public int TWD
		{
			get
			{
				Initialize();
				return m_TWD;
			}
			protected set
			{
				m_TWD = value;
			}
		}

		/// <summary>
		/// ZK区售价港币
		/// </summary>
		public int HKD
		{
			get
			{
				Initialize();
				return m_HKD;
			}
			protected set
			{
				m_HKD = value;
			}
		}

		/// <summary>
		/// 美元售价
		/// </summary>
		public int USD
		{
			get
			{
				Initialize();
				return m_USD;
			}
			protected set
			{
				m_USD = value;
			}
		}

		/// <summary>
		/// 新加坡元售价
		/// </summary>
		public int SGD
		{
			get
			{
				Initialize();
				return m_SGD;
			}
			protected set
			{
				m_SGD = value;
			}
		}

		/// <summary>
		/// 马来西亚林吉特售价
		/// </summary>
		public int MYR
		{
			get
			{
				Initialize();
				return m_MYR;
			}
			protected set
			{
				m_MYR = value;
			}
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
			protected set
			{
				m_Name = value;
			}
		}

		/// <summary>
		/// 标题
		/// </summary>
		public override string Title
		{
			get
			{
				Initialize();
				return m_Title;
			}
			protected set
			{
				m_Title = value;
			}
		}

		/// <summary>
		/// 内容
		/// </summary>
		public override string Content
		{
			get
			{
				Initialize();
				return m_Content;
			}
			protected set
			{
				m_Content = value;
			}
		}

		/// <summary>
		/// 套装Id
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
		/// 套装数量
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
		/// 礼包Id2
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
		/// 礼包数量2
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
		/// 礼包Id3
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
		/// 礼包数量3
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
		/// 礼包Id4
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
		/// 礼包数量4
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
		/// 礼包Id5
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
		/// 礼包数量5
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

		public EmallZKConfig()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Uses the same early-return guard as the US row, but the column reads live in
		/// InitializeGeneratedFields. The order is unchanged: every column is read, then
		/// base.Initialize runs.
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
		/// <summary>
		/// NoInlining keeps this a separate call, and NoOptimization turns off JIT optimization of
		/// its body; neither changes which values get assigned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			// Properties that override EmallConfig members are set through their setters, while
			// ZK-only columns go straight into fields. For example, Price passes through its
			// setter into m_Price, and TWD is written to m_TWD directly.
			ProductId = (QueryString("ProductId"));
			IsVoucher = (QueryBoolean("IsVoucher"));
			Disable = (QueryBoolean("Disable"));
			Type = (QueryInt("Type"));
			Limit = (QueryInt("Limit"));
			// The array returned by QueryIntArrayS is stored without copying, and the WeekDays
			// getter hands out that same reference.
			WeekDays = (QueryIntArrayS("WeekDays"));
			Require = (QueryInt("Require"));
			Theme = (QueryInt("Theme"));
			Price = (QueryInt("Price"));
			Voucher = (QueryInt("Voucher"));
			m_TWD = (QueryInt("TWD"));
			m_HKD = (QueryInt("HKD"));
			m_USD = (QueryInt("USD"));
			m_SGD = (QueryInt("SGD"));
			m_MYR = (QueryInt("MYR"));
			Name = (QueryString("Name"));
			Title = (QueryString("Title"));
			Content = (QueryString("Content"));
			m_BonusId1 = (QueryInt("BonusId1"));
			m_BonusNum1 = (QueryInt("BonusNum1"));
			m_BonusId2 = (QueryInt("BonusId2"));
			m_BonusNum2 = (QueryInt("BonusNum2"));
			m_BonusId3 = (QueryInt("BonusId3"));
			m_BonusNum3 = (QueryInt("BonusNum3"));
			m_BonusId4 = (QueryInt("BonusId4"));
			m_BonusNum4 = (QueryInt("BonusNum4"));
			m_BonusId5 = (QueryInt("BonusId5"));
			m_BonusNum5 = (QueryInt("BonusNum5"));
		}
	}
}
