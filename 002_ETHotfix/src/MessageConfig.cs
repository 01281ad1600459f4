/*
 * Declares configuration tables for spring-themed events. Each category class names a row type and
 * a resource path, and publishes itself through a static Instance once EndInit has run. Each row
 * class keeps one protected backing field per column. Every property getter calls Initialize
 * before it returns. The first read of any property on a row therefore runs
 * InitializeGeneratedFields, which pulls every column by name through QueryInt, QueryString,
 * QueryFloat or QueryBoolean. It then calls the base Initialize. Setters never start this load, so
 * data flows only from the query calls into the fields and out through the getters.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One row of a gift table. It has eight members that override ThemeConfig, plus five
    /// BonusId/BonusNum pairs of its own. All of them are filled together, on the first getter
    /// call, from columns that share the property names.
    /// </summary>
    public class SpringGiftConfig_3100 : ThemeConfig
    {
		/// <summary>
		/// The backing fields hold 0 or null until Initialize fills them. A subclass that reads an
		/// m_ field directly skips the lazy load and can see those defaults.
		/// </summary>
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected int m_Reset;
		protected int m_Cond;
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
		/// <summary>
		/// Bonus columns come in pairs matched by suffix: BonusId1 goes with BonusNum1, and so on
		/// up to 5. A pair that is absent from a row simply keeps whatever QueryInt returned for
		/// it.
		/// </summary>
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
		public override int Loops
		{
			get
			{
				// Every getter in this class opens with this call. Reading Price first therefore
				// loads Loops through BonusNum5 as well, and later reads of any property hit the
				// early return in Initialize.
				this.Initialize();
				return this.m_Loops;
			}

			// The setter only assigns. It neither calls Initialize nor marks the row as loaded.
			// For example, if Price is set to 5 before any getter runs, the next getter runs
			// InitializeGeneratedFields and overwrites the 5 with the column value.
			protected set
			{
				this.m_Loops = value;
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
				this.m_No = value;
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
				this.m_Name = value;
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
				this.m_Reset = value;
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
				this.m_Cond = value;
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
				this.m_Product = value;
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
				this.m_Price = value;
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
				this.m_Icon = value;
			}
		}
		/// <summary>
		/// BonusId1 through BonusNum5 are not overrides. Only a reference typed as this class
		/// reaches them, not one typed as ThemeConfig.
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
				this.m_BonusId1 = value;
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
				this.m_BonusNum1 = value;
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
				this.m_BonusId2 = value;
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
				this.m_BonusNum2 = value;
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
				this.m_BonusId3 = value;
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
				this.m_BonusNum3 = value;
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
				this.m_BonusId4 = value;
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
				this.m_BonusNum4 = value;
			}
		}
		public int BonusId5
		{
			get
			{
				this.Initialize();
				return this.m_BonusId5;
			}

			protected set
			{
				this.m_BonusId5 = value;
			}
		}
		public int BonusNum5
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum5;
			}

			protected set
			{
				this.m_BonusNum5 = value;
			}
		}
		public SpringGiftConfig_3100()
		{
			// The flag is set in the constructor, before any column is read. Construction itself
			// makes no Query call, so building a row does not touch its data.
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Returns false when the row was already initialized. Otherwise it returns whatever
		/// base.Initialize returns. The guard reads m_Initialized, which this class never assigns,
		/// so the row counts as loaded only once the base marks it.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
				return false;
			// Fields are filled before the base step, so whatever base.Initialize does runs with
			// every column value already in place.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining keeps this as a separate call that is never folded into Initialize, and
		/// NoOptimization has the JIT compile its body without optimization.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// The first eight columns go through the protected setters, which only assign. If a
			// getter were read here, it would call Initialize while m_Initialized is still false,
			// re-enter this method and recurse without end.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			// The bonus columns are written straight to the backing fields. This has the same
			// effect as a setter, because the setters here do nothing more than assign.
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}
    }

    /// <summary>
    /// The attribute number is passed through as it stands. ConfigType and ConfigFile tell the
    /// ThemeConfigCategory base which row class to build and which resource to load.
    /// </summary>
    [ETModel.ConfigAttribute(-1073741568)]
	public  class SpringGiftConfig_3200Category : ThemeConfigCategory
	{
		/// <summary>
		/// Static and shared by all instances of this category class. It is null until EndInit
		/// first finishes, and each later EndInit replaces it with the category that just finished.
		/// </summary>
		public static SpringGiftConfig_3200Category Instance;
		public override Type ConfigType
		{
			get
			{
				// Must name a class that derives from ThemeConfig, since the rows are handled
				// through that base. Here it is the SpringGiftConfig_3200 row declared below.
				return typeof( SpringGiftConfig_3200 );
			}
		}

		public override string ConfigFile
		{
			get
			{
				// A relative path with no extension, resolved by the loading code in the base
				// category.
				return "Theme/SpringGiftConfig_3200";
			}
		}
		
		public override void EndInit()
		{
			// The base finishes first and only then is Instance published. If base.EndInit throws,
			// Instance keeps its earlier value, or null, instead of pointing at a half-built
			// category.
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// Has the same columns and the same lazy loading as SpringGiftConfig_3100, but it is a
	/// separate type. An edit to one class does not carry over to the other.
	/// </summary>
	public class SpringGiftConfig_3200 : ThemeConfig
    {
		/// <summary>
		/// Default values until the first getter triggers Initialize. Subclasses reading these
		/// directly skip that step.
		/// </summary>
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
		public override int Loops
		{
			get
			{
				// Triggers the one-time load of every column on this row, not only Loops.
				this.Initialize();
				return this.m_Loops;
			}

			// Assigns without loading. A value set before the first getter read is replaced by the
			// column value when loading runs.
			protected set
			{
				this.m_Loops = value;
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
				this.m_No = value;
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
				this.m_Name = value;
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
				this.m_Reset = value;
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
				this.m_Cond = value;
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
				this.m_Product = value;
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
				this.m_Price = value;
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
				this.m_Icon = value;
			}
		}
		/// <summary>
		/// A plain property defined on this class only. Code holding a ThemeConfig reference must
		/// cast to reach the bonus pairs.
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
				this.m_BonusId1 = value;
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
				this.m_BonusNum1 = value;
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
				this.m_BonusId2 = value;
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
				this.m_BonusNum2 = value;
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
				this.m_BonusId3 = value;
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
				this.m_BonusNum3 = value;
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
				this.m_BonusId4 = value;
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
				this.m_BonusNum4 = value;
			}
		}
		public int BonusId5
		{
			get
			{
				this.Initialize();
				return this.m_BonusId5;
			}

			protected set
			{
				this.m_BonusId5 = value;
			}
		}
		public int BonusNum5
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum5;
			}

			protected set
			{
				this.m_BonusNum5 = value;
			}
		}
		public SpringGiftConfig_3200()
		{
			// Marks this row type as carrying bonus data before any column has been read.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false on every call after the base has marked the row as initialized. The
			// getters ignore the return value either way.
			if (this.m_Initialized)
				return false;
			// Must come before base.Initialize so the base sees filled fields.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Setters are safe to use here because they do not call Initialize. Swapping any of
			// these for a getter read would recurse back into this method.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Reset = this.QueryInt("Reset");
			this.Cond = this.QueryInt("Cond");
			this.Product = this.QueryString("Product");
			this.Price = this.QueryInt("Price");
			this.Icon = this.QueryString("Icon");
			// Bonus pairs are written to the backing fields, matching Id and Num by suffix.
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}
    }

    /// <summary>
    /// Category for the lamp rows. It follows the same pattern as the other ThemeConfigCategory
    /// classes here: a row type, a resource path, and a static Instance set in EndInit.
    /// </summary>
    [ETModel.ConfigAttribute(-1073741568)]
	public  class SpringLampConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs, and overwritten by whichever SpringLampConfigCategory finishes
		/// EndInit last.
		/// </summary>
		public static SpringLampConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof( SpringLampConfig );
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringLampConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			// Published only after base.EndInit returns without throwing.
			Instance = this;
		}
	}
	
	/// <summary>
	/// A lamp row. It overrides Loops, No, Name and Cond from ThemeConfig and adds Diamond and
	/// three bonus pairs. It has no Reset, Product, Price or Icon members of its own.
	/// </summary>
	public class SpringLampConfig : ThemeConfig
    {
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected int m_Cond;
		/// <summary>
		/// Diamond has no ThemeConfig counterpart, so it is reachable only through this type.
		/// </summary>
		protected int m_Diamond;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public override int Loops
		{
			get
			{
				// Any first getter read loads all eleven columns of the row at once.
				this.Initialize();
				return this.m_Loops;
			}

			// Only assigns. This does not count as initialization, so a later first getter read
			// still overwrites the value.
			protected set
			{
				this.m_Loops = value;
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
				this.m_No = value;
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
				this.m_Name = value;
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
				this.m_Cond = value;
			}
		}
		/// <summary>
		/// Lazily loaded like the overrides, but declared only here.
		/// </summary>
		public int Diamond
		{
			get
			{
				this.Initialize();
				return this.m_Diamond;
			}

			protected set
			{
				this.m_Diamond = value;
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
				this.m_BonusId1 = value;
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
				this.m_BonusNum1 = value;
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
				this.m_BonusId2 = value;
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
				this.m_BonusNum2 = value;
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
				this.m_BonusId3 = value;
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
				this.m_BonusNum3 = value;
			}
		}
		public SpringLampConfig()
		{
			// The lamp row carries bonus pairs, so the flag is true.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Only the first successful load runs the query calls. Once the base marks the row,
			// every later call returns false immediately.
			if (this.m_Initialized)
				return false;
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// The columns that override base members go through setters. Diamond and the bonus
			// pairs below are written to fields directly.
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			this.Name = this.QueryString("Name");
			this.Cond = this.QueryInt("Cond");
			this.m_Diamond = this.QueryInt("Diamond");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
    }

    /// <summary>
    /// Category for lamp prop rows. It derives from ThemeDrawPropConfigCategory, so its rows must
    /// be ThemeDrawPropConfig types like the one below.
    /// </summary>
    [ETModel.ConfigAttribute(-1073741568)]
	public  class SpringLampPropConfigCategory : ThemeDrawPropConfigCategory
	{
		/// <summary>
		/// Static, so every SpringLampPropConfigCategory shares one slot, holding the most recent
		/// category to finish EndInit.
		/// </summary>
		public static SpringLampPropConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				// Must match the row class below; the base category builds rows of this type.
				return typeof( SpringLampPropConfig );
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringLampPropConfig";
			}
		}
		
		public override void EndInit()
		{
			// Runs the base step first, so Instance never points at a category whose base EndInit
			// has thrown.
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// A weighted prop row. It has seven members, all overrides of ThemeDrawPropConfig: Group,
	/// ItemId, Num, Weight, Prop, IsShow and IsBroadcast. It has no bonus pairs.
	/// </summary>
	public class SpringLampPropConfig : ThemeDrawPropConfig
    {
		protected int m_Group;
		protected int m_ItemId;
		protected int m_Num;
		protected int m_Weight;
		/// <summary>
		/// The only float column in these rows, filled through QueryFloat instead of QueryInt.
		/// </summary>
		protected float m_Prop;
		/// <summary>
		/// Boolean columns filled through QueryBoolean. They read false until the first getter call
		/// loads the row.
		/// </summary>
		protected bool m_IsShow;
		protected bool m_IsBroadcast;
		public override int Group
		{
			get
			{
				// Reading Group or any other member loads all seven columns at once.
				this.Initialize();
				return this.m_Group;
			}

			// Only assigns. The next first read through a getter replaces the value with the
			// column data.
			protected set
			{
				this.m_Group = value;
			}
		}
		public override int ItemId
		{
			get
			{
				this.Initialize();
				return this.m_ItemId;
			}

			protected set
			{
				this.m_ItemId = value;
			}
		}
		public override int Num
		{
			get
			{
				this.Initialize();
				return this.m_Num;
			}

			protected set
			{
				this.m_Num = value;
			}
		}
		public override int Weight
		{
			get
			{
				this.Initialize();
				return this.m_Weight;
			}

			protected set
			{
				this.m_Weight = value;
			}
		}
		public override float Prop
		{
			get
			{
				this.Initialize();
				return this.m_Prop;
			}

			protected set
			{
				this.m_Prop = value;
			}
		}
		public override bool IsShow
		{
			get
			{
				this.Initialize();
				return this.m_IsShow;
			}

			protected set
			{
				this.m_IsShow = value;
			}
		}
		public override bool IsBroadcast
		{
			get
			{
				this.Initialize();
				return this.m_IsBroadcast;
			}

			protected set
			{
				this.m_IsBroadcast = value;
			}
		}
		public SpringLampPropConfig()
		{
			// False here, unlike the theme, rank and task rows in this file. Prop rows carry no
			// BonusId/BonusNum pairs.
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// The guard stops a second load. The flag it reads is set outside this class.
			if (this.m_Initialized)
				return false;
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Every column here targets an overridden member, so all seven go through the setters,
			// which do not recurse into Initialize.
			this.Group = this.QueryInt("Group");
			this.ItemId = this.QueryInt("ItemId");
			this.Num = this.QueryInt("Num");
			this.Weight = this.QueryInt("Weight");
			// Prop is a float, so it uses QueryFloat. An int query would drop any fractional part.
			this.Prop = this.QueryFloat("Prop");
			this.IsShow = this.QueryBoolean("IsShow");
			this.IsBroadcast = this.QueryBoolean("IsBroadcast");
		}
    }

    /// <summary>
    /// A different attribute number from the theme categories. It derives from
    /// RankGroupBonusConfigCategory, whose rows must be RankBonusConfig types.
    /// </summary>
    [ETModel.ConfigAttribute(1073742080)]
	public  class SpringLampRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Set only by EndInit and shared by all instances of this class.
		/// </summary>
		public static SpringLampRankConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof( SpringLampRankConfig );
			}
		}

		public override string ConfigFile
		{
			get
			{
				// Loaded from the same Theme folder as the other categories, even though the base
				// is a rank category.
				return "Theme/SpringLampRankConfig";
			}
		}
		
		public override void EndInit()
		{
			// Instance is assigned only after the base finishes its end-of-init work.
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// A rank bonus row. Group, Max and Min override RankBonusConfig, followed by five bonus pairs
	/// declared only here.
	/// </summary>
	public class SpringLampRankConfig : RankBonusConfig
    {
		protected int m_Group;
		/// <summary>
		/// Max and Min are stored as loaded, and nothing in this class checks how they relate to
		/// each other.
		/// </summary>
		protected int m_Max;
		protected int m_Min;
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
		public override int Group
		{
			get
			{
				// Any first getter read runs the full load of all thirteen columns.
				this.Initialize();
				return this.m_Group;
			}

			// Assigning does not trigger or replace loading. The first getter read later
			// overwrites the value.
			protected set
			{
				this.m_Group = value;
			}
		}
		public override int Max
		{
			get
			{
				this.Initialize();
				return this.m_Max;
			}

			protected set
			{
				this.m_Max = value;
			}
		}
		public override int Min
		{
			get
			{
				this.Initialize();
				return this.m_Min;
			}

			protected set
			{
				this.m_Min = value;
			}
		}
		/// <summary>
		/// Not an override, so base-typed code cannot read these pairs without a cast.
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
				this.m_BonusId1 = value;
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
				this.m_BonusNum1 = value;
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
				this.m_BonusId2 = value;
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
				this.m_BonusNum2 = value;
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
				this.m_BonusId3 = value;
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
				this.m_BonusNum3 = value;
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
				this.m_BonusId4 = value;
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
				this.m_BonusNum4 = value;
			}
		}
		public int BonusId5
		{
			get
			{
				this.Initialize();
				return this.m_BonusId5;
			}

			protected set
			{
				this.m_BonusId5 = value;
			}
		}
		public int BonusNum5
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum5;
			}

			protected set
			{
				this.m_BonusNum5 = value;
			}
		}
		public SpringLampRankConfig()
		{
			// Rank rows carry bonus pairs, so the flag is true.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false after the base has marked the row. Otherwise it loads the columns and
			// returns the base result.
			if (this.m_Initialized)
				return false;
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			this.Group = this.QueryInt("Group");
			// Max is read before Min. No comparison is made, so a row with Min greater than Max
			// loads unchanged.
			this.Max = this.QueryInt("Max");
			this.Min = this.QueryInt("Min");
			// Five Id/Num pairs are written directly to their fields.
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
			this.m_BonusId4 = this.QueryInt("BonusId4");
			this.m_BonusNum4 = this.QueryInt("BonusNum4");
			this.m_BonusId5 = this.QueryInt("BonusId5");
			this.m_BonusNum5 = this.QueryInt("BonusNum5");
		}
    }

    /// <summary>
    /// Category for battle rank rows. It uses the same attribute number and base as the lamp rank
    /// category.
    /// </summary>
    [ETModel.ConfigAttribute(1073742080)]
	public  class SpringOutingBattleRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// One static slot per class, replaced each time a category of this class finishes EndInit.
		/// </summary>
		public static SpringOutingBattleRankConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof( SpringOutingBattleRankConfig );
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringOutingBattleRankConfig";
			}
		}
		
		/// <summary>
		/// Base first, then publish. A throw in the base leaves Instance unchanged.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// It has the same Group, Max and Min overrides as the lamp rank row, but only three bonus
	/// pairs.
	/// </summary>
	public class SpringOutingBattleRankConfig : RankBonusConfig
    {
		protected int m_Group;
		protected int m_Max;
		protected int m_Min;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public override int Group
		{
			get
			{
				// Loads all nine columns the first time any member is read.
				this.Initialize();
				return this.m_Group;
			}

			// Only assigns. Values set before the first getter read do not survive the load.
			protected set
			{
				this.m_Group = value;
			}
		}
		public override int Max
		{
			get
			{
				this.Initialize();
				return this.m_Max;
			}

			protected set
			{
				this.m_Max = value;
			}
		}
		public override int Min
		{
			get
			{
				this.Initialize();
				return this.m_Min;
			}

			protected set
			{
				this.m_Min = value;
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
				this.m_BonusId1 = value;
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
				this.m_BonusNum1 = value;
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
				this.m_BonusId2 = value;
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
				this.m_BonusNum2 = value;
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
				this.m_BonusId3 = value;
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
				this.m_BonusNum3 = value;
			}
		}
		public SpringOutingBattleRankConfig()
		{
			// Marks the row as carrying bonus pairs before any data is read.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// The m_Initialized guard makes the query calls run once per row, once the base has
			// set it.
			if (this.m_Initialized)
				return false;
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Overrides go through setters, which only assign, so no getter is touched during the
			// load.
			this.Group = this.QueryInt("Group");
			this.Max = this.QueryInt("Max");
			this.Min = this.QueryInt("Min");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
    }

    /// <summary>
    /// Category for battle task rows, built on ThemeTaskConfigCategory, whose rows must be
    /// ThemeTaskConfig types.
    /// </summary>
    [ETModel.ConfigAttribute(-1073741568)]
	public  class SpringOutingBattleTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until this category's EndInit completes, and shared by all instances.
		/// </summary>
		public static SpringOutingBattleTaskConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof( SpringOutingBattleTaskConfig );
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringOutingBattleTaskConfig";
			}
		}
		
		public override void EndInit()
		{
			// Instance is set only after base.EndInit has returned.
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// A task row. No, TaskId, Cond, TaskArg and Reset override ThemeTaskConfig, followed by three
	/// bonus pairs. Unlike the theme rows, it has no Loops column.
	/// </summary>
	public class SpringOutingBattleTaskConfig : ThemeTaskConfig
    {
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		/// <summary>
		/// TaskArg is an int read alongside TaskId. This class keeps it unchanged.
		/// </summary>
		protected int m_TaskArg;
		protected int m_Reset;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public override int No
		{
			get
			{
				// Any first getter read loads all eleven columns.
				this.Initialize();
				return this.m_No;
			}

			// Only assigns. The first getter read overwrites it with column data.
			protected set
			{
				this.m_No = value;
			}
		}
		public override int TaskId
		{
			get
			{
				this.Initialize();
				return this.m_TaskId;
			}

			protected set
			{
				this.m_TaskId = value;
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
				this.m_Cond = value;
			}
		}
		public override int TaskArg
		{
			get
			{
				this.Initialize();
				return this.m_TaskArg;
			}

			protected set
			{
				this.m_TaskArg = value;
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
				this.m_Reset = value;
			}
		}
		/// <summary>
		/// Reachable only through this type, not through ThemeTaskConfig.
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
				this.m_BonusId1 = value;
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
				this.m_BonusNum1 = value;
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
				this.m_BonusId2 = value;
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
				this.m_BonusNum2 = value;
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
				this.m_BonusId3 = value;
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
				this.m_BonusNum3 = value;
			}
		}
		public SpringOutingBattleTaskConfig()
		{
			// Task rows carry bonus pairs, so the flag is true.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Loading is skipped once the base has marked the row.
			if (this.m_Initialized)
				return false;
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// All five overrides are assigned through setters before the bonus fields are filled.
			this.No = this.QueryInt("No");
			this.TaskId = this.QueryInt("TaskId");
			this.Cond = this.QueryInt("Cond");
			this.TaskArg = this.QueryInt("TaskArg");
			this.Reset = this.QueryInt("Reset");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
    }

    /// <summary>
    /// Category for draw rows, on the same ThemeConfigCategory base as the gift and lamp
    /// categories.
    /// </summary>
    [ETModel.ConfigAttribute(-1073741568)]
	public  class SpringOutingDrawConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Static and replaced on each EndInit of this class.
		/// </summary>
		public static SpringOutingDrawConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof( SpringOutingDrawConfig );
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringOutingDrawConfig";
			}
		}
		
		public override void EndInit()
		{
			// Publishing follows the base step, so a failure there leaves the previous Instance in
			// place.
			base.EndInit();
			Instance = this;
		}
	}
	
	/// <summary>
	/// A draw row. It overrides Loops, No and Name, and adds Quality and a single bonus pair.
	/// </summary>
	public class SpringOutingDrawConfig : ThemeConfig
    {
		protected int m_Loops;
		protected int m_No;
		/// <summary>
		/// Quality has no ThemeConfig counterpart and is readable only through this type.
		/// </summary>
		protected int m_Quality;
		protected string m_Name;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		public override int Loops
		{
			get
			{
				// The first read of any member loads all six columns.
				this.Initialize();
				return this.m_Loops;
			}

			// Only assigns. It is replaced when the row first loads through a getter.
			protected set
			{
				this.m_Loops = value;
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
				this.m_No = value;
			}
		}
		public int Quality
		{
			get
			{
				this.Initialize();
				return this.m_Quality;
			}

			protected set
			{
				this.m_Quality = value;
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
				this.m_Name = value;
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
				this.m_BonusId1 = value;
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
				this.m_BonusNum1 = value;
			}
		}
		public SpringOutingDrawConfig()
		{
			// The single bonus pair is enough for the flag to be true.
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false immediately once the base has marked the row as initialized.
			if (this.m_Initialized)
				return false;
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			this.Loops = this.QueryInt("Loops");
			this.No = this.QueryInt("No");
			// Quality is written to its field directly, while the neighbouring overrides go
			// through setters. Both paths only assign.
			this.m_Quality = this.QueryInt("Quality");
			this.Name = this.QueryString("Name");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
		}
    }

    /// <summary>
    /// Category for draw prop rows, using the same base as the lamp prop category.
    /// </summary>
    [ETModel.ConfigAttribute(-1073741568)]
	public  class SpringOutingDrawPropConfigCategory : ThemeDrawPropConfigCategory
	{
		/// <summary>
		/// Shared static slot, set in EndInit.
		/// </summary>
		public static SpringOutingDrawPropConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof( SpringOutingDrawPropConfig );
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringOutingDrawPropConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			// Set only after base.EndInit completes.
			Instance = this;
		}
	}
	
	/// <summary>
	/// It has the same seven overridden columns as SpringLampPropConfig, with no bonus pairs, but
	/// it is a separate type.
	/// </summary>
	public class SpringOutingDrawPropConfig : ThemeDrawPropConfig
    {
		protected int m_Group;
		protected int m_ItemId;
		protected int m_Num;
		protected int m_Weight;
		/// <summary>
		/// Filled through QueryFloat, so fractional values in the column are kept.
		/// </summary>
		protected float m_Prop;
		protected bool m_IsShow;
		protected bool m_IsBroadcast;
		public override int Group
		{
			get
			{
				// Any first getter read loads all seven columns at once.
				this.Initialize();
				return this.m_Group;
			}

			// Only assigns. The first getter read replaces the value.
			protected set
			{
				this.m_Group = value;
			}
		}
		public override int ItemId
		{
			get
			{
				this.Initialize();
				return this.m_ItemId;
			}

			protected set
			{
				this.m_ItemId = value;
			}
		}
		public override int Num
		{
			get
			{
				this.Initialize();
				return this.m_Num;
			}

			protected set
			{
				this.m_Num = value;
			}
		}
		public override int Weight
		{
			get
			{
				this.Initialize();
				return this.m_Weight;
			}

			protected set
			{
				this.m_Weight = value;
			}
		}
		public override float Prop
		{
			get
			{
				this.Initialize();
				return this.m_Prop;
			}

			protected set
			{
				this.m_Prop = value;
			}
		}
		public override bool IsShow
		{
			get
			{
				this.Initialize();
				return this.m_IsShow;
			}

			protected set
			{
				this.m_IsShow = value;
			}
		}
		public override bool IsBroadcast
		{
			get
			{
				this.Initialize();
				return this.m_IsBroadcast;
			}

			protected set
			{
				this.m_IsBroadcast = value;
			}
		}
		public SpringOutingDrawPropConfig()
		{
			// False, as for the other prop rows, since there are no bonus pairs.
			this.m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// The query calls run only while m_Initialized is still false.
			if (this.m_Initialized)
				return false;
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			this.Group = this.QueryInt("Group");
			this.ItemId = this.QueryInt("ItemId");
			this.Num = this.QueryInt("Num");
			this.Weight = this.QueryInt("Weight");
			// Prop uses QueryFloat, while IsShow and IsBroadcast use QueryBoolean.
			this.Prop = this.QueryFloat("Prop");
			this.IsShow = this.QueryBoolean("IsShow");
			this.IsBroadcast = this.QueryBoolean("IsBroadcast");
		}
    }

    /// <summary>
    /// Rank category for draw results, with the same attribute number and base as the other rank
    /// categories.
    /// </summary>
    [ETModel.ConfigAttribute(1073742080)]
	public  class SpringOutingDrawRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Static, and null until EndInit on a SpringOutingDrawRankConfigCategory completes.
		/// </summary>
		public static SpringOutingDrawRankConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof( SpringOutingDrawRankConfig );
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringOutingDrawRankConfig";
			}
		}
		
		public override void EndInit()
		{
			// The base finishes before Instance is assigned, so a throw leaves Instance as it was.
			base.EndInit();
			Instance = this;
		}
	}
}
