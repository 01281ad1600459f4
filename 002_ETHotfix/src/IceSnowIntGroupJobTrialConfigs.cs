/*
 * Declares typed rows for several theme and job-trial tables, and the categories that load them.
 * Each row class keeps one protected field per column and fills them lazily. The first public
 * getter that is read calls Initialize, which, unless m_Initialized is already set, reads every
 * column by name through QueryInt, QueryString, QueryFloat, QueryBoolean or the array queries,
 * then calls the base Initialize. Each category names its row type and data path, and sets its
 * static Instance once base.EndInit returns. IntGroupConfigCategory sorts its rows into
 * GroupConfig buckets by Group after initialization, and GetGroup returns a bucket or null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Row with several int columns, a string Icon, two int arrays read from the CostItems and
	/// CostNums columns, and one bonus id/number pair. Nothing is read from the row until one of
	/// the public getters is first called.
	/// </summary>
	public class IceSnowShopConfig_3200 : ThemeConfig
	{
		/// <summary>
		/// Backing fields are protected, so subclasses can read them without going through
		/// Initialize. In this class only InitializeGeneratedFields writes them, through the
		/// setters or directly.
		/// </summary>
		protected int m_Loops;
		protected int m_No;
		protected int m_Group;
		protected int m_Reset;
		protected int m_Cond;
		protected string m_Icon;
		protected int m_Worth;
		protected int[] m_CostItems;
		protected int[] m_CostNums;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		/// <summary>
		/// Every getter calls Initialize before returning, so the first read of any property loads
		/// all columns at once. Later reads stop at the m_Initialized guard and just return the
		/// field.
		/// </summary>
		public override int Loops { get { Initialize(); return m_Loops; }
			// The protected setter only assigns the field and never calls Initialize. That is why
			// InitializeGeneratedFields can use it without re-entering the load.
			protected set { m_Loops = value; } }
		
		public override int No { get { Initialize(); return m_No; }
			protected set { m_No = value; } }
		
		public override int Group { get { Initialize(); return m_Group; }
			protected set { m_Group = value; } }
		
		public override int Reset { get { Initialize(); return m_Reset; }
			protected set { m_Reset = value; } }
		
		public override int Cond { get { Initialize(); return m_Cond; }
			protected set { m_Cond = value; } }
		
		public override string Icon { get { Initialize(); return m_Icon; }
			protected set { m_Icon = value; } }
		
		public override int Worth { get { Initialize(); return m_Worth; }
			protected set { m_Worth = value; } }
		
		/// <summary>
		/// Returns the array held in the field itself, so a caller that changes its elements
		/// changes them for every later reader of this row.
		/// </summary>
		public override int[] CostItems { get { Initialize(); return m_CostItems; }
			protected set { m_CostItems = value; } }
		
		public override int[] CostNums { get { Initialize(); return m_CostNums; }
			protected set { m_CostNums = value; } }
		
		/// <summary>
		/// Not an override, unlike the properties above. It is one half of the single bonus pair
		/// this row carries.
		/// </summary>
		public int BonusId1 { get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; } }
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; } }
		
		public IceSnowShopConfig_3200()
		{
			// m_HasBonus is an inherited flag. This row type sets it true and carries a
			// BonusId1/BonusNum1 pair, while IceSnowSurprisePropConfig sets it false and has no
			// bonus columns.
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false and touches nothing when the row is already initialized. Otherwise it
		/// fills every column and returns whatever base.Initialize returns. The fields are filled
		/// before the base call, so anything the base does in that call already sees the loaded
		/// values.
		/// </summary>
		public override bool Initialize()
		{
			// This class reads m_Initialized but never sets it, so the load-once behaviour depends
			// on the base Initialize marking the row.
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		/// <summary>
		/// The runtime neither inlines nor optimizes this method. It must use only setters and
		/// fields: reading any property getter here would call Initialize again before the row is
		/// marked and re-enter this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = QueryInt("Loops");
			this.No = QueryInt("No");
			this.Group = QueryInt("Group");
			this.Reset = QueryInt("Reset");
			this.Cond = QueryInt("Cond");
			this.Icon = QueryString("Icon");
			this.Worth = QueryInt("Worth");
			// CostItems and CostNums come from two separate queries, and nothing here checks that
			// the arrays have the same length. Code that pairs them by index has to check that
			// itself.
			this.CostItems = QueryIntArrayS("CostItems");
			this.CostNums = QueryIntArrayS("CostNums");
			// The bonus columns are written straight into the backing fields instead of through
			// their setters. The result is the same, since those setters only assign.
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
		}
	}

	/// <summary>
	/// Registers the sign rows through the Config attribute and tells the base category which row
	/// type to build and which Theme data path to load.
	/// </summary>
	[Config(-1073741568)]
	public class IceSnowSignConfigCategory: ThemeConfigCategory
	{
		/// <summary>
		/// Static handle set only by EndInit. It stays null until EndInit has run, and a later
		/// instance of this category that finishes EndInit replaces it.
		/// </summary>
		public static IceSnowSignConfigCategory Instance;
		public override Type ConfigType { get { return typeof(IceSnowSignConfig); } }
        
		public override string ConfigFile { get { return "Theme/IceSnowSignConfig"; } }
		
		/// <summary>
		/// base.EndInit runs first, so Instance is only set after the base has finished its own
		/// end-of-load step.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Sign row: group, number, a condition, a description string and three bonus id/number pairs,
	/// all loaded together on the first property read.
	/// </summary>
	public class IceSnowSignConfig : ThemeConfig
	{
		protected int m_Group;
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public override int Group { get { Initialize(); return m_Group; }
			protected set { m_Group = value; } }
		
		public override int No { get { Initialize(); return m_No; }
			protected set { m_No = value; } }
		
		public override int Cond { get { Initialize(); return m_Cond; }
			protected set { m_Cond = value; } }
		
		public override string Desc { get { Initialize(); return m_Desc; }
			protected set { m_Desc = value; } }
		
		/// <summary>
		/// The three bonus pairs are independent int columns. This class does not check that a
		/// non-zero id has a non-zero number or the reverse.
		/// </summary>
		public int BonusId1 { get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; } }
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; } }
		
		public int BonusId2 { get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; } }
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; } }
		
		public int BonusId3 { get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; } }
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; } }
		
		/// <summary>
		/// True for this row type, which carries three bonus pairs.
		/// </summary>
		public IceSnowSignConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Same load-once pattern as the other rows. An initialized row returns false at once; a
		/// fresh one loads Group, No, Cond, Desc and the bonus pairs, then defers to the base.
		/// </summary>
		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		/// <summary>
		/// Reads the columns in declaration order. Whatever QueryInt or QueryString returns for a
		/// column is stored as is, with no checks in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Group = QueryInt("Group");
			this.No = QueryInt("No");
			this.Cond = QueryInt("Cond");
			this.Desc = QueryString("Desc");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Derives from ThemeDrawPropConfigCategory instead of ThemeConfigCategory, to match a row type
	/// derived from ThemeDrawPropConfig.
	/// </summary>
	[Config(-1073741568)]
	public class IceSnowSurprisePropConfigCategory: ThemeDrawPropConfigCategory
	{
		public static IceSnowSurprisePropConfigCategory Instance;
		public override Type ConfigType { get { return typeof(IceSnowSurprisePropConfig); } }
        
		public override string ConfigFile { get { return "Theme/IceSnowSurprisePropConfig"; } }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Draw entry: item id and amount, an int Weight, a float Prop and two boolean flags. Unlike
	/// the other rows here, it carries no bonus pairs.
	/// </summary>
	public class IceSnowSurprisePropConfig : ThemeDrawPropConfig
	{
		protected int m_Group;
		protected int m_ItemId;
		protected int m_Num;
		/// <summary>
		/// Weight is read as an int and Prop as a float from separate columns. This class enforces
		/// no relation between them.
		/// </summary>
		protected int m_Weight;
		protected float m_Prop;
		protected bool m_IsShow;
		protected bool m_IsBroadcast;
		public override int Group { get { Initialize(); return m_Group; }
			protected set { m_Group = value; } }
		
		public override int ItemId { get { Initialize(); return m_ItemId; }
			protected set { m_ItemId = value; } }
		
		public override int Num { get { Initialize(); return m_Num; }
			protected set { m_Num = value; } }
		
		public override int Weight { get { Initialize(); return m_Weight; }
			protected set { m_Weight = value; } }
		
		public override float Prop { get { Initialize(); return m_Prop; }
			protected set { m_Prop = value; } }
		
		public override bool IsShow { get { Initialize(); return m_IsShow; }
			protected set { m_IsShow = value; } }
		
		public override bool IsBroadcast { get { Initialize(); return m_IsBroadcast; }
			protected set { m_IsBroadcast = value; } }
		
		public IceSnowSurprisePropConfig()
		{
			// False here, which matches the absence of bonus columns in this row.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		/// <summary>
		/// Every column goes through an overriding setter, including the two booleans read with
		/// QueryBoolean and the float read with QueryFloat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Group = QueryInt("Group");
			this.ItemId = QueryInt("ItemId");
			this.Num = QueryInt("Num");
			this.Weight = QueryInt("Weight");
			this.Prop = QueryFloat("Prop");
			this.IsShow = QueryBoolean("IsShow");
			this.IsBroadcast = QueryBoolean("IsBroadcast");
		}
	}

	/// <summary>
	/// Category for the VIP rows, loading them from their Theme data path and setting Instance when
	/// loading ends.
	/// </summary>
	[Config(-1073741568)]
	public class IceSnowVipConfigCategory: ThemeConfigCategory
	{
		public static IceSnowVipConfigCategory Instance;
		public override Type ConfigType { get { return typeof(IceSnowVipConfig); } }
        
		public override string ConfigFile { get { return "Theme/IceSnowVipConfig"; } }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// VIP row: loop count, number, name, reset and condition values, a product string with an int
	/// price, an icon, and five bonus id/number pairs.
	/// </summary>
	public class IceSnowVipConfig : ThemeConfig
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
		protected int m_BonusId5;
		protected int m_BonusNum5;
		public override int Loops { get { Initialize(); return m_Loops; }
			protected set { m_Loops = value; } }
		
		public override int No { get { Initialize(); return m_No; }
			protected set { m_No = value; } }
		
		public override string Name { get { Initialize(); return m_Name; }
			protected set { m_Name = value; } }
		
		public override int Reset { get { Initialize(); return m_Reset; }
			protected set { m_Reset = value; } }
		
		public override int Cond { get { Initialize(); return m_Cond; }
			protected set { m_Cond = value; } }
		
		/// <summary>
		/// Product is kept as a string and Price as an int. This class does no conversion or
		/// validation between them.
		/// </summary>
		public override string Product { get { Initialize(); return m_Product; }
			protected set { m_Product = value; } }
		
		public override int Price { get { Initialize(); return m_Price; }
			protected set { m_Price = value; } }
		
		public override string Icon { get { Initialize(); return m_Icon; }
			protected set { m_Icon = value; } }
		
		public int BonusId1 { get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; } }
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; } }
		
		public int BonusId2 { get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; } }
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; } }
		
		public int BonusId3 { get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; } }
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; } }
		
		public int BonusId4 { get { Initialize(); return m_BonusId4; }
			protected set { m_BonusId4 = value; } }
		
		public int BonusNum4 { get { Initialize(); return m_BonusNum4; }
			protected set { m_BonusNum4 = value; } }
		
		public int BonusId5 { get { Initialize(); return m_BonusId5; }
			protected set { m_BonusId5 = value; } }
		
		public int BonusNum5 { get { Initialize(); return m_BonusNum5; }
			protected set { m_BonusNum5 = value; } }
		
		/// <summary>
		/// True for this row type, which carries five bonus pairs.
		/// </summary>
		public IceSnowVipConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false if the row was already loaded. Otherwise it fills all eighteen columns
		/// before the base Initialize runs.
		/// </summary>
		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		/// <summary>
		/// Eight columns go through overriding setters and the ten bonus columns go straight into
		/// their fields. Reading any getter in here would re-enter Initialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = QueryInt("Loops");
			this.No = QueryInt("No");
			this.Name = QueryString("Name");
			this.Reset = QueryInt("Reset");
			this.Cond = QueryInt("Cond");
			this.Product = QueryString("Product");
			this.Price = QueryInt("Price");
			this.Icon = QueryString("Icon");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
			this.m_BonusId4 = QueryInt("BonusId4");
			this.m_BonusNum4 = QueryInt("BonusNum4");
			this.m_BonusId5 = QueryInt("BonusId5");
			this.m_BonusNum5 = QueryInt("BonusNum5");
		}
	}

	/// <summary>
	/// Category for the daily VIP rows. As with the other categories, Instance is null until
	/// EndInit completes.
	/// </summary>
	[Config(-1073741568)]
	public class IceSnowVipDailyConfigCategory: ThemeConfigCategory
	{
		public static IceSnowVipDailyConfigCategory Instance;
		public override Type ConfigType { get { return typeof(IceSnowVipDailyConfig); } }
        
		public override string ConfigFile { get { return "Theme/IceSnowVipDailyConfig"; } }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Daily VIP row: loop count, number, icon and five bonus pairs. It loads lazily like
	/// IceSnowVipConfig, but has no name, reset, condition, product or price columns.
	/// </summary>
	public class IceSnowVipDailyConfig : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected string m_Icon;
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
		public override int Loops { get { Initialize(); return m_Loops; }
			protected set { m_Loops = value; } }
		
		public override int No { get { Initialize(); return m_No; }
			protected set { m_No = value; } }
		
		public override string Icon { get { Initialize(); return m_Icon; }
			protected set { m_Icon = value; } }
		
		public int BonusId1 { get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; } }
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; } }
		
		public int BonusId2 { get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; } }
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; } }
		
		public int BonusId3 { get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; } }
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; } }
		
		public int BonusId4 { get { Initialize(); return m_BonusId4; }
			protected set { m_BonusId4 = value; } }
		
		public int BonusNum4 { get { Initialize(); return m_BonusNum4; }
			protected set { m_BonusNum4 = value; } }
		
		public int BonusId5 { get { Initialize(); return m_BonusId5; }
			protected set { m_BonusId5 = value; } }
		
		public int BonusNum5 { get { Initialize(); return m_BonusNum5; }
			protected set { m_BonusNum5 = value; } }
		
		public IceSnowVipDailyConfig()
		{
			// True for this row type, which carries five bonus pairs.
			m_HasBonus = true;
		}

		/// <summary>
		/// The guard returns false for a row that is already loaded, so repeated property reads do
		/// not query the columns again once m_Initialized is set.
		/// </summary>
		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		/// <summary>
		/// Thirteen columns, read in declaration order. Icon is the only string column and the rest
		/// are ints.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Loops = QueryInt("Loops");
			this.No = QueryInt("No");
			this.Icon = QueryString("Icon");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
			this.m_BonusId4 = QueryInt("BonusId4");
			this.m_BonusNum4 = QueryInt("BonusNum4");
			this.m_BonusId5 = QueryInt("BonusId5");
			this.m_BonusNum5 = QueryInt("BonusNum5");
		}
	}

	/// <summary>
	/// Category for the wish rows, loading them from the Theme data path and setting Instance after
	/// base.EndInit.
	/// </summary>
	[Config(-1073741568)]
	public class IceSnowWishConfigCategory: ThemeConfigCategory
	{
		public static IceSnowWishConfigCategory Instance;
		public override Type ConfigType { get { return typeof(IceSnowWishConfig); } }
        
		public override string ConfigFile { get { return "Theme/IceSnowWishConfig"; } }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Wish row: group, number, description, a HasLock flag and three bonus pairs.
	/// </summary>
	public class IceSnowWishConfig : ThemeConfig
	{
		protected int m_Group;
		protected int m_No;
		protected string m_Desc;
		protected bool m_HasLock;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public override int Group { get { Initialize(); return m_Group; }
			protected set { m_Group = value; } }
		
		public override int No { get { Initialize(); return m_No; }
			protected set { m_No = value; } }
		
		public override string Desc { get { Initialize(); return m_Desc; }
			protected set { m_Desc = value; } }
		
		/// <summary>
		/// Unlike Group, No and Desc, HasLock is not an override. It is read with QueryBoolean and
		/// written straight into m_HasLock.
		/// </summary>
		public bool HasLock { get { Initialize(); return m_HasLock; }
			protected set { m_HasLock = value; } }
		
		public int BonusId1 { get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; } }
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; } }
		
		public int BonusId2 { get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; } }
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; } }
		
		public int BonusId3 { get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; } }
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; } }
		
		public IceSnowWishConfig()
		{
			// True for this row type, which carries three bonus pairs.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		/// <summary>
		/// Only Group, No and Desc use setters. HasLock and the bonus columns are assigned to their
		/// fields directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Group = QueryInt("Group");
			this.No = QueryInt("No");
			this.Desc = QueryString("Desc");
			this.m_HasLock = QueryBoolean("HasLock");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Category that also sorts its rows into buckets by their Group value, so all rows of one
	/// group can be fetched together.
	/// </summary>
	public class IntGroupConfigCategory: ACategory<IntGroupConfig>
	{
		/// <summary>
		/// Null until OnInitialized runs. GetGroup reads it with no null check, so lookups only
		/// work after initialization.
		/// </summary>
		protected Dictionary<int, GroupConfig> m_Groups;

		/// <summary>
		/// The base hook runs first, then m_Groups is rebuilt from scratch, so a second call drops
		/// the earlier buckets and builds new ones.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Groups = new Dictionary<int, GroupConfig>();

			// Example: rows with Group 1, 1 and 2 give two buckets, group 1 with Count 2 and group
			// 2 with Count 1. Within a bucket, rows keep the order in which Foreach visits them.
			this.dict.Foreach((int key, IntGroupConfig value) =>
			{
				var cfg = value;
				// The first row of a group creates its bucket through GroupConfig.Create, which
				// already adds that row, so the else branch must not add it again.
				if (!this.m_Groups.ContainsKey(cfg.Group))
				{
					this.m_Groups.Add(cfg.Group, GroupConfig.Create(cfg));
				}
				else
				{
					this.m_Groups[cfg.Group].Add(cfg);
				}
			});
		}

		/// <summary>
		/// Returns the bucket for the given group, or null when no row has that Group, so callers
		/// must handle null.
		/// </summary>
		public GroupConfig GetGroup(int group)
		{
			GroupConfig value;
			if (this.m_Groups.TryGetValue(group, out value))
			{
				return value;
			}

			return null;
		}
	}
	
	/// <summary>
	/// Base row type for grouped tables. Group is an auto-property with a protected setter, and its
	/// virtual getter lets a subclass supply the value in its own way.
	/// </summary>
	public class IntGroupConfig : IConfig
	{
		public virtual int Group { get; protected set; }
	}

	/// <summary>
	/// Bucket of rows that share one Group value. It is filled by IntGroupConfigCategory while that
	/// category initializes.
	/// </summary>
	public class GroupConfig
	{
		public int Group;
		/// <summary>
		/// Computed from Configs on each read, so it reflects any later Add.
		/// </summary>
		public int Count => Configs.Count;

		/// <summary>
		/// Takes Group from the given row and adds that row, so a new bucket starts with Count 1.
		/// </summary>
		public static GroupConfig Create(IntGroupConfig cfg)
		{
			var group = new GroupConfig { Group = cfg.Group };
			group.Add(cfg);
			return group;
		}

		/// <summary>
		/// Appends without checking that cfg.Group matches this bucket's Group or that the row is
		/// not already present. Adding the same row twice stores it twice and raises Count by two.
		/// </summary>
		public void Add(IntGroupConfig cfg)
		{
			this.Configs.Add(cfg);
		}

		/// <summary>
		/// Starts as an empty list. It is a public, writable field, so outside code can change a
		/// bucket's contents or replace the list.
		/// </summary>
		public List<IntGroupConfig> Configs = new List<IntGroupConfig>();
	}

	/// <summary>
	/// Uses ACategory directly rather than a theme category, and loads its rows from the
	/// JobTrial/JobTrialBattle1Config path.
	/// </summary>
	[Config(-1073741568)]
	public class JobTrialBattle1ConfigCategory: ACategory<JobTrialBattle1Config>
	{
		public static JobTrialBattle1ConfigCategory Instance;
		public override Type ConfigType { get { return typeof(JobTrialBattle1Config); } }
        
		public override string ConfigFile { get { return "JobTrial/JobTrialBattle1Config"; } }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Trial stage row: an int array Battles, a long array Powers and three bonus pairs. It derives
	/// from IConfig directly, and none of its properties override a base member.
	/// </summary>
	public class JobTrialBattle1Config : IConfig
	{
		protected int[] m_Battles;
		/// <summary>
		/// Read through QueryLongArrayS, so each entry is held as a long and values beyond the int
		/// range fit.
		/// </summary>
		protected long[] m_Powers;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		/// <summary>
		/// Returns the stored array reference, so elements changed by a caller stay changed for
		/// later readers of this row.
		/// </summary>
		public int[] Battles { get { Initialize(); return m_Battles; }
			protected set { m_Battles = value; } }
		
		public long[] Powers { get { Initialize(); return m_Powers; }
			protected set { m_Powers = value; } }
		
		public int BonusId1 { get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; } }
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; } }
		
		public int BonusId2 { get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; } }
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; } }
		
		public int BonusId3 { get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; } }
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; } }
		
		public JobTrialBattle1Config()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false for a row that is already loaded. Otherwise it fills the arrays and bonus
		/// pairs, then returns the base result.
		/// </summary>
		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Battles and Powers come from independent queries, so this row does not guarantee
			// equal lengths. Code that indexes one by the other must check that.
			this.m_Battles = QueryIntArrayS("Battles");
			this.m_Powers = QueryLongArrayS("Powers");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Same shape as the first trial battle category, but bound to JobTrialBattle2Config and its
	/// own JobTrial data path, with a separate static Instance.
	/// </summary>
	[Config(-1073741568)]
	public class JobTrialBattle2ConfigCategory: ACategory<JobTrialBattle2Config>
	{
		public static JobTrialBattle2ConfigCategory Instance;
		public override Type ConfigType { get { return typeof(JobTrialBattle2Config); } }
        
		public override string ConfigFile { get { return "JobTrial/JobTrialBattle2Config"; } }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Second trial stage row, with the same columns and lazy loading as JobTrialBattle1Config. The
	/// two types share no code here, so a column change must be made in each.
	/// </summary>
	public class JobTrialBattle2Config : IConfig
	{
		protected int[] m_Battles;
		protected long[] m_Powers;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public int[] Battles { get { Initialize(); return m_Battles; }
			protected set { m_Battles = value; } }
		
		public long[] Powers { get { Initialize(); return m_Powers; }
			protected set { m_Powers = value; } }
		
		public int BonusId1 { get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; } }
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; } }
		
		public int BonusId2 { get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; } }
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; } }
		
		public int BonusId3 { get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; } }
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; } }
		
		public JobTrialBattle2Config()
		{
			// True for this row type, which carries three bonus pairs.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Every column is written straight into its field. Reading Battles or Powers through
			// the getters here would call Initialize again before the row is marked.
			this.m_Battles = QueryIntArrayS("Battles");
			this.m_Powers = QueryLongArrayS("Powers");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Third trial battle category, bound to JobTrialBattle3Config. Its Instance is set only after
	/// base.EndInit returns.
	/// </summary>
	[Config(-1073741568)]
	public class JobTrialBattle3ConfigCategory: ACategory<JobTrialBattle3Config>
	{
		public static JobTrialBattle3ConfigCategory Instance;
		public override Type ConfigType { get { return typeof(JobTrialBattle3Config); } }
        
		public override string ConfigFile { get { return "JobTrial/JobTrialBattle3Config"; } }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// Third trial stage row, with the same columns as the first two: a Battles int array, a Powers
	/// long array and three bonus pairs, all read on first property access.
	/// </summary>
	public class JobTrialBattle3Config : IConfig
	{
		protected int[] m_Battles;
		protected long[] m_Powers;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public int[] Battles { get { Initialize(); return m_Battles; }
			protected set { m_Battles = value; } }
		
		public long[] Powers { get { Initialize(); return m_Powers; }
			protected set { m_Powers = value; } }
		
		public int BonusId1 { get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; } }
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; } }
		
		public int BonusId2 { get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; } }
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; } }
		
		public int BonusId3 { get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; } }
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; } }
		
		public JobTrialBattle3Config()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Same load-once pattern. It relies on the base Initialize to set m_Initialized, since
		/// this class only reads that flag.
		/// </summary>
		public override bool Initialize()
		{
			if ( m_Initialized )
			{
				return false;
			}

			InitializeGeneratedFields();

			return base.Initialize();
		}
	    
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Columns are read in declaration order, the arrays first and then the three bonus
			// id/number pairs.
			this.m_Battles = QueryIntArrayS("Battles");
			this.m_Powers = QueryLongArrayS("Powers");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
