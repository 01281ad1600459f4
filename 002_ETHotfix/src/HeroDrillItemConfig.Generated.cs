// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable InconsistentNaming
// ReSharper disable PossibleNullReferenceException
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
namespace ETHotfix
{
	using ETModel;
	
	/// <summary>
	/// HeroDrillItem配置类目。
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class HeroDrillItemConfigCategory : ACategory<HeroDrillItemConfig>
	{
		/// <summary>
		/// 静态实例。
		/// </summary>
		public static HeroDrillItemConfigCategory Instance;

		/// <inheritdoc />
		public override System.Type ConfigType
		{
			get { return typeof(HeroDrillItemConfig); }
		}
		
		/// <inheritdoc />
		public override string ConfigFile
		{
			get { return "Theme/HeroDrillItemConfig"; }
		}

		/// <inheritdoc />
		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned only once base.EndInit has returned. Until then, and if that
			// call throws, it stays unset.
			Instance = this;
		}
	}
	
	/// <summary>
	/// HeroDrillItem配置项。
	/// </summary>
	public class HeroDrillItemConfig : IConfig
	{
		/// <summary>
		/// 保存的Hero属性值。
		/// </summary>
		protected int m_Hero;

		/// <summary>
		/// Hero属性。
		/// </summary>
		public int Hero
		{
		    get
		    {
				Initialize();
				return m_Hero;
			}

		    protected set { m_Hero = value; }
		}

		/// <summary>
		/// 保存的Order属性值。
		/// </summary>
		protected int m_Order;

		/// <summary>
		/// Order属性。
		/// </summary>
		public int Order
		{
		    get
		    {
				Initialize();
				return m_Order;
			}

		    protected set { m_Order = value; }
		}

		/// <summary>
		/// 保存的Name属性值。
		/// </summary>
		protected string m_Name;

		/// <summary>
		/// Name属性。
		/// </summary>
		public string Name
		{
		    get
		    {
				Initialize();
				return m_Name;
			}

		    protected set { m_Name = value; }
		}

		/// <summary>
		/// 保存的Desc属性值。
		/// </summary>
		protected string m_Desc;

		/// <summary>
		/// Desc属性。
		/// </summary>
		public string Desc
		{
		    get
		    {
				Initialize();
				return m_Desc;
			}

		    protected set { m_Desc = value; }
		}

		/// <summary>
		/// 保存的Icon属性值。
		/// </summary>
		protected string m_Icon;

		/// <summary>
		/// Icon属性。
		/// </summary>
		public string Icon
		{
		    get
		    {
				Initialize();
				return m_Icon;
			}

		    protected set { m_Icon = value; }
		}

		/// <summary>
		/// 保存的SelfLevel属性值。
		/// </summary>
		protected int m_SelfLevel;

		/// <summary>
		/// SelfLevel属性。
		/// </summary>
		public int SelfLevel
		{
		    get
		    {
				Initialize();
				return m_SelfLevel;
			}

		    protected set { m_SelfLevel = value; }
		}

		/// <summary>
		/// 保存的EnemyLevel属性值。
		/// </summary>
		protected int m_EnemyLevel;

		/// <summary>
		/// EnemyLevel属性。
		/// </summary>
		public int EnemyLevel
		{
		    get
		    {
				Initialize();
				return m_EnemyLevel;
			}

		    protected set { m_EnemyLevel = value; }
		}

		/// <summary>
		/// 保存的Map属性值。
		/// </summary>
		protected int m_Map;

		/// <summary>
		/// Map属性。
		/// </summary>
		public int Map
		{
		    get
		    {
				Initialize();
				return m_Map;
			}

		    protected set { m_Map = value; }
		}

		/// <summary>
		/// 保存的Seed属性值。
		/// </summary>
		protected int m_Seed;

		/// <summary>
		/// Seed属性。
		/// </summary>
		public int Seed
		{
		    get
		    {
				Initialize();
				return m_Seed;
			}

		    protected set { m_Seed = value; }
		}

		/// <summary>
		/// 保存的Duration属性值。
		/// </summary>
		protected int m_Duration;

		/// <summary>
		/// Duration属性。
		/// </summary>
		public int Duration
		{
		    get
		    {
				Initialize();
				return m_Duration;
			}

		    protected set { m_Duration = value; }
		}

		/// <summary>
		/// 保存的HolyLevel属性值。
		/// </summary>
		protected int m_HolyLevel;

		/// <summary>
		/// HolyLevel属性。
		/// </summary>
		public int HolyLevel
		{
		    get
		    {
				Initialize();
				return m_HolyLevel;
			}

		    protected set { m_HolyLevel = value; }
		}

		/// <summary>
		/// 保存的SelfRules属性值。
		/// </summary>
		protected ETModel.DData[] m_SelfRules;

		/// <summary>
		/// SelfRules属性。
		/// </summary>
		public ETModel.DData[] SelfRules
		{
		    // The stored array itself is returned. A caller that writes into it changes what every
		    // later reader of this entry sees, and EnemyRules behaves the same way.
		    get
		    {
				Initialize();
				return m_SelfRules;
			}

		    protected set { m_SelfRules = value; }
		}

		/// <summary>
		/// 保存的EnemyRules属性值。
		/// </summary>
		protected ETModel.DData[] m_EnemyRules;

		/// <summary>
		/// EnemyRules属性。
		/// </summary>
		public ETModel.DData[] EnemyRules
		{
		    get
		    {
				Initialize();
				return m_EnemyRules;
			}

		    protected set { m_EnemyRules = value; }
		}

		/// <summary>
		/// 保存的PlaybackStartTime属性值。
		/// </summary>
		protected int m_PlaybackStartTime;

		/// <summary>
		/// PlaybackStartTime属性。
		/// </summary>
		public int PlaybackStartTime
		{
		    get
		    {
				Initialize();
				return m_PlaybackStartTime;
			}

		    protected set { m_PlaybackStartTime = value; }
		}
		
		/// <inheritdoc />
		public HeroDrillItemConfig()
		{
			m_HasBonus = false;
		}

		/// <inheritdoc />
		public override bool Initialize()
		{
			// The m_Initialized check is the only guard against reading the table twice. Columns
			// are filled before base.Initialize runs.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Only fields are assigned here. Calling any getter inside this method would re-enter
			// Initialize while the flag is still unset.
			m_Hero = QueryInt("Hero");
			m_Order = QueryInt("Order");
			m_Name = QueryString("Name");
			m_Desc = QueryString("Desc");
			m_Icon = QueryString("Icon");
			m_SelfLevel = QueryInt("SelfLevel");
			m_EnemyLevel = QueryInt("EnemyLevel");
			m_Map = QueryInt("Map");
			m_Seed = QueryInt("Seed");
			m_Duration = QueryInt("Duration");
			m_HolyLevel = QueryInt("HolyLevel");
			// SelfRules and EnemyRules come from separate columns. Nothing here ties their lengths
			// to each other.
			m_SelfRules = QueryDataArrayS("SelfRules");
			m_EnemyRules = QueryDataArrayS("EnemyRules");
			m_PlaybackStartTime = QueryInt("PlaybackStartTime");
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
