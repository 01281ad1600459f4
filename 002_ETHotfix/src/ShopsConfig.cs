/*
 * Describes one shop row and the ids of the shop kinds. Each public getter first calls Initialize.
 * On its first run, Initialize fills every backing field from the row's named columns through
 * InitializeGeneratedFields, then defers to the base class. GetCategory reads the Config column
 * and uses it as the key to fetch a PlayShopConfigCategory from the shared ConfigComponent. Shop
 * rows carry no bonus fields.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The int constants are the Id values of shop rows, so a row can be matched against them (as
	/// IsDisabledByChannel does with Part).
	/// </summary>
	public class ShopsConfig: IConfig
	{
		//兑换商店
		public const int Daily = 2;
		public const int Dismiss = 3;
		//PrimaryLadder 初级天梯挑战
		public const int PrimaryLadder = 4;
		//军团商店
		public const int Legion = 6;
		//浮生录商店
		public const int Remnant = 8;
		//精英怪赛跑
		public const int RaceDraw = 9;
		//神秘商店
		public const int Mystical = 10;
		//CastlePeak 叠嶂阁
		public const int CastlePeak = 11;
		//三职之战
		public const int ZoneDan = 12;
		//骰子棋盘
		public const int DiceMap = 14;
		//虚境本
		public const int TrialTower = 15;
		//万界商店
		public const int Part = 16;
		public const int ZoneCup = 17;
		public const int Emblem = 18;
		//暗器令商店
		public const int GloryJourney = 19;
		//深渊战场
		public const int Abyss = 20;
		//神域商店
		public const int GodRegion = 21;
		//渔会商店
		public const int Fishing = 22;
		public const int HeroSpirit = 25;
		//武神陨落商店
		public const int GodFall = 26;
		public const int Maze = 27;
		//武道大会月度商店
		public const int ZoneDestinyArenaMonth = 28;
		//武道大会周度商店
		public const int ZoneDestinyArenaWeek = 29;
		//武侠战场商店
		public const int CampWar = 30;
		//限时广告
		public const int Ads = 31;

		/// <summary>
		/// Depends only on Id, not on the Disable column. It is true for the row with Id 16 (Part)
		/// and false for every other row.
		/// </summary>
		public bool IsDisabledByChannel => this.Id == Part;
					
		/// <summary>
		/// Reading Config triggers Initialize, so the lookup key is the loaded column value even
		/// when this is the row's first access.
		/// </summary>
		public PlayShopConfigCategory GetCategory()
		{
			return SingleComponent<ConfigComponent>.Instance.GetCategory<PlayShopConfigCategory>(Config);
		}

		/// <summary>
		/// Backing field for the "Disable" column. It stays at its default until Initialize runs.
		/// </summary>
		protected bool m_Disable;

		public bool Disable
		{
			get
			{
				// Loading here means callers never have to initialise a row before reading it.
				// Without this call the getter would return default values on first access.
				Initialize();
				return m_Disable;
			}
			// Writes the field without calling Initialize. If the row is not yet initialised, the
			// next getter call runs InitializeGeneratedFields and overwrites the value set here
			// with the column's value.
			protected set
			{
				m_Disable = value;
			}
		}

		protected string m_Name;

		public string Name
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

		protected string m_Config;

		public string Config
		{
			get
			{
				Initialize();
				return m_Config;
			}
			protected set
			{
				m_Config = value;
			}
		}

		protected string m_Entity;

		public string Entity
		{
			get
			{
				Initialize();
				return m_Entity;
			}
			protected set
			{
				m_Entity = value;
			}
		}

		protected string m_Handler;

		public string Handler
		{
			get
			{
				Initialize();
				return m_Handler;
			}
			protected set
			{
				m_Handler = value;
			}
		}

		protected int m_Unlock;

		public int Unlock
		{
			get
			{
				Initialize();
				return m_Unlock;
			}
			protected set
			{
				m_Unlock = value;
			}
		}

		protected int m_Interval;

		public int Interval
		{
			get
			{
				Initialize();
				return m_Interval;
			}
			protected set
			{
				m_Interval = value;
			}
		}

		/// <summary>
		/// Parsed from the "IntervalUnit" column as a TimeUnitType enum value, and read together
		/// with Interval.
		/// </summary>
		protected TimeUnitType m_IntervalUnit;

		public TimeUnitType IntervalUnit
		{
			get
			{
				Initialize();
				return m_IntervalUnit;
			}
			protected set
			{
				m_IntervalUnit = value;
			}
		}

		protected bool m_IsRefresh;

		public bool IsRefresh
		{
			get
			{
				Initialize();
				return m_IsRefresh;
			}
			protected set
			{
				m_IsRefresh = value;
			}
		}

		protected int m_RefreshCount;

		public int RefreshCount
		{
			get
			{
				Initialize();
				return m_RefreshCount;
			}
			protected set
			{
				m_RefreshCount = value;
			}
		}

		/// <summary>
		/// Backing field for the "RefCostItem" column, read with QueryInt like the other integer
		/// columns.
		/// </summary>
		protected int m_RefCostItem;

		public int RefCostItem
		{
			get
			{
				Initialize();
				return m_RefCostItem;
			}
			protected set
			{
				m_RefCostItem = value;
			}
		}

		/// <summary>
		/// Backing field for the "RefCostICount" column. The column name used in the query matches
		/// the property name as spelled.
		/// </summary>
		protected int m_RefCostICount;

		public int RefCostICount
		{
			get
			{
				Initialize();
				return m_RefCostICount;
			}
			protected set
			{
				m_RefCostICount = value;
			}
		}

		protected bool m_LimitRefresh;

		public bool LimitRefresh
		{
			get
			{
				Initialize();
				return m_LimitRefresh;
			}
			protected set
			{
				m_LimitRefresh = value;
			}
		}

		protected string m_RefRecord;

		public string RefRecord
		{
			get
			{
				Initialize();
				return m_RefRecord;
			}
			protected set
			{
				m_RefRecord = value;
			}
		}

		protected string m_BuyRecord;

		public string BuyRecord
		{
			get
			{
				Initialize();
				return m_BuyRecord;
			}
			protected set
			{
				m_BuyRecord = value;
			}
		}

		/// <summary>
		/// Setting m_HasBonus to false marks shop rows as having no bonus columns, unlike
		/// bonus-bearing rows that set it to true.
		/// </summary>
		public ShopsConfig ()
		{
			 m_HasBonus = false;
		}

		/// <summary>
		/// Returns false at once when m_Initialized is already set, so repeated getter calls do not
		/// reload. Otherwise it loads the fields and returns whatever the base Initialize returns.
		/// </summary>
		public override bool Initialize ()
		{
			if (m_Initialized) return false;
			// Runs before base.Initialize, so the backing fields are already filled when the base
			// logic runs.
			InitializeGeneratedFields ();
			return base.Initialize ();
		}

		/// <summary>
		/// NoInlining and NoOptimization make the runtime keep this as a separate, unoptimised
		/// method call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields ()
		{
			// Each Query call takes the column name, which matches the property name. A renamed
			// column must be changed here as well.
			m_Disable = QueryBoolean ("Disable");
			m_Name = QueryString ("Name");
			m_Config = QueryString ("Config");
			m_Entity = QueryString ("Entity");
			m_Handler = QueryString ("Handler");
			m_Unlock = QueryInt ("Unlock");
			m_Interval = QueryInt ("Interval");
			m_IntervalUnit = QueryEnum<TimeUnitType> ("IntervalUnit");
			m_IsRefresh = QueryBoolean ("IsRefresh");
			m_RefreshCount = QueryInt ("RefreshCount");
			m_RefCostItem = QueryInt ("RefCostItem");
			m_RefCostICount = QueryInt ("RefCostICount");
			m_LimitRefresh = QueryBoolean ("LimitRefresh");
			m_RefRecord = QueryString ("RefRecord");
			m_BuyRecord = QueryString ("BuyRecord");
		}
	}
}
