/*
 * Maps rows of step-charge config tables into typed row objects, with category classes that tell
 * the loader which table to read and which row class to build from it. Each row class loads
 * lazily. Every public getter first calls Initialize. Unless m_Initialized is already true,
 * Initialize pulls each column through QueryInt or QueryString into a protected backing field and
 * then hands off to base.Initialize. Each category reports its row type through ConfigType and its
 * resource path through ConfigFile, and publishes itself in its own static Instance after
 * base.EndInit. The _506, _519, _529 and _539 row classes add a fourth bonus id/count pair.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// <summary>
	/// 阶梯充值礼包配置类
	/// </summary>
	public class ThemeStepChargeConfig : ThemeConfig
	{
		/// <summary>
		/// Backing fields for the table columns. They hold default values (0 or null) until
		/// Initialize has run InitializeGeneratedFields, which is why every getter calls Initialize
		/// before reading one.
		/// </summary>
		protected Int32 m_No;
	    protected Int32 m_Group;
	    protected String m_Name;
	    protected Int32 m_UnlockType;
	    protected Int32 m_UnlockValue;
	    /// <summary>
	    /// Product is read as a string column, while Worth is read as an integer here, unlike in
	    /// the task config rows.
	    /// </summary>
	    protected String m_Product;
	    protected Int32 m_Worth;
	    /// <summary>
	    /// BonusId1 through BonusNum3 form three id/count pairs. Their properties are declared
	    /// without override, unlike No through Worth.
	    /// </summary>
	    protected Int32 m_BonusId1;
	    protected Int32 m_BonusNum1;
	    protected Int32 m_BonusId2;
	    protected Int32 m_BonusNum2;
	    protected Int32 m_BonusId3;
	    protected Int32 m_BonusNum3;

		/// <summary>
		/// The getter triggers the lazy load, so the first read of any column fills every column at
		/// once. Once m_Initialized is true, later reads return the stored field without querying.
		/// </summary>
		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			// The protected setter means only this class hierarchy writes the value, chiefly
			// InitializeGeneratedFields. Outside code sees a read-only column.
			protected set { m_No = value; }
		}

		public override Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public override String Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set { m_Name = value; }
		}

		public override Int32 UnlockType
		{
			get
			{
				Initialize();
				return m_UnlockType;
			}
			protected set { m_UnlockType = value; }
		}

		public override Int32 UnlockValue
		{
			get
			{
				Initialize();
				return m_UnlockValue;
			}
			protected set { m_UnlockValue = value; }
		}

		public override String Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set { m_Product = value; }
		}

		public override Int32 Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set { m_Worth = value; }
		}

		/// <summary>
		/// Declared without override, so callers need a ThemeStepChargeConfig reference, not a
		/// ThemeConfig one, to reach these bonus columns.
		/// </summary>
		public Int32 BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}

		public Int32 BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}

		public Int32 BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}

		public Int32 BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}

		public Int32 BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}

		public Int32 BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}

		/// <summary>
		/// After the base constructor has run, sets the inherited m_HasBonus flag to true for every
		/// row of this type.
		/// </summary>
		public ThemeStepChargeConfig() : base()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false at once when m_Initialized is already set. Otherwise it copies all
		/// thirteen columns into the backing fields and returns whatever base.Initialize returns.
		/// </summary>
		public override Boolean Initialize()
		{
			// Once m_Initialized is true the method returns immediately. While it is false, each
			// property read re-queries all thirteen columns.
			if(m_Initialized)
			{
				return false;
			}
			// The columns are copied before base.Initialize runs, so anything the base does during
			// that call already sees the queried values.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization make the JIT keep this method as a separate, unoptimized
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{ 
			// No through Worth are assigned via their protected setters, which only store into the
			// backing field. No getter is read here, so Initialize is not re-entered while
			// loading.
			No = QueryInt("No"); 
			Group = QueryInt("Group"); 
			Name = QueryString("Name"); 
			UnlockType = QueryInt("UnlockType"); 
			UnlockValue = QueryInt("UnlockValue"); 
			Product = QueryString("Product"); 
			Worth = QueryInt("Worth"); 
			// The bonus pairs are written straight to their fields. This has the same effect as
			// their setters, which also only store the value.
			m_BonusId1 = QueryInt("BonusId1"); 
			m_BonusNum1 = QueryInt("BonusNum1"); 
			m_BonusId2 = QueryInt("BonusId2"); 
			m_BonusNum2 = QueryInt("BonusNum2"); 
			m_BonusId3 = QueryInt("BonusId3"); 
			m_BonusNum3 = QueryInt("BonusNum3"); 
		}
	}

	/// <summary>
	/// 玩法活动配置
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class ThemeStepChargeConfig_506Category : ThemeConfigCategory
	{
		/// <summary>
		/// Static handle to this loaded category. Only EndInit assigns it, so it stays null until
		/// the loader has finished this category.
		/// </summary>
		public static ThemeStepChargeConfig_506Category Instance;

		/// <summary>
		/// Names ThemeStepChargeConfig_506 as the row class the base category builds for each entry
		/// of its table.
		/// </summary>
		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeStepChargeConfig_506);
			}
		}

		/// <summary>
		/// Path of the table this category loads. Its _506 suffix matches the row class returned by
		/// ConfigType.
		/// </summary>
		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeStepChargeConfig_506";
			}
		}

		public override void EndInit()
		{
			// base.EndInit runs first, so Instance is published only after the base category
			// finishes its own end-of-load work. A later EndInit on another instance of this class
			// would overwrite Instance.
			base.EndInit();
			Instance = this;
		}
	}
	/// <summary>
	/// 阶梯充值礼包配置类
	/// </summary>
	public class ThemeStepChargeConfig_506 : ThemeConfig
	{
		/// <summary>
		/// Same columns as ThemeStepChargeConfig plus a fourth bonus pair, m_BonusId4/m_BonusNum4,
		/// giving fifteen queried columns.
		/// </summary>
		protected Int32 m_No;
	    protected Int32 m_Group;
	    protected String m_Name;
	    protected Int32 m_UnlockType;
	    protected Int32 m_UnlockValue;
	    protected String m_Product;
	    protected Int32 m_Worth;
	    protected Int32 m_BonusId1;
	    protected Int32 m_BonusNum1;
	    protected Int32 m_BonusId2;
	    protected Int32 m_BonusNum2;
	    protected Int32 m_BonusId3;
	    protected Int32 m_BonusNum3;
	    protected Int32 m_BonusId4;
	    protected Int32 m_BonusNum4;

		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}

		public override Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public override String Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set { m_Name = value; }
		}

		public override Int32 UnlockType
		{
			get
			{
				Initialize();
				return m_UnlockType;
			}
			protected set { m_UnlockType = value; }
		}

		public override Int32 UnlockValue
		{
			get
			{
				Initialize();
				return m_UnlockValue;
			}
			protected set { m_UnlockValue = value; }
		}

		public override String Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set { m_Product = value; }
		}

		public override Int32 Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set { m_Worth = value; }
		}

		public Int32 BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}

		public Int32 BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}

		public Int32 BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}

		/// <summary>
		/// Example: reading BonusNum2 on a fresh row calls Initialize, which fills all fifteen
		/// fields, and only then returns m_BonusNum2.
		/// </summary>
		public Int32 BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}

		public Int32 BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}

		public Int32 BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}

		/// <summary>
		/// The fourth bonus pair exists only in the numbered row classes. Code reading it must hold
		/// one of those types, since ThemeStepChargeConfig has no BonusId4.
		/// </summary>
		public Int32 BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set { m_BonusId4 = value; }
		}

		public Int32 BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set { m_BonusNum4 = value; }
		}

		/// <summary>
		/// As in ThemeStepChargeConfig, every row of this type starts with m_HasBonus set to true.
		/// </summary>
		public ThemeStepChargeConfig_506() : base()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Same guard and order as ThemeStepChargeConfig.Initialize: return false if already
		/// initialized, otherwise fill the fields and then defer to base.Initialize.
		/// </summary>
		public override Boolean Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Reads the same columns in the same order as the unnumbered row class, then BonusId4 and
		/// BonusNum4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{ 
			No = QueryInt("No"); 
			Group = QueryInt("Group"); 
			Name = QueryString("Name"); 
			UnlockType = QueryInt("UnlockType"); 
			UnlockValue = QueryInt("UnlockValue"); 
			Product = QueryString("Product"); 
			Worth = QueryInt("Worth"); 
			m_BonusId1 = QueryInt("BonusId1"); 
			m_BonusNum1 = QueryInt("BonusNum1"); 
			m_BonusId2 = QueryInt("BonusId2"); 
			m_BonusNum2 = QueryInt("BonusNum2"); 
			m_BonusId3 = QueryInt("BonusId3"); 
			m_BonusNum3 = QueryInt("BonusNum3"); 
			m_BonusId4 = QueryInt("BonusId4"); 
			m_BonusNum4 = QueryInt("BonusNum4"); 
		}
	}

	/// <summary>
	/// 玩法活动配置
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class ThemeStepChargeConfig_519Category : ThemeConfigCategory
	{
		/// <summary>
		/// Category for the _519 table. It matches the _506 category apart from ConfigType and
		/// ConfigFile, and keeps its own separate static Instance.
		/// </summary>
		public static ThemeStepChargeConfig_519Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeStepChargeConfig_519);
			}
		}

		public override string ConfigFile
		{
			get
			{
				// This path and ConfigType both use the _519 suffix, so the _519 table is read
				// into ThemeStepChargeConfig_519 rows.
				return "Theme/ThemeStepChargeConfig_519";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Published only after base.EndInit returns, as in the other categories.
			Instance = this;
		}
	}
	/// <summary>
	/// 阶梯充值礼包配置类
	/// </summary>
	public class ThemeStepChargeConfig_519 : ThemeConfig
	{
		/// <summary>
		/// Row layout matches ThemeStepChargeConfig_506 column for column: fifteen columns with
		/// four bonus pairs.
		/// </summary>
		protected Int32 m_No;
	    protected Int32 m_Group;
	    protected String m_Name;
	    protected Int32 m_UnlockType;
	    protected Int32 m_UnlockValue;
	    protected String m_Product;
	    protected Int32 m_Worth;
	    protected Int32 m_BonusId1;
	    protected Int32 m_BonusNum1;
	    protected Int32 m_BonusId2;
	    protected Int32 m_BonusNum2;
	    protected Int32 m_BonusId3;
	    protected Int32 m_BonusNum3;
	    protected Int32 m_BonusId4;
	    protected Int32 m_BonusNum4;

		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}

		public override Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public override String Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set { m_Name = value; }
		}

		public override Int32 UnlockType
		{
			get
			{
				Initialize();
				return m_UnlockType;
			}
			protected set { m_UnlockType = value; }
		}

		public override Int32 UnlockValue
		{
			get
			{
				Initialize();
				return m_UnlockValue;
			}
			protected set { m_UnlockValue = value; }
		}

		public override String Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set { m_Product = value; }
		}

		public override Int32 Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set { m_Worth = value; }
		}

		public Int32 BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}

		public Int32 BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}

		public Int32 BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}

		public Int32 BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}

		public Int32 BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}

		public Int32 BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}

		public Int32 BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set { m_BonusId4 = value; }
		}

		public Int32 BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set { m_BonusNum4 = value; }
		}

		public ThemeStepChargeConfig_519() : base()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Follows the same lazy pattern. A set m_Initialized short-circuits the call to false, and
		/// otherwise the columns load before base.Initialize.
		/// </summary>
		public override Boolean Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{ 
			No = QueryInt("No"); 
			Group = QueryInt("Group"); 
			Name = QueryString("Name"); 
			UnlockType = QueryInt("UnlockType"); 
			UnlockValue = QueryInt("UnlockValue"); 
			Product = QueryString("Product"); 
			Worth = QueryInt("Worth"); 
			m_BonusId1 = QueryInt("BonusId1"); 
			m_BonusNum1 = QueryInt("BonusNum1"); 
			m_BonusId2 = QueryInt("BonusId2"); 
			m_BonusNum2 = QueryInt("BonusNum2"); 
			m_BonusId3 = QueryInt("BonusId3"); 
			m_BonusNum3 = QueryInt("BonusNum3"); 
			m_BonusId4 = QueryInt("BonusId4"); 
			// Last of the fifteen reads. After this method returns, Initialize passes control to
			// base.Initialize.
			m_BonusNum4 = QueryInt("BonusNum4"); 
		}
	}

	/// <summary>
	/// 玩法活动配置
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class ThemeStepChargeConfig_529Category : ThemeConfigCategory
	{
		/// <summary>
		/// Category for the _529 table, built like the _506 and _519 categories with its own static
		/// Instance.
		/// </summary>
		public static ThemeStepChargeConfig_529Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeStepChargeConfig_529);
			}
		}

		public override string ConfigFile
		{
			get
			{
				// Paired with ConfigType above: both name _529, so rows from this table become
				// ThemeStepChargeConfig_529 objects.
				return "Theme/ThemeStepChargeConfig_529";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so Instance never points at a category whose base
			// end-of-load step has not returned.
			Instance = this;
		}
	}
	/// <summary>
	/// 阶梯充值礼包配置类
	/// </summary>
	public class ThemeStepChargeConfig_529 : ThemeConfig
	{
		/// <summary>
		/// Same fifteen-column layout as the other numbered row classes, including the fourth bonus
		/// pair.
		/// </summary>
		protected Int32 m_No;
	    protected Int32 m_Group;
	    protected String m_Name;
	    protected Int32 m_UnlockType;
	    protected Int32 m_UnlockValue;
	    protected String m_Product;
	    protected Int32 m_Worth;
	    protected Int32 m_BonusId1;
	    protected Int32 m_BonusNum1;
	    protected Int32 m_BonusId2;
	    protected Int32 m_BonusNum2;
	    protected Int32 m_BonusId3;
	    protected Int32 m_BonusNum3;
	    protected Int32 m_BonusId4;
	    protected Int32 m_BonusNum4;

		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}

		public override Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public override String Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set { m_Name = value; }
		}

		public override Int32 UnlockType
		{
			get
			{
				Initialize();
				return m_UnlockType;
			}
			protected set { m_UnlockType = value; }
		}

		public override Int32 UnlockValue
		{
			get
			{
				Initialize();
				return m_UnlockValue;
			}
			protected set { m_UnlockValue = value; }
		}

		public override String Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set { m_Product = value; }
		}

		public override Int32 Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set { m_Worth = value; }
		}

		public Int32 BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}

		public Int32 BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}

		public Int32 BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}

		public Int32 BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}

		public Int32 BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}

		public Int32 BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}

		public Int32 BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set { m_BonusId4 = value; }
		}

		public Int32 BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set { m_BonusNum4 = value; }
		}

		public ThemeStepChargeConfig_529() : base()
		{
			m_HasBonus = true;
		}

		public override Boolean Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Keeps the JIT from inlining or optimizing the column reads, as in the other row classes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{ 
			No = QueryInt("No"); 
			Group = QueryInt("Group"); 
			Name = QueryString("Name"); 
			UnlockType = QueryInt("UnlockType"); 
			UnlockValue = QueryInt("UnlockValue"); 
			Product = QueryString("Product"); 
			Worth = QueryInt("Worth"); 
			m_BonusId1 = QueryInt("BonusId1"); 
			m_BonusNum1 = QueryInt("BonusNum1"); 
			m_BonusId2 = QueryInt("BonusId2"); 
			m_BonusNum2 = QueryInt("BonusNum2"); 
			m_BonusId3 = QueryInt("BonusId3"); 
			m_BonusNum3 = QueryInt("BonusNum3"); 
			m_BonusId4 = QueryInt("BonusId4"); 
			m_BonusNum4 = QueryInt("BonusNum4"); 
		}
	}

	/// <summary>
	/// 玩法活动配置
	/// </summary>
	[ETModel.Config(-1073741568)]
	public class ThemeStepChargeConfig_539Category : ThemeConfigCategory
	{
		/// <summary>
		/// Category for the _539 table, with the same structure and its own static Instance.
		/// </summary>
		public static ThemeStepChargeConfig_539Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeStepChargeConfig_539);
			}
		}

		public override string ConfigFile
		{
			get
			{
				// Resource path for the _539 table, matching the _539 row type named by
				// ConfigType.
				return "Theme/ThemeStepChargeConfig_539";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Set last, after base.EndInit, matching the other categories.
			Instance = this;
		}
	}
	/// <summary>
	/// 阶梯充值礼包配置类
	/// </summary>
	public class ThemeStepChargeConfig_539 : ThemeConfig
	{
		/// <summary>
		/// Fifteen backing fields, filled together on the first getter call through Initialize.
		/// </summary>
		protected Int32 m_No;
	    protected Int32 m_Group;
	    protected String m_Name;
	    protected Int32 m_UnlockType;
	    protected Int32 m_UnlockValue;
	    protected String m_Product;
	    protected Int32 m_Worth;
	    protected Int32 m_BonusId1;
	    protected Int32 m_BonusNum1;
	    protected Int32 m_BonusId2;
	    protected Int32 m_BonusNum2;
	    protected Int32 m_BonusId3;
	    protected Int32 m_BonusNum3;
	    protected Int32 m_BonusId4;
	    protected Int32 m_BonusNum4;

		public override Int32 No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set { m_No = value; }
		}

		public override Int32 Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public override String Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set { m_Name = value; }
		}

		public override Int32 UnlockType
		{
			get
			{
				Initialize();
				return m_UnlockType;
			}
			protected set { m_UnlockType = value; }
		}

		public override Int32 UnlockValue
		{
			get
			{
				Initialize();
				return m_UnlockValue;
			}
			protected set { m_UnlockValue = value; }
		}

		public override String Product
		{
			get
			{
				Initialize();
				return m_Product;
			}
			protected set { m_Product = value; }
		}

		public override Int32 Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set { m_Worth = value; }
		}

		public Int32 BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set { m_BonusId1 = value; }
		}

		public Int32 BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set { m_BonusNum1 = value; }
		}

		public Int32 BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set { m_BonusId2 = value; }
		}

		public Int32 BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set { m_BonusNum2 = value; }
		}

		public Int32 BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set { m_BonusId3 = value; }
		}

		public Int32 BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set { m_BonusNum3 = value; }
		}

		public Int32 BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set { m_BonusId4 = value; }
		}

		public Int32 BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set { m_BonusNum4 = value; }
		}

		public ThemeStepChargeConfig_539() : base()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false once m_Initialized is set. Otherwise it loads all fifteen columns and
		/// returns base.Initialize's result.
		/// </summary>
		public override Boolean Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{ 
			No = QueryInt("No"); 
			Group = QueryInt("Group"); 
			Name = QueryString("Name"); 
			UnlockType = QueryInt("UnlockType"); 
			UnlockValue = QueryInt("UnlockValue"); 
			Product = QueryString("Product"); 
			Worth = QueryInt("Worth"); 
			m_BonusId1 = QueryInt("BonusId1"); 
			m_BonusNum1 = QueryInt("BonusNum1"); 
			m_BonusId2 = QueryInt("BonusId2"); 
			m_BonusNum2 = QueryInt("BonusNum2"); 
			m_BonusId3 = QueryInt("BonusId3"); 
			m_BonusNum3 = QueryInt("BonusNum3"); 
			m_BonusId4 = QueryInt("BonusId4"); 
			// Final read. Every numbered row class queries its columns in this same order.
			m_BonusNum4 = QueryInt("BonusNum4"); 
		}
	}
}
