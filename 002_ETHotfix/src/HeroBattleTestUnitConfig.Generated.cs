/*
 * Declares a category and a per-row item for battle test unit data. The category names its item
 * type and data name, and publishes itself through the static Instance field once base.EndInit has
 * run. Each item holds five integers that stay at zero until the first getter call. That call runs
 * Initialize, which copies them in by key with QueryInt. Later calls skip the copy because
 * Initialize returns early once m_Initialized is true.
 */
namespace ETHotfix
{
	using ETModel;
	
	[ConfigAttribute(-1073741568)]
	public class HeroBattleTestUnitConfigCategory : ACategory<HeroBattleTestUnitConfig>
	{
		/// <summary>
		/// 静态实例。
		/// </summary>
		public static HeroBattleTestUnitConfigCategory Instance;

		/// <inheritdoc />
		public override System.Type ConfigType
		{
			get { return typeof(HeroBattleTestUnitConfig); }
		}
		
		/// <inheritdoc />
		public override string ConfigFile
		{
			get { return "HeroBattleTestUnitConfig"; }
		}

		/// <inheritdoc />
		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after base.EndInit returns, so Instance stays null until then, and an
			// exception from base.EndInit leaves the earlier value in place.
			Instance = this;
		}
	}
	
	public class HeroBattleTestUnitConfig : IConfig
	{
		// 快速测试分组
		protected int m_DpsGroup;

		public int DpsGroup
		{
		    get
		    {
				// Every getter goes through Initialize first, so reading any one property before
				// the row is filled triggers the fill of all five fields.
				Initialize();
				return m_DpsGroup;
			}

		    protected set { m_DpsGroup = value; }
		}

		// 输出heroid
		protected int m_GuardId;

		public int GuardId
		{
		    get
		    {
				Initialize();
				return m_GuardId;
			}

		    protected set { m_GuardId = value; }
		}

		// 输出slodid
		protected int m_GuardSlot;

		public int GuardSlot
		{
		    get
		    {
				Initialize();
				return m_GuardSlot;
			}

		    protected set { m_GuardSlot = value; }
		}

		// 输入heroid
		protected int m_ChargerId;

		public int ChargerId
		{
		    get
		    {
				Initialize();
				return m_ChargerId;
			}

		    protected set { m_ChargerId = value; }
		}

		// 输入slotid
		protected int m_ChargerSlot;

		public int ChargerSlot
		{
		    get
		    {
				Initialize();
				return m_ChargerSlot;
			}

		    protected set { m_ChargerSlot = value; }
		}
		
		/// <inheritdoc />
		public HeroBattleTestUnitConfig()
		{
			// m_HasBonus is false here, matching that this item declares no BonusId/BonusNum
			// pairs.
			m_HasBonus = false;
		}

		/// <inheritdoc />
		public override bool Initialize()
		{
			// When already initialized this returns false without querying again; otherwise all
			// fields are written before base.Initialize runs.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The quoted keys, not the property names, decide which values are read, so renaming a
			// property leaves the lookup unchanged.
			m_DpsGroup = QueryInt("DpsGroup");
			m_GuardId = QueryInt("GuardId");
			m_GuardSlot = QueryInt("GuardSlot");
			m_ChargerId = QueryInt("ChargerId");
			m_ChargerSlot = QueryInt("ChargerSlot");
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
