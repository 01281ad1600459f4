/*
 * Defines row types for themed gift tables, and category classes that link each row type to a
 * table path. Each row class keeps one protected field per column. Every public getter first calls
 * Initialize. When m_Initialized is not yet set, Initialize fills all fields at once through
 * QueryInt and QueryString, keyed by column name, and then calls ThemeConfig.Initialize. Each
 * category names its row type through ConfigType and its table through ConfigFile, and sets the
 * static Instance after base.EndInit returns. ThemeSevenGiftConfig has three BonusId/BonusNum
 * pairs; the numbered row classes have four.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace ETHotfix
{
	/// <summary>
	/// Row type that overrides eight ThemeConfig properties and adds three BonusId/BonusNum pairs,
	/// one pair fewer than each numbered row type further down.
	/// </summary>
	public class ThemeSevenGiftConfig : ThemeConfig
	{
		/// <summary>
		/// Each backing field keeps its default (0 or null) until InitializeGeneratedFields runs.
		/// Because the fields are protected, a subclass can read them directly, and that skips the
		/// lazy Initialize call that the public getters make.
		/// </summary>
		protected int m_Loops;
		protected int m_No;
		/// <summary>
		/// Name, Product and Icon are the only string columns and are filled with QueryString;
		/// every other column in this class is read with QueryInt.
		/// </summary>
		protected string m_Name;
		protected int m_Reset;
		protected int m_Cond;
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
		/// <summary>
		/// The bonus fields come in pairs numbered 1 to 3, and each field is filled from the column
		/// with the matching name.
		/// </summary>
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		/// <summary>
		/// Overrides a ThemeConfig property. The getter loads the row on first read. The protected
		/// setter only stores the value and never calls Initialize, which lets
		/// InitializeGeneratedFields use it while loading is still under way.
		/// </summary>
		public override int Loops
		{
			get
			{
				// The bool returned by Initialize is discarded, because the getter only needs its
				// side effect. A caller gets a loaded value even when this is the first member
				// touched on the object.
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		/// <summary>
		/// Follows the same lazy pattern as Loops. Initialize runs on every read, and once
		/// m_Initialized is set later reads skip the column queries.
		/// </summary>
		public override int Reset
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override string Product
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		public override int Price
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}
		public override string Icon
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		/// <summary>
		/// The bonus properties are declared in this class and do not override anything. Code
		/// holding only a ThemeConfig reference cannot reach them without a cast to this type.
		/// </summary>
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		/// <summary>
		/// This is the last pair in this class. A fourth pair would need a field, a property and a
		/// QueryInt line added together.
		/// </summary>
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		/// <summary>
		/// Sets the inherited m_HasBonus flag to true for every instance of this type. What the
		/// flag changes is decided by ThemeConfig.
		/// </summary>
		public ThemeSevenGiftConfig()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Loads the row once. It returns false without querying when m_Initialized is already set.
		/// Otherwise it fills the fields and returns whatever base.Initialize returns.
		/// </summary>
		public override bool Initialize()
		{
			// This guard is what keeps repeated getter calls from querying every column again. It
			// depends on m_Initialized being set by the base, since nothing in this class assigns
			// it.
			if (m_Initialized)
			{
				return false;
			}
			// The fields are filled before base.Initialize runs, so they already hold the queried
			// values by the time the base logic executes.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute tells the runtime not to inline or optimize this method. The method only
		/// assigns values and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Writes go through the protected setters or straight to fields, and neither path
			// calls Initialize. Reading any of these properties inside this method would re-enter
			// Initialize while m_Initialized is still unset and start loading all over again.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			// The text given to QueryString must match the table's column header exactly. Renaming
			// the property does not rename the column.
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			// The bonus values are written straight to the fields rather than through their
			// setters. The result is the same, because those setters only store the value.
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Marks the category with ETModel.Config for AppType.Share. Whatever reads the attribute
	/// decides which app types load this table.
	/// </summary>
	[ETModel.Config(AppType.Share)]
	public class ThemeSevenGiftConfig_02Category : ThemeConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit runs on an instance. If EndInit runs on more than one instance,
		/// the most recent one is the one kept.
		/// </summary>
		public static ThemeSevenGiftConfig_02Category Instance;
		/// <summary>
		/// Gives the base category the row class for this table, here ThemeSevenGiftConfig_02.
		/// </summary>
		public override Type ConfigType
		{
			get { return typeof(ThemeSevenGiftConfig_02); }
		}
		public override string ConfigFile
		{
			// Table path under Theme. Its suffix matches the row type returned by ConfigType, so
			// the two must change together or rows will be built with the wrong class.
			get { return "Theme/ThemeSevenGiftConfig_02"; }
		}
		/// <summary>
		/// Sets Instance only after base.EndInit has finished, so readers never see a category
		/// whose base initialization is incomplete. If base.EndInit throws, Instance keeps its
		/// earlier value.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Same lazy-loading pattern as ThemeSevenGiftConfig, plus a fourth bonus pair. It is a
	/// separate class, not a subclass, so every field and property is declared again here.
	/// </summary>
	public class ThemeSevenGiftConfig_02 : ThemeConfig
	{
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
		/// <summary>
		/// The fourth bonus pair exists only in the numbered row types. It is read from the
		/// BonusId4 and BonusNum4 columns.
		/// </summary>
		protected int m_BonusId4;
		protected int m_BonusNum4;
		/// <summary>
		/// Overrides the ThemeConfig member. It loads on first read, as in the unnumbered class.
		/// </summary>
		public override int Loops
		{
			get
			{
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		public override int Reset
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override string Product
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		public override int Price
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}
		public override string Icon
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		/// <summary>
		/// Reading this property triggers loading just like any other getter, so it is valid even
		/// when it is the first access.
		/// </summary>
		public int BonusId4
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		public int BonusNum4
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		/// <summary>
		/// m_HasBonus is true for every instance of this type, as in the other row classes.
		/// </summary>
		public ThemeSevenGiftConfig_02()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Returns false on repeat calls and skips the queries. On the first call it returns the
		/// result of base.Initialize once all sixteen fields are filled.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// Loads sixteen columns. It must only write values, never read properties, for the
		/// re-entry reason given for ThemeSevenGiftConfig.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			// These two lines are what separate this class's loading from the three-pair version.
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}
	}

	/// <summary>
	/// Category for the _03 table. Same attribute, path rule and Instance publishing as the _02
	/// category.
	/// </summary>
	[ETModel.Config(AppType.Share)]
	public class ThemeSevenGiftConfig_03Category : ThemeConfigCategory
	{
		/// <summary>
		/// Null until this category's EndInit has run.
		/// </summary>
		public static ThemeSevenGiftConfig_03Category Instance;
		public override Type ConfigType
		{
			// Must stay paired with the _03 suffix in ConfigFile.
			get { return typeof(ThemeSevenGiftConfig_03); }
		}
		public override string ConfigFile
		{
			get { return "Theme/ThemeSevenGiftConfig_03"; }
		}
		/// <summary>
		/// The order matters: base.EndInit finishes before Instance is published.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Row type for the _03 table. Its columns and loading order are the same as
	/// ThemeSevenGiftConfig_02.
	/// </summary>
	public class ThemeSevenGiftConfig_03 : ThemeConfig
	{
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
		public override int Loops
		{
			get
			{
				// Every getter in this class starts with Initialize, so field values are never
				// read before loading.
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		public override int Reset
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override string Product
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		public override int Price
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}
		public override string Icon
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		public int BonusId4
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		public int BonusNum4
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		/// <summary>
		/// Marks every instance as having bonus data, through the inherited flag.
		/// </summary>
		public ThemeSevenGiftConfig_03()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Re-entry is blocked only by the m_Initialized check, and that flag is owned by the base
		/// class.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// No inlining or optimization for this method, as in the other row classes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Assigns the eight overridden properties through their setters, which store values
			// without triggering loading.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			// Fourth bonus pair, the last two columns queried.
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}
	}

	/// <summary>
	/// Category that binds ThemeSevenGiftConfig_04 to the _04 table path and publishes itself in
	/// Instance.
	/// </summary>
	[ETModel.Config(AppType.Share)]
	public class ThemeSevenGiftConfig_04Category : ThemeConfigCategory
	{
		/// <summary>
		/// Keeps the last instance that finished EndInit. It is null before that.
		/// </summary>
		public static ThemeSevenGiftConfig_04Category Instance;
		public override Type ConfigType
		{
			get { return typeof(ThemeSevenGiftConfig_04); }
		}
		public override string ConfigFile
		{
			get { return "Theme/ThemeSevenGiftConfig_04"; }
		}
		/// <summary>
		/// Sets Instance after base.EndInit succeeds.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Row type for the _04 table, with eight overridden columns and four bonus pairs.
	/// </summary>
	public class ThemeSevenGiftConfig_04 : ThemeConfig
	{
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
		/// <summary>
		/// Loads the row on first read, then returns the stored column value.
		/// </summary>
		public override int Loops
		{
			get
			{
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		public override int Reset
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override string Product
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		public override int Price
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}
		public override string Icon
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		public int BonusId4
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		public int BonusNum4
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		/// <summary>
		/// Sets the inherited bonus flag to true for all instances.
		/// </summary>
		public ThemeSevenGiftConfig_04()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Fills the fields and then defers to the base. It returns false with no work once
		/// m_Initialized is set.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// Called only from Initialize, and only while m_Initialized is unset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			// Bonus values go straight to the fields, with the same effect as using the setters.
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}
	}

	/// <summary>
	/// Category for the _05 table. ConfigType and the ConfigFile suffix must stay in step.
	/// </summary>
	[ETModel.Config(AppType.Share)]
	public class ThemeSevenGiftConfig_05Category : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes for an instance of this category.
		/// </summary>
		public static ThemeSevenGiftConfig_05Category Instance;
		public override Type ConfigType
		{
			get { return typeof(ThemeSevenGiftConfig_05); }
		}
		public override string ConfigFile
		{
			get { return "Theme/ThemeSevenGiftConfig_05"; }
		}
		/// <summary>
		/// Instance is assigned only after the base has finished its own EndInit work.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Row type for the _05 table. It has the same fields and loading steps as the other four-pair
	/// row classes.
	/// </summary>
	public class ThemeSevenGiftConfig_05 : ThemeConfig
	{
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
		/// <summary>
		/// Each public read calls Initialize before returning the stored column.
		/// </summary>
		public override int Loops
		{
			get
			{
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		public override int Reset
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override string Product
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		public override int Price
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}
		public override string Icon
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		public int BonusId4
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		public int BonusNum4
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		/// <summary>
		/// m_HasBonus is set true here for every instance.
		/// </summary>
		public ThemeSevenGiftConfig_05()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Returns false on repeat calls. Otherwise it queries all columns and returns whatever
		/// base.Initialize returns.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The runtime is told not to inline or optimize this loader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			// Reads the fourth bonus pair after the other fourteen columns.
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}
	}

	/// <summary>
	/// Category that names ThemeSevenGiftConfig_06 and the Theme/ThemeSevenGiftConfig_06 path.
	/// </summary>
	[ETModel.Config(AppType.Share)]
	public class ThemeSevenGiftConfig_06Category : ThemeConfigCategory
	{
		/// <summary>
		/// The last instance to finish EndInit is the one that stays here.
		/// </summary>
		public static ThemeSevenGiftConfig_06Category Instance;
		public override Type ConfigType
		{
			get { return typeof(ThemeSevenGiftConfig_06); }
		}
		public override string ConfigFile
		{
			get { return "Theme/ThemeSevenGiftConfig_06"; }
		}
		/// <summary>
		/// base.EndInit runs first, then this object is published.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Row type for the _06 table, loading sixteen columns lazily on first property read.
	/// </summary>
	public class ThemeSevenGiftConfig_06 : ThemeConfig
	{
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
		/// <summary>
		/// Reading any overridden property loads the whole row, not just this column.
		/// </summary>
		public override int Loops
		{
			get
			{
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		public override int Reset
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override string Product
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		public override int Price
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}
		public override string Icon
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		public int BonusId4
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		public int BonusNum4
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		/// <summary>
		/// Every instance reports bonus data through the inherited flag.
		/// </summary>
		public ThemeSevenGiftConfig_06()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// The m_Initialized check keeps later reads from repeating the queries.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// This loader only writes, so calling it cannot re-enter Initialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			// The BonusId4 and BonusNum4 columns are read last.
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}
	}

	/// <summary>
	/// Category for the _12 table. The suffix is in step with ThemeSevenGiftConfig_12 named by
	/// ConfigType.
	/// </summary>
	[ETModel.Config(AppType.Share)]
	public class ThemeSevenGiftConfig_12Category : ThemeConfigCategory
	{
		/// <summary>
		/// Stays null until some instance of this category has run EndInit.
		/// </summary>
		public static ThemeSevenGiftConfig_12Category Instance;
		public override Type ConfigType
		{
			get { return typeof(ThemeSevenGiftConfig_12); }
		}
		public override string ConfigFile
		{
			get { return "Theme/ThemeSevenGiftConfig_12"; }
		}
		/// <summary>
		/// Publishes Instance once base.EndInit has returned.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Row type for the _12 table. Its loading pattern and sixteen columns are the same as the
	/// other numbered rows.
	/// </summary>
	public class ThemeSevenGiftConfig_12 : ThemeConfig
	{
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
		/// <summary>
		/// Lazy getter: Initialize first, then the stored value.
		/// </summary>
		public override int Loops
		{
			get
			{
				this.Initialize();
				return this.m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override string Name
		{
			get
			{
				this.Initialize();
				return this.m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		public override int Reset
		{
			get
			{
				this.Initialize();
				return this.m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override string Product
		{
			get
			{
				this.Initialize();
				return this.m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		public override int Price
		{
			get
			{
				this.Initialize();
				return this.m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}
		public override string Icon
		{
			get
			{
				this.Initialize();
				return this.m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		public int BonusId4
		{
			get
			{
				this.Initialize();
				return this.m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		public int BonusNum4
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		/// <summary>
		/// Sets the inherited bonus flag to true for each instance.
		/// </summary>
		public ThemeSevenGiftConfig_12()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Queries the columns on the first call only, then returns the base result. It returns
		/// false when m_Initialized is already set.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// Not inlined or optimized by the runtime.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			// The fourth bonus pair is loaded last.
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
		}
	}

	/// <summary>
	/// Category for the _13 table. ConfigType names ThemeSevenGiftConfig_13 and ConfigFile gives
	/// the matching _13 path.
	/// </summary>
	[ETModel.Config(AppType.Share)]
	public class ThemeSevenGiftConfig_13Category : ThemeConfigCategory
	{
		/// <summary>
		/// Null until this category's EndInit has run. Later calls overwrite it.
		/// </summary>
		public static ThemeSevenGiftConfig_13Category Instance;
		public override Type ConfigType
		{
			get { return typeof(ThemeSevenGiftConfig_13); }
		}
		/// <summary>
		/// The path suffix and the type in ConfigType must be changed together.
		/// </summary>
		public override string ConfigFile
		{
			get { return "Theme/ThemeSevenGiftConfig_13"; }
		}
		/// <summary>
		/// Instance is set only after base.EndInit completes, so it never refers to a category
		/// whose base setup has not finished.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
