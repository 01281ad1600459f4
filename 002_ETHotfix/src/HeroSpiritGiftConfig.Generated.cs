/*
 * Defines an activity category and its row type for a hero spirit gift with up to five rewards.
 * The category reports its item type and data name and publishes itself in Instance after
 * base.EndInit. Each row overrides eleven ActivityConfig members, among them No, Sort, Reset,
 * Cond, price fields and VIP fields, and adds five BonusId/BonusNum pairs. Reading any property
 * calls Initialize. On the first call it loads all twenty-one values by key and then calls
 * base.Initialize. Once m_Initialized is true it returns false, and the getters return the stored
 * values.
 */
namespace ETHotfix
{
	using ETModel;
	
	[ConfigAttribute(-1073741568)]
	public class HeroSpiritGiftConfigCategory : ActivityConfigCategory
	{
		/// <summary>
		/// 静态实例。
		/// </summary>
		public static HeroSpiritGiftConfigCategory Instance;

		/// <inheritdoc />
		public override System.Type ConfigType
		{
			get { return typeof(HeroSpiritGiftConfig); }
		}
		
		/// <inheritdoc />
		public override string ConfigFile
		{
			// The data name lives under Activity/, while the theme categories above use Theme/.
			get { return "Activity/HeroSpiritGiftConfig"; }
		}

		/// <inheritdoc />
		public override void EndInit()
		{
			base.EndInit();
			// Instance remains null until base.EndInit completes, so code reading it earlier gets
			// nothing.
			Instance = this;
		}
	}
	
	public class HeroSpiritGiftConfig : ActivityConfig
	{
		// 编号
		protected int m_No;

		/// <summary>
		/// Overrides the ActivityConfig member, so callers using the base type also reach this
		/// lazily filled value.
		/// </summary>
		public override int No
		{
		    get
		    {
				// The getter fills the whole row on first access rather than just this field.
				Initialize();
				return m_No;
			}

		    protected set { m_No = value; }
		}

		// 奖励名
		protected string m_Name;

		public override string Name
		{
		    get
		    {
				Initialize();
				return m_Name;
			}

		    protected set { m_Name = value; }
		}

		// 排序
		protected int m_Sort;

		public override int Sort
		{
		    get
		    {
				Initialize();
				return m_Sort;
			}

		    protected set { m_Sort = value; }
		}

		/// <summary>
		/// Reset has no column comment but is read from the Reset key like the other overridden
		/// members.
		/// </summary>
		protected int m_Reset;

		public override int Reset
		{
		    get
		    {
				Initialize();
				return m_Reset;
			}

		    protected set { m_Reset = value; }
		}

		// 激活条件
		protected int m_Cond;

		public override int Cond
		{
		    get
		    {
				Initialize();
				return m_Cond;
			}

		    protected set { m_Cond = value; }
		}

		// 产品编号
		protected string m_Product;

		public override string Product
		{
		    get
		    {
				Initialize();
				return m_Product;
			}

		    protected set { m_Product = value; }
		}

		// 价格
		protected int m_Price;

		public override int Price
		{
		    get
		    {
				Initialize();
				return m_Price;
			}

		    protected set { m_Price = value; }
		}

		// 校验VIP
		protected string m_VipCheck;

		/// <summary>
		/// VipCheck is read with QueryString, while VipCond and VipPrice are integers.
		/// </summary>
		public override string VipCheck
		{
		    get
		    {
				Initialize();
				return m_VipCheck;
			}

		    protected set { m_VipCheck = value; }
		}

		// 激活VIP条件
		protected int m_VipCond;

		public override int VipCond
		{
		    get
		    {
				Initialize();
				return m_VipCond;
			}

		    protected set { m_VipCond = value; }
		}

		// VIP价格
		protected int m_VipPrice;

		public override int VipPrice
		{
		    get
		    {
				Initialize();
				return m_VipPrice;
			}

		    protected set { m_VipPrice = value; }
		}

		// 奖励图标
		protected string m_Icon;

		public override string Icon
		{
		    get
		    {
				Initialize();
				return m_Icon;
			}

		    protected set { m_Icon = value; }
		}

		// 奖励1
		protected int m_BonusId1;

		/// <summary>
		/// First of five fixed reward pairs; each BonusIdN is read with its BonusNumN, for example
		/// BonusId4 with BonusNum4.
		/// </summary>
		public int BonusId1
		{
		    get
		    {
				Initialize();
				return m_BonusId1;
			}

		    protected set { m_BonusId1 = value; }
		}

		protected int m_BonusNum1;

		public int BonusNum1
		{
		    get
		    {
				Initialize();
				return m_BonusNum1;
			}

		    protected set { m_BonusNum1 = value; }
		}

		// 奖励2
		protected int m_BonusId2;

		public int BonusId2
		{
		    get
		    {
				Initialize();
				return m_BonusId2;
			}

		    protected set { m_BonusId2 = value; }
		}

		protected int m_BonusNum2;

		public int BonusNum2
		{
		    get
		    {
				Initialize();
				return m_BonusNum2;
			}

		    protected set { m_BonusNum2 = value; }
		}

		// 奖励3
		protected int m_BonusId3;

		public int BonusId3
		{
		    get
		    {
				Initialize();
				return m_BonusId3;
			}

		    protected set { m_BonusId3 = value; }
		}

		protected int m_BonusNum3;

		public int BonusNum3
		{
		    get
		    {
				Initialize();
				return m_BonusNum3;
			}

		    protected set { m_BonusNum3 = value; }
		}

		// 奖励4
		protected int m_BonusId4;

		public int BonusId4
		{
		    get
		    {
				Initialize();
				return m_BonusId4;
			}

		    protected set { m_BonusId4 = value; }
		}

		protected int m_BonusNum4;

		public int BonusNum4
		{
		    get
		    {
				Initialize();
				return m_BonusNum4;
			}

		    protected set { m_BonusNum4 = value; }
		}

		// 奖励5
		protected int m_BonusId5;

		public int BonusId5
		{
		    get
		    {
				Initialize();
				return m_BonusId5;
			}

		    protected set { m_BonusId5 = value; }
		}

		protected int m_BonusNum5;

		public int BonusNum5
		{
		    get
		    {
				Initialize();
				return m_BonusNum5;
			}

		    protected set { m_BonusNum5 = value; }
		}
		
		/// <inheritdoc />
		public HeroSpiritGiftConfig()
		{
			// Set to true in the constructor, before any field is read, because the row carries
			// bonus pairs.
			m_HasBonus = true;
		}

		/// <inheritdoc />
		public override bool Initialize()
		{
			// Returns false without any query once initialized; otherwise it writes all fields
			// before base.Initialize runs.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// These flags keep the JIT from inlining or optimizing the method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overridden members are assigned through their protected setters, which only store
			// values and never call Initialize, so the fill does not recurse.
			No = QueryInt("No");
			Name = QueryString("Name");
			Sort = QueryInt("Sort");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			// The order of these assignments has no effect on the result, since no line reads a
			// value set by another.
			VipCheck = QueryString("VipCheck");
			VipCond = QueryInt("VipCond");
			VipPrice = QueryInt("VipPrice");
			Icon = QueryString("Icon");
			// Bonus fields are assigned straight to their backing fields; going through a getter
			// here would call Initialize again before base.Initialize had run.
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

		#region Core
		#pragma warning restore 1591
		#pragma warning restore 109
		#pragma warning disable 1591
		#pragma warning disable 672
		#pragma warning disable 114

		#endregion
	}
}
