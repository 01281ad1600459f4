/*
 * Defines a second theme category and row type with the same layout as the 2050 boost gift: nine
 * overridden ThemeConfig members plus five BonusId/BonusNum pairs. The category returns its own
 * item type and data name, and sets Instance after base.EndInit. A row stays empty until a getter
 * runs Initialize. That first call fills all nineteen fields by key and then calls
 * base.Initialize. While m_Initialized is true, further calls return false without querying.
 */
namespace ETHotfix
{
	using ETModel;
	
	[ConfigAttribute(-1073741568)]
	public class HeroBoostGiftConfig_2051Category : ThemeConfigCategory
	{
		/// <summary>
		/// 静态实例。
		/// </summary>
		public static HeroBoostGiftConfig_2051Category Instance;

		/// <inheritdoc />
		public override System.Type ConfigType
		{
			get { return typeof(HeroBoostGiftConfig_2051); }
		}
		
		/// <inheritdoc />
		public override string ConfigFile
		{
			// Only this name and the item type separate this category from the 2050 one, so both
			// read rows with identical keys.
			get { return "Theme/HeroBoostGiftConfig_2051"; }
		}

		/// <inheritdoc />
		public override void EndInit()
		{
			base.EndInit();
			// Publishing happens after base.EndInit, so readers of Instance never get this
			// category before that call has completed.
			Instance = this;
		}
	}
	
	public class HeroBoostGiftConfig_2051 : ThemeConfig
	{
		protected int m_Loops;

		/// <summary>
		/// Overrides the ThemeConfig member; its getter fills the row on first access just like the
		/// getters of the non-overridden bonus properties.
		/// </summary>
		public override int Loops
		{
		    get
		    {
				// Any property read triggers the full fill, so the cost of the nineteen queries
				// falls on whichever property is read first.
				Initialize();
				return m_Loops;
			}

		    protected set { m_Loops = value; }
		}

		// 编号
		protected int m_No;

		public override int No
		{
		    get
		    {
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

		// 解锁类型
		protected int m_UnlockType;

		public override int UnlockType
		{
		    get
		    {
				Initialize();
				return m_UnlockType;
			}

		    protected set { m_UnlockType = value; }
		}

		// 解锁值
		protected int m_UnlockValue;

		public override int UnlockValue
		{
		    get
		    {
				Initialize();
				return m_UnlockValue;
			}

		    protected set { m_UnlockValue = value; }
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
		/// First of five id/count pairs; the pair number links BonusIdN to BonusNumN, for example
		/// BonusId2 with BonusNum2.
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
		public HeroBoostGiftConfig_2051()
		{
			// The constructor marks the row as carrying bonuses before any field has been read.
			m_HasBonus = true;
		}

		/// <inheritdoc />
		public override bool Initialize()
		{
			// Fields are filled before base.Initialize runs; a true m_Initialized skips both and
			// returns false.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// The method is neither inlined nor optimized by the JIT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overridden members go through their protected setters, which store the value without
			// calling Initialize, so the fill cannot loop back into itself.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Cond = QueryInt("Cond");
			// Writing this.UnlockType targets the same property as writing UnlockType alone.
			this.UnlockType = QueryInt("UnlockType");
			UnlockValue = QueryInt("UnlockValue");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
			// The ten bonus fields are assigned directly, in id-then-count order for pairs 1
			// through 5.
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
