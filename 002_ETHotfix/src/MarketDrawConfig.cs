/*
 * Defines the row types and category types for a set of market-draw tables, each read lazily from
 * a keyed configuration source. Each category names its row type through ConfigType and a resource
 * path through ConfigFile. After base.EndInit it publishes itself in a static Instance field. Each
 * row class fills its backing fields on first property read: the getter calls Initialize, which
 * copies every column through the inherited Query helpers and then defers to the base Initialize.
 * A constructor flag, m_HasBonus, marks which row kinds carry bonus columns; only the prop rows
 * set it false.
 */
namespace ETHotfix
{
	/// <summary>
	/// Row of the Theme/MarketDrawConfig table. It adds a Diamond cost column and two bonus
	/// id/count pairs to the columns that ThemeConfig declares as overridable.
	/// </summary>
	public class MarketDrawConfig: ThemeConfig
	{
		/// <summary>
		/// Backing field for Loops. It stays zero until Initialize has run
		/// InitializeGeneratedFields; the class reads it directly only through the getter.
		/// </summary>
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				// Each getter first forces lazy loading, so reading any one property fills every
				// column. For example, the first read of Diamond runs Initialize: the guard is
				// false, so all nine columns are queried. A second read hits the guard and returns
				// the cached m_Diamond.
				Initialize();
				return m_Loops;
			}
			protected set { m_Loops = value; }
		}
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
		protected int m_Diamond;
		/// <summary>
		/// Diamond is declared here rather than overriding a base member, so code that holds only a
		/// ThemeConfig reference cannot reach it.
		/// </summary>
		public int Diamond
		{
			get
			{
				Initialize();
				return m_Diamond;
			}
			protected set { m_Diamond = value; }
		}
		/// <summary>
		/// BonusId1 and BonusNum1 form a pair read from adjacent columns; the Id names what is
		/// granted and the Num is its count, as the column names pair them.
		/// </summary>
		protected int m_BonusId1;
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

		/// <summary>
		/// The constructor sets the bonus flag before any column is read, so base logic can consult
		/// m_HasBonus even on a row that has not been initialized yet.
		/// </summary>
		public MarketDrawConfig() 
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false when the row was already initialized, otherwise whatever base.Initialize
		/// returns; the property getters ignore this result.
		/// </summary>
		public override bool Initialize()
		{
			// The guard makes repeated getter calls cheap. Without it, every property read would
			// query all columns again.
			if (m_Initialized)
				return false;

			// Generated fields are filled before base.Initialize runs, so base initialization
			// logic that reads these overridden properties sees loaded values.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoOptimization together with NoInlining tells the runtime to compile this method as a
		/// separate, unoptimized call rather than folding it into Initialize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Assigning through the protected setters writes the backing fields directly without
			// calling Initialize, so populating Loops, No, Name and Cond here does not re-enter
			// the lazy-load path.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Cond = QueryInt("Cond");
			// The columns added by this class are written straight into their fields, which has
			// the same effect as going through their setters.
			m_Diamond = QueryInt("Diamond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// All the non-rank categories here carry this same attribute value, while the rank categories
	/// below carry a different one.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDrawConfig_2Category : ThemeConfigCategory
	{
		/// <summary>
		/// A static slot shared across the process. It is null until EndInit runs, and a later
		/// EndInit on another instance of this category replaces it.
		/// </summary>
		public static MarketDrawConfig_2Category Instance;

		public override System.Type ConfigType
		{
			// Tells the base category which row class to instantiate for each entry of the
			// configured file.
			get { return typeof(MarketDrawConfig_2); }
		}

		public override string ConfigFile
		{
			// Resource path of the table; it has the same shape as the other Theme/ paths in this
			// file.
			get { return "Theme/MarketDrawConfig_2"; }
		}

		/// <summary>
		/// Runs the base end-of-load work first and only then publishes this instance.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			// Because the assignment follows base.EndInit, any code that finds Instance non-null
			// gets a category whose base loading has completed.
			Instance = this;
		}
	}

	/// <summary>
	/// Variant of MarketDrawConfig with the same Loops, No, Name, Cond and Diamond columns but only
	/// one bonus pair; there is no BonusId2 or BonusNum2.
	/// </summary>
	public class MarketDrawConfig_2: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set { m_Loops = value; }
		}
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
		protected int m_Diamond;
		public int Diamond
		{
			get
			{
				Initialize();
				return m_Diamond;
			}
			protected set { m_Diamond = value; }
		}
		protected int m_BonusId1;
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

		/// <summary>
		/// Rows of this variant are also flagged as bonus-bearing, even though they hold only one
		/// bonus pair.
		/// </summary>
		public MarketDrawConfig_2() 
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Same lazy-load guard as the other rows; the first getter call pays for reading all seven
		/// columns.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Column names match the property names one to one, so renaming a property here
			// without also renaming the column string would leave the field at whatever the query
			// returns for an absent key.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Cond = QueryInt("Cond");
			m_Diamond = QueryInt("Diamond");
			m_BonusId1 = QueryInt("BonusId1");
			// The last column read for this variant; it stops after the first bonus pair.
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Category for the _3200 variant of the draw table; apart from the row type and file path it
	/// matches the other ThemeConfigCategory subclasses here.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDrawConfig_3200Category : ThemeConfigCategory
	{
		/// <summary>
		/// Separate static slot for this variant, so each draw table variant exposes its own loaded
		/// category independently of the others.
		/// </summary>
		public static MarketDrawConfig_3200Category Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketDrawConfig_3200); }
		}

		public override string ConfigFile
		{
			// Each variant reads its own file. Adding a variant means a new category with its own
			// path and row type, as this one shows.
			get { return "Theme/MarketDrawConfig_3200"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Row for the _3200 table. Its column set is the same as MarketDrawConfig, with Diamond and
	/// two bonus pairs.
	/// </summary>
	public class MarketDrawConfig_3200: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set { m_Loops = value; }
		}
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
		protected int m_Diamond;
		public int Diamond
		{
			get
			{
				Initialize();
				return m_Diamond;
			}
			protected set { m_Diamond = value; }
		}
		protected int m_BonusId1;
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

		/// <summary>
		/// Marks these rows as carrying bonuses, matching the two bonus pairs below.
		/// </summary>
		public MarketDrawConfig_3200() 
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Once base.Initialize has set m_Initialized, this returns false on every later call
		/// without touching the source.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Column order here only decides query order; each value lands in its own field
			// regardless of where it sits in the list.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			Cond = QueryInt("Cond");
			m_Diamond = QueryInt("Diamond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			// Final column for this row; nine values in total are cached after the first property
			// read.
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Category for the draw prop table. It derives from ThemeDrawPropConfigCategory rather than
	/// ThemeConfigCategory, so its rows follow the ThemeDrawPropConfig shape.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDrawPropConfigCategory : ThemeDrawPropConfigCategory
	{
		public static MarketDrawPropConfigCategory Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketDrawPropConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/MarketDrawPropConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// One weighted entry of a draw pool: Group, ItemId, Num and Weight are integers, Prop is a
	/// float and two flags are booleans, all overriding base members.
	/// </summary>
	public class MarketDrawPropConfig: ThemeDrawPropConfig
	{
		protected int m_Group;
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}
		protected int m_ItemId;
		public override int ItemId
		{
			get
			{
				Initialize();
				return m_ItemId;
			}
			protected set { m_ItemId = value; }
		}
		protected int m_Num;
		public override int Num
		{
			get
			{
				Initialize();
				return m_Num;
			}
			protected set { m_Num = value; }
		}
		protected int m_Weight;
		public override int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set { m_Weight = value; }
		}
		/// <summary>
		/// Prop is the only floating-point column in the document and is read with QueryFloat, not
		/// QueryInt.
		/// </summary>
		protected float m_Prop;
		public override float Prop
		{
			get
			{
				Initialize();
				return m_Prop;
			}
			protected set { m_Prop = value; }
		}
		/// <summary>
		/// Boolean columns are read through QueryBoolean; until initialization they hold the
		/// default false.
		/// </summary>
		protected bool m_IsShow;
		public override bool IsShow
		{
			get
			{
				Initialize();
				return m_IsShow;
			}
			protected set { m_IsShow = value; }
		}
		protected bool m_IsBroadcast;
		public override bool IsBroadcast
		{
			get
			{
				Initialize();
				return m_IsBroadcast;
			}
			protected set { m_IsBroadcast = value; }
		}

		/// <summary>
		/// Prop rows set m_HasBonus to false, unlike every other row type here, so bonus handling
		/// in the base is switched off for them.
		/// </summary>
		public MarketDrawPropConfig() 
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Same lazy-load pattern: a getter call triggers this, and the guard stops any second
		/// load.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Group goes in first, through its override setter, like the other base-declared
			// columns in this row.
			Group = QueryInt("Group");
			ItemId = QueryInt("ItemId");
			Num = QueryInt("Num");
			Weight = QueryInt("Weight");
			// A column that is missing or not numeric yields whatever QueryFloat returns in that
			// case; this method does not check the value.
			Prop = QueryFloat("Prop");
			// Both flags are assigned through their setters, which write the fields directly.
			IsShow = QueryBoolean("IsShow");
			IsBroadcast = QueryBoolean("IsBroadcast");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Category for the _2 variant of the prop table, with the same base class and attribute as
	/// MarketDrawPropConfigCategory.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDrawPropConfig_2Category : ThemeDrawPropConfigCategory
	{
		public static MarketDrawPropConfig_2Category Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketDrawPropConfig_2); }
		}

		public override string ConfigFile
		{
			get { return "Theme/MarketDrawPropConfig_2"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Column layout matches MarketDrawPropConfig exactly; only the source file differs.
	/// </summary>
	public class MarketDrawPropConfig_2: ThemeDrawPropConfig
	{
		protected int m_Group;
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}
		protected int m_ItemId;
		public override int ItemId
		{
			get
			{
				Initialize();
				return m_ItemId;
			}
			protected set { m_ItemId = value; }
		}
		protected int m_Num;
		public override int Num
		{
			get
			{
				Initialize();
				return m_Num;
			}
			protected set { m_Num = value; }
		}
		protected int m_Weight;
		public override int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set { m_Weight = value; }
		}
		protected float m_Prop;
		public override float Prop
		{
			get
			{
				Initialize();
				return m_Prop;
			}
			protected set { m_Prop = value; }
		}
		protected bool m_IsShow;
		public override bool IsShow
		{
			get
			{
				Initialize();
				return m_IsShow;
			}
			protected set { m_IsShow = value; }
		}
		protected bool m_IsBroadcast;
		public override bool IsBroadcast
		{
			get
			{
				Initialize();
				return m_IsBroadcast;
			}
			protected set { m_IsBroadcast = value; }
		}

		/// <summary>
		/// Also not bonus-bearing, the same as the other prop row type.
		/// </summary>
		public MarketDrawPropConfig_2() 
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Seven columns are queried in the same order as in MarketDrawPropConfig.
			Group = QueryInt("Group");
			ItemId = QueryInt("ItemId");
			Num = QueryInt("Num");
			Weight = QueryInt("Weight");
			Prop = QueryFloat("Prop");
			IsShow = QueryBoolean("IsShow");
			IsBroadcast = QueryBoolean("IsBroadcast");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Rank categories derive from RankGroupBonusConfigCategory and carry a different
	/// ConfigAttribute value from the theme categories in this file.
	/// </summary>
	[ETModel.ConfigAttribute(1073742080)]
	public class MarketDrawRankConfigCategory : RankGroupBonusConfigCategory
	{
		public static MarketDrawRankConfigCategory Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketDrawRankConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/MarketDrawRankConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Rank bonus row: Group, Max and Min override RankBonusConfig members, and five bonus id/count
	/// pairs follow.
	/// </summary>
	public class MarketDrawRankConfig: RankBonusConfig
	{
		protected int m_Group;
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}
		/// <summary>
		/// Max and Min are plain integer columns; nothing in this class checks that Min does not
		/// exceed Max.
		/// </summary>
		protected int m_Max;
		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}
			protected set { m_Max = value; }
		}
		protected int m_Min;
		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set { m_Min = value; }
		}
		protected int m_BonusId1;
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
		/// <summary>
		/// The third to fifth bonus pairs make this the widest row in the document, with thirteen
		/// columns in total.
		/// </summary>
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

		/// <summary>
		/// Flagged as bonus-bearing so the base can treat its bonus pairs as rewards.
		/// </summary>
		public MarketDrawRankConfig() 
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// The getters call this before returning, so callers never need to initialize a rank row
		/// explicitly.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// The three base-declared columns are set through their setters and the ten bonus
			// columns directly. Both routes bypass Initialize.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			// A row with fewer than five real bonuses still gets all ten fields, holding whatever
			// QueryInt returns for absent or empty columns.
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Category for the _2 variant of the rank table, with the same attribute value and base class
	/// as MarketDrawRankConfigCategory.
	/// </summary>
	[ETModel.ConfigAttribute(1073742080)]
	public class MarketDrawRankConfig_2Category : RankGroupBonusConfigCategory
	{
		public static MarketDrawRankConfig_2Category Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketDrawRankConfig_2); }
		}

		public override string ConfigFile
		{
			get { return "Theme/MarketDrawRankConfig_2"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Same thirteen-column layout as MarketDrawRankConfig, read from its own file.
	/// </summary>
	public class MarketDrawRankConfig_2: RankBonusConfig
	{
		protected int m_Group;
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}
		protected int m_Max;
		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}
			protected set { m_Max = value; }
		}
		protected int m_Min;
		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set { m_Min = value; }
		}
		protected int m_BonusId1;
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

		public MarketDrawRankConfig_2() 
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Query order and field targets match MarketDrawRankConfig line for line.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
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
namespace ETHotfix
{
	/// <summary>
	/// Category for the draw task table, based on ThemeTaskConfigCategory.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDrawTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static MarketDrawTaskConfigCategory Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketDrawTaskConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/MarketDrawTaskConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Task row with Group, TaskId and Cond overriding ThemeTaskConfig members, plus three bonus
	/// pairs.
	/// </summary>
	public class MarketDrawTaskConfig: ThemeTaskConfig
	{
		protected int m_Group;
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}
		/// <summary>
		/// TaskId is one of the base-declared columns, so its getter is also the path through which
		/// base code triggers lazy loading.
		/// </summary>
		protected int m_TaskId;
		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set { m_TaskId = value; }
		}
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
		protected int m_BonusId1;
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

		/// <summary>
		/// Task rows carry bonuses and set the flag to true.
		/// </summary>
		public MarketDrawTaskConfig() 
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Nine columns are read: three base ones through their setters, then six bonus fields
			// directly.
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Category for the _3200 variant of the task table; its Instance is independent of
	/// MarketDrawTaskConfigCategory.Instance.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDrawTaskConfig_3200Category : ThemeTaskConfigCategory
	{
		public static MarketDrawTaskConfig_3200Category Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketDrawTaskConfig_3200); }
		}

		public override string ConfigFile
		{
			get { return "Theme/MarketDrawTaskConfig_3200"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Same columns as MarketDrawTaskConfig, read from Theme/MarketDrawTaskConfig_3200.
	/// </summary>
	public class MarketDrawTaskConfig_3200: ThemeTaskConfig
	{
		protected int m_Group;
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}
		protected int m_TaskId;
		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set { m_TaskId = value; }
		}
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
		protected int m_BonusId1;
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

		public MarketDrawTaskConfig_3200() 
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Identical query sequence to the base task row, so a column added to one task table
			// must be added to both classes to keep them aligned.
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Category for the top bonus table; it reuses ThemeConfigCategory, as the draw tables do.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDrawTopBonusConfigCategory : ThemeConfigCategory
	{
		public static MarketDrawTopBonusConfigCategory Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketDrawTopBonusConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/MarketDrawTopBonusConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// A ThemeConfig row that does not override Name and has no Diamond column, so it holds only
	/// Loops, No, Cond and two bonus pairs.
	/// </summary>
	public class MarketDrawTopBonusConfig: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set { m_Loops = value; }
		}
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
		protected int m_BonusId1;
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

		/// <summary>
		/// Top bonus rows are flagged as bonus-bearing.
		/// </summary>
		public MarketDrawTopBonusConfig() 
		{
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			// Name is never queried here, so any Name read on this row goes to the base
			// implementation.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Gift category: registers its row type and file path and publishes itself in Instance in the
	/// same way as the other categories.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketGiftConfigCategory : ThemeConfigCategory
	{
		public static MarketGiftConfigCategory Instance;

		public override System.Type ConfigType
		{
			get { return typeof(MarketGiftConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/MarketGiftConfig"; }
		}

		/// <summary>
		/// The same ordering rule as the other categories: base.EndInit completes before Instance
		/// is set.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
