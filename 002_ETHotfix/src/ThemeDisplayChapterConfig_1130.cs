/*
 * Defines lazily loaded rows of chapter display settings, together with the category classes that
 * register each row type with the config system. Each row class starts empty. The first read of
 * any of its properties calls Initialize, and that call fills every backing field through the base
 * class's QueryInt, QueryString and QueryBoolean readers before base.Initialize runs. Each
 * category class pairs a row type with the resource path under "Theme/" that its rows are loaded
 * from. It publishes itself through a static Instance once EndInit has finished. The row and
 * category classes for the different suffixes repeat the same layout, so a change to one usually
 * has to be made to all of them.
 */
using ETModel;
using System;

namespace ETHotfix
{
    /// <summary>
    /// Row type for the 1130 display chapter table. It fills nine base-class overrides and three
    /// bonus id/count pairs from the queried source the first time any getter runs.
    /// </summary>
    public class ThemeDisplayChapterConfig_1130: ThemeDisplayBaseChapterConfig
    {
		

		/// <summary>
		/// Backing fields like this one hold the type default (0, false or null) until Initialize
		/// has run InitializeGeneratedFields. Code inside the class that reads a field directly can
		/// therefore see a default, while the public getter would trigger loading first.
		/// </summary>
		protected int m_Chapter;
		public override int Chapter 
		{
			// Each getter calls Initialize before returning its field. Whichever property is read
			// first loads the whole row, and later reads only pay for the m_Initialized check.
			get
			{
				Initialize();
				return m_Chapter;
			}
			// The setter only stores the value and never calls Initialize. This lets
			// InitializeGeneratedFields assign through the property without re-entering the load.
			protected set
			{
				this.m_Chapter = value;
			}
		}
		

		protected int m_Level;
		public override int Level 
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				this.m_Level = value;
			}
		}
		

		protected int m_No;
		public override int No 
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		

		protected string m_Name;
		public override string Name 
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		

		protected int m_Map;
		public override int Map 
		{
			get
			{
				Initialize();
				return m_Map;
			}
			protected set
			{
				this.m_Map = value;
			}
		}
		

		protected int m_Self;
		public override int Self 
		{
			get
			{
				Initialize();
				return m_Self;
			}
			protected set
			{
				this.m_Self = value;
			}
		}
		

		protected int m_Enemy;
		public override int Enemy 
		{
			get
			{
				Initialize();
				return m_Enemy;
			}
			protected set
			{
				this.m_Enemy = value;
			}
		}
		

		protected bool m_Repeat;
		public override bool Repeat 
		{
			get
			{
				Initialize();
				return m_Repeat;
			}
			protected set
			{
				this.m_Repeat = value;
			}
		}
		

		protected int m_Delay;
		public override int Delay 
		{
			get
			{
				Initialize();
				return m_Delay;
			}
			protected set
			{
				this.m_Delay = value;
			}
		}
		

		/// <summary>
		/// The bonus properties are declared here rather than overridden, so callers holding a
		/// ThemeDisplayBaseChapterConfig reference cannot reach them without casting to this
		/// concrete type.
		/// </summary>
		protected int m_BonusId1;
		public int BonusId1 
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		

		protected int m_BonusNum1;
		public int BonusNum1 
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		

		protected int m_BonusId2;
		public int BonusId2 
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		

		protected int m_BonusNum2;
		public int BonusNum2 
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		

		protected int m_BonusId3;
		public int BonusId3 
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		

		protected int m_BonusNum3;
		public int BonusNum3 
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		

		/// <summary>
		/// Sets the base-class m_HasBonus flag on every instance at construction, before any column
		/// has been queried.
		/// </summary>
		public ThemeDisplayChapterConfig_1130()
        {
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Returns false without doing anything when m_Initialized is already set. Otherwise it
        /// queries all fields and then returns whatever base.Initialize returns, so the fields are
        /// filled before the base step runs.
        /// </summary>
        public override bool Initialize()
        {
            // This class only reads m_Initialized and never sets it here, so whether later getter
            // calls skip the queries depends on base.Initialize or other base code setting the
            // flag.
            if (m_Initialized)
            {
                return false;
            }
            // The queries run before base.Initialize. Any base logic that reads these overridden
            // properties during its own Initialize therefore sees loaded values rather than
            // defaults.
            InitializeGeneratedFields();
            return base.Initialize();
        }
		
		/// <summary>
		/// NoInlining and NoOptimization make the JIT compile this method as written, as a separate
		/// unoptimized method that is not folded into Initialize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// The assignments use setters or fields, never getters. A getter here would call
			// Initialize again before base.Initialize has run, and the m_Initialized check would
			// not stop that on its own.
			Chapter = QueryInt("Chapter");
			Level = QueryInt("Level");
			No = QueryInt("No");
			Name = QueryString("Name");
			Map = QueryInt("Map");
			Self = QueryInt("Self");
			Enemy = QueryInt("Enemy");
			// Repeat is the only boolean column and Name the only string column; the other
			// thirteen values are read with QueryInt.
			Repeat = QueryBoolean("Repeat");
			Delay = QueryInt("Delay");
			// The bonus values are written straight to their fields instead of through their
			// protected setters. Both routes only store the value, so the result is the same.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Every category class here carries the same Config attribute argument, so moving one to a
	/// different grouping means changing that argument on all of them consistently.
	/// </summary>
	[Config(-1073741568)]
    public class ThemeDisplayChapterConfig_1150Category : ThemeDisplayBaseChapterConfigCategory
    {
		/// <summary>
		/// The new modifier hides the base class's static Instance. Code that reads Instance
		/// through ThemeDisplayBaseChapterConfigCategory gets the base field, not this typed one.
		/// </summary>
		public new static ThemeDisplayChapterConfig_1150Category Instance;

		/// <summary>
		/// Names the row class this category builds, which must be the one whose layout matches the
		/// resource in ConfigFile.
		/// </summary>
		public override Type ConfigType
        {
            get
            {
                return typeof (ThemeDisplayChapterConfig_1150);
            }
        }

        /// <summary>
        /// Path of the resource loaded for this category. It follows the pattern "Theme/" plus the
        /// row class name, so a renamed row class needs this string changed too.
        /// </summary>
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeDisplayChapterConfig_1150";
            }
        }

		/// <summary>
		/// Runs the base EndInit first and publishes the instance only afterwards. Instance stays
		/// null until the base step completes, and is never set if that step throws.
		/// </summary>
		public override void EndInit()
        {
            base.EndInit();
            // A later EndInit on another instance of this category replaces the published
            // reference, because the field is static.
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 1150 table. Its fields, lazy loading and query names are identical to the
    /// 1130 row.
    /// </summary>
    public class ThemeDisplayChapterConfig_1150: ThemeDisplayBaseChapterConfig
    {
		

		/// <summary>
		/// Default until the first getter call runs Initialize, as for the other backing fields.
		/// </summary>
		protected int m_Chapter;
		public override int Chapter 
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				this.m_Chapter = value;
			}
		}
		

		protected int m_Level;
		public override int Level 
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				this.m_Level = value;
			}
		}
		

		protected int m_No;
		public override int No 
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		

		protected string m_Name;
		public override string Name 
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		

		protected int m_Map;
		public override int Map 
		{
			get
			{
				Initialize();
				return m_Map;
			}
			protected set
			{
				this.m_Map = value;
			}
		}
		

		protected int m_Self;
		public override int Self 
		{
			get
			{
				Initialize();
				return m_Self;
			}
			protected set
			{
				this.m_Self = value;
			}
		}
		

		protected int m_Enemy;
		public override int Enemy 
		{
			get
			{
				Initialize();
				return m_Enemy;
			}
			protected set
			{
				this.m_Enemy = value;
			}
		}
		

		/// <summary>
		/// Loaded with QueryBoolean, unlike the integer columns around it.
		/// </summary>
		protected bool m_Repeat;
		public override bool Repeat 
		{
			get
			{
				Initialize();
				return m_Repeat;
			}
			protected set
			{
				this.m_Repeat = value;
			}
		}
		

		protected int m_Delay;
		public override int Delay 
		{
			get
			{
				Initialize();
				return m_Delay;
			}
			protected set
			{
				this.m_Delay = value;
			}
		}
		

		/// <summary>
		/// The three BonusId/BonusNum pairs are separate fields. Nothing in this class checks that
		/// an id has a matching count, or that any pair is filled at all.
		/// </summary>
		protected int m_BonusId1;
		public int BonusId1 
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		

		protected int m_BonusNum1;
		public int BonusNum1 
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		

		protected int m_BonusId2;
		public int BonusId2 
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		

		protected int m_BonusNum2;
		public int BonusNum2 
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		

		protected int m_BonusId3;
		public int BonusId3 
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		

		protected int m_BonusNum3;
		public int BonusNum3 
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		

		/// <summary>
		/// Sets m_HasBonus before loading, the same as every row class here.
		/// </summary>
		public ThemeDisplayChapterConfig_1150()
        {
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Same guard-then-load order as the 1130 row: queries first, base.Initialize second, and
        /// false when already initialized.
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
		/// Prevents inlining and optimization of the field loader, matching the other row classes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// The column names passed to the queries are the same strings as the property names,
			// so renaming a property means also renaming the column it reads.
			Chapter = QueryInt("Chapter");
			Level = QueryInt("Level");
			No = QueryInt("No");
			Name = QueryString("Name");
			Map = QueryInt("Map");
			Self = QueryInt("Self");
			Enemy = QueryInt("Enemy");
			Repeat = QueryBoolean("Repeat");
			Delay = QueryInt("Delay");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Category for the 1190 rows, using the same Config argument as the others.
	/// </summary>
	[Config(-1073741568)]
    public class ThemeDisplayChapterConfig_1190Category : ThemeDisplayBaseChapterConfigCategory
    {
		/// <summary>
		/// Hides the base static Instance, as in each category.
		/// </summary>
		public new static ThemeDisplayChapterConfig_1190Category Instance;

		public override Type ConfigType
        {
            get
            {
                // Must stay paired with the 1190 row type below and with the 1190 path in
                // ConfigFile.
                return typeof (ThemeDisplayChapterConfig_1190);
            }
        }

        public override string ConfigFile
        {
            get
            {
                // Resource path for the 1190 table.
                return "Theme/ThemeDisplayChapterConfig_1190";
            }
        }

		/// <summary>
		/// Publishes Instance only after base.EndInit returns.
		/// </summary>
		public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 1190 table, built the same way as the 1130 and 1150 rows.
    /// </summary>
    public class ThemeDisplayChapterConfig_1190: ThemeDisplayBaseChapterConfig
    {
		

		protected int m_Chapter;
		/// <summary>
		/// Overrides the base Chapter. Reading it through either the base or the derived type runs
		/// this getter and so triggers loading.
		/// </summary>
		public override int Chapter 
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				this.m_Chapter = value;
			}
		}
		

		protected int m_Level;
		public override int Level 
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				this.m_Level = value;
			}
		}
		

		protected int m_No;
		public override int No 
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		

		protected string m_Name;
		public override string Name 
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		

		protected int m_Map;
		public override int Map 
		{
			get
			{
				Initialize();
				return m_Map;
			}
			protected set
			{
				this.m_Map = value;
			}
		}
		

		protected int m_Self;
		public override int Self 
		{
			get
			{
				Initialize();
				return m_Self;
			}
			protected set
			{
				this.m_Self = value;
			}
		}
		

		protected int m_Enemy;
		public override int Enemy 
		{
			get
			{
				Initialize();
				return m_Enemy;
			}
			protected set
			{
				this.m_Enemy = value;
			}
		}
		

		protected bool m_Repeat;
		public override bool Repeat 
		{
			get
			{
				Initialize();
				return m_Repeat;
			}
			protected set
			{
				this.m_Repeat = value;
			}
		}
		

		/// <summary>
		/// Delay is stored as an integer exactly as QueryInt returns it, with no conversion or
		/// range check here.
		/// </summary>
		protected int m_Delay;
		public override int Delay 
		{
			get
			{
				Initialize();
				return m_Delay;
			}
			protected set
			{
				this.m_Delay = value;
			}
		}
		

		protected int m_BonusId1;
		public int BonusId1 
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		

		protected int m_BonusNum1;
		public int BonusNum1 
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		

		protected int m_BonusId2;
		public int BonusId2 
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		

		protected int m_BonusNum2;
		public int BonusNum2 
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		

		protected int m_BonusId3;
		public int BonusId3 
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		

		protected int m_BonusNum3;
		public int BonusNum3 
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		

		/// <summary>
		/// Sets the bonus flag for the 1190 row before any query.
		/// </summary>
		public ThemeDisplayChapterConfig_1190()
        {
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Loads the fields once per instance, or more often if m_Initialized stays false after
        /// base.Initialize.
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
		/// Kept unoptimized and not inlined, like every generated loader here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Fifteen queries in all. The nine overridden values go through setters and the six
			// bonus values go straight to fields.
			Chapter = QueryInt("Chapter");
			Level = QueryInt("Level");
			No = QueryInt("No");
			Name = QueryString("Name");
			Map = QueryInt("Map");
			Self = QueryInt("Self");
			Enemy = QueryInt("Enemy");
			Repeat = QueryBoolean("Repeat");
			Delay = QueryInt("Delay");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Category for the 1230 rows.
	/// </summary>
	[Config(-1073741568)]
    public class ThemeDisplayChapterConfig_1230Category : ThemeDisplayBaseChapterConfigCategory
    {
		/// <summary>
		/// Typed singleton reference for the 1230 category, separate from the base Instance.
		/// </summary>
		public new static ThemeDisplayChapterConfig_1230Category Instance;

		public override Type ConfigType
        {
            get
            {
                // Row type the 1230 category creates.
                return typeof (ThemeDisplayChapterConfig_1230);
            }
        }

        public override string ConfigFile
        {
            get
            {
                // Resource path for the 1230 table.
                return "Theme/ThemeDisplayChapterConfig_1230";
            }
        }

		/// <summary>
		/// Base work first, then the Instance assignment.
		/// </summary>
		public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 1230 table, with the same lazily loaded layout.
    /// </summary>
    public class ThemeDisplayChapterConfig_1230: ThemeDisplayBaseChapterConfig
    {
		

		protected int m_Chapter;
		public override int Chapter 
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				this.m_Chapter = value;
			}
		}
		

		protected int m_Level;
		public override int Level 
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				this.m_Level = value;
			}
		}
		

		protected int m_No;
		public override int No 
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		

		/// <summary>
		/// Name is null until loaded, and afterwards holds whatever QueryString returns for "Name".
		/// </summary>
		protected string m_Name;
		public override string Name 
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		

		protected int m_Map;
		public override int Map 
		{
			get
			{
				Initialize();
				return m_Map;
			}
			protected set
			{
				this.m_Map = value;
			}
		}
		

		protected int m_Self;
		public override int Self 
		{
			get
			{
				Initialize();
				return m_Self;
			}
			protected set
			{
				this.m_Self = value;
			}
		}
		

		protected int m_Enemy;
		public override int Enemy 
		{
			get
			{
				Initialize();
				return m_Enemy;
			}
			protected set
			{
				this.m_Enemy = value;
			}
		}
		

		protected bool m_Repeat;
		public override bool Repeat 
		{
			get
			{
				Initialize();
				return m_Repeat;
			}
			protected set
			{
				this.m_Repeat = value;
			}
		}
		

		protected int m_Delay;
		public override int Delay 
		{
			get
			{
				Initialize();
				return m_Delay;
			}
			protected set
			{
				this.m_Delay = value;
			}
		}
		

		protected int m_BonusId1;
		public int BonusId1 
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		

		protected int m_BonusNum1;
		public int BonusNum1 
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		

		protected int m_BonusId2;
		public int BonusId2 
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		

		protected int m_BonusNum2;
		public int BonusNum2 
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		

		protected int m_BonusId3;
		public int BonusId3 
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		

		protected int m_BonusNum3;
		public int BonusNum3 
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		

		/// <summary>
		/// Sets m_HasBonus for the 1230 row.
		/// </summary>
		public ThemeDisplayChapterConfig_1230()
        {
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Same single-load guard as the other rows.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // Fields are filled before base.Initialize so base logic sees loaded values.
            InitializeGeneratedFields();
            return base.Initialize();
        }
		
		/// <summary>
		/// No inlining or optimization for this loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Setters are used here so loading does not recurse through the getters.
			Chapter = QueryInt("Chapter");
			Level = QueryInt("Level");
			No = QueryInt("No");
			Name = QueryString("Name");
			Map = QueryInt("Map");
			Self = QueryInt("Self");
			Enemy = QueryInt("Enemy");
			Repeat = QueryBoolean("Repeat");
			Delay = QueryInt("Delay");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Category for the 1250 rows.
	/// </summary>
	[Config(-1073741568)]
    public class ThemeDisplayChapterConfig_1250Category : ThemeDisplayBaseChapterConfigCategory
    {
		/// <summary>
		/// Hides the base Instance with a 1250-typed field.
		/// </summary>
		public new static ThemeDisplayChapterConfig_1250Category Instance;

		public override Type ConfigType
        {
            get
            {
                // Row type the 1250 category builds.
                return typeof (ThemeDisplayChapterConfig_1250);
            }
        }

        public override string ConfigFile
        {
            get
            {
                // Resource path for the 1250 table.
                return "Theme/ThemeDisplayChapterConfig_1250";
            }
        }

		/// <summary>
		/// Instance becomes non-null only once this override finishes.
		/// </summary>
		public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 1250 table, with the same fields and loading as the earlier rows.
    /// </summary>
    public class ThemeDisplayChapterConfig_1250: ThemeDisplayBaseChapterConfig
    {
		

		protected int m_Chapter;
		public override int Chapter 
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				this.m_Chapter = value;
			}
		}
		

		protected int m_Level;
		public override int Level 
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				this.m_Level = value;
			}
		}
		

		protected int m_No;
		public override int No 
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		

		protected string m_Name;
		public override string Name 
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		

		protected int m_Map;
		public override int Map 
		{
			get
			{
				Initialize();
				return m_Map;
			}
			protected set
			{
				this.m_Map = value;
			}
		}
		

		protected int m_Self;
		public override int Self 
		{
			get
			{
				Initialize();
				return m_Self;
			}
			protected set
			{
				this.m_Self = value;
			}
		}
		

		protected int m_Enemy;
		public override int Enemy 
		{
			get
			{
				Initialize();
				return m_Enemy;
			}
			protected set
			{
				this.m_Enemy = value;
			}
		}
		

		/// <summary>
		/// A boolean column, read with QueryBoolean.
		/// </summary>
		protected bool m_Repeat;
		public override bool Repeat 
		{
			get
			{
				Initialize();
				return m_Repeat;
			}
			protected set
			{
				this.m_Repeat = value;
			}
		}
		

		protected int m_Delay;
		public override int Delay 
		{
			get
			{
				Initialize();
				return m_Delay;
			}
			protected set
			{
				this.m_Delay = value;
			}
		}
		

		protected int m_BonusId1;
		public int BonusId1 
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		

		protected int m_BonusNum1;
		public int BonusNum1 
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		

		protected int m_BonusId2;
		public int BonusId2 
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		

		protected int m_BonusNum2;
		public int BonusNum2 
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		

		protected int m_BonusId3;
		public int BonusId3 
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		

		protected int m_BonusNum3;
		public int BonusNum3 
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		

		/// <summary>
		/// Bonus flag set at construction for the 1250 row.
		/// </summary>
		public ThemeDisplayChapterConfig_1250()
        {
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Returns false on repeat calls when m_Initialized is set; otherwise it loads and defers
        /// to the base result.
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
		/// Loader compiled without inlining or optimization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			Chapter = QueryInt("Chapter");
			Level = QueryInt("Level");
			No = QueryInt("No");
			Name = QueryString("Name");
			Map = QueryInt("Map");
			Self = QueryInt("Self");
			Enemy = QueryInt("Enemy");
			Repeat = QueryBoolean("Repeat");
			Delay = QueryInt("Delay");
			// Bonus fields are written directly; the outcome is the same as using their setters.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Category for the 4000 rows, with the shared Config argument.
	/// </summary>
	[Config(-1073741568)]
    public class ThemeDisplayChapterConfig_4000Category : ThemeDisplayBaseChapterConfigCategory
    {
		/// <summary>
		/// Typed static reference for the 4000 category.
		/// </summary>
		public new static ThemeDisplayChapterConfig_4000Category Instance;

		public override Type ConfigType
        {
            get
            {
                // Row type the 4000 category builds.
                return typeof (ThemeDisplayChapterConfig_4000);
            }
        }

        public override string ConfigFile
        {
            get
            {
                // Resource path for the 4000 table.
                return "Theme/ThemeDisplayChapterConfig_4000";
            }
        }

		/// <summary>
		/// Publishes this instance after base.EndInit completes.
		/// </summary>
		public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 4000 table, matching the earlier rows field for field.
    /// </summary>
    public class ThemeDisplayChapterConfig_4000: ThemeDisplayBaseChapterConfig
    {
		

		protected int m_Chapter;
		public override int Chapter 
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				this.m_Chapter = value;
			}
		}
		

		protected int m_Level;
		public override int Level 
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				this.m_Level = value;
			}
		}
		

		protected int m_No;
		public override int No 
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		

		protected string m_Name;
		public override string Name 
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		

		protected int m_Map;
		public override int Map 
		{
			get
			{
				Initialize();
				return m_Map;
			}
			protected set
			{
				this.m_Map = value;
			}
		}
		

		protected int m_Self;
		public override int Self 
		{
			get
			{
				Initialize();
				return m_Self;
			}
			protected set
			{
				this.m_Self = value;
			}
		}
		

		protected int m_Enemy;
		public override int Enemy 
		{
			get
			{
				Initialize();
				return m_Enemy;
			}
			protected set
			{
				this.m_Enemy = value;
			}
		}
		

		protected bool m_Repeat;
		public override bool Repeat 
		{
			get
			{
				Initialize();
				return m_Repeat;
			}
			protected set
			{
				this.m_Repeat = value;
			}
		}
		

		protected int m_Delay;
		public override int Delay 
		{
			get
			{
				Initialize();
				return m_Delay;
			}
			protected set
			{
				this.m_Delay = value;
			}
		}
		

		/// <summary>
		/// First bonus pair, exposed only on the concrete row type.
		/// </summary>
		protected int m_BonusId1;
		public int BonusId1 
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		

		protected int m_BonusNum1;
		public int BonusNum1 
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		

		protected int m_BonusId2;
		public int BonusId2 
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		

		protected int m_BonusNum2;
		public int BonusNum2 
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		

		protected int m_BonusId3;
		public int BonusId3 
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		

		protected int m_BonusNum3;
		public int BonusNum3 
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		

		/// <summary>
		/// Sets m_HasBonus for the 4000 row.
		/// </summary>
		public ThemeDisplayChapterConfig_4000()
        {
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Same load-once guard and ordering as the other rows.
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
		/// Loader kept out of inlining and optimization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Query names match the property names one for one.
			Chapter = QueryInt("Chapter");
			Level = QueryInt("Level");
			No = QueryInt("No");
			Name = QueryString("Name");
			Map = QueryInt("Map");
			Self = QueryInt("Self");
			Enemy = QueryInt("Enemy");
			Repeat = QueryBoolean("Repeat");
			Delay = QueryInt("Delay");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Category for the 4020 rows.
	/// </summary>
	[Config(-1073741568)]
    public class ThemeDisplayChapterConfig_4020Category : ThemeDisplayBaseChapterConfigCategory
    {
		/// <summary>
		/// Typed static reference for the 4020 category.
		/// </summary>
		public new static ThemeDisplayChapterConfig_4020Category Instance;

		public override Type ConfigType
        {
            get
            {
                // Row type the 4020 category builds.
                return typeof (ThemeDisplayChapterConfig_4020);
            }
        }

        public override string ConfigFile
        {
            get
            {
                // Resource path for the 4020 table.
                return "Theme/ThemeDisplayChapterConfig_4020";
            }
        }

		/// <summary>
		/// Base work first, then publication of Instance.
		/// </summary>
		public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 4020 table, with the same lazily loaded layout.
    /// </summary>
    public class ThemeDisplayChapterConfig_4020: ThemeDisplayBaseChapterConfig
    {
		

		protected int m_Chapter;
		public override int Chapter 
		{
			get
			{
				Initialize();
				return m_Chapter;
			}
			protected set
			{
				this.m_Chapter = value;
			}
		}
		

		protected int m_Level;
		public override int Level 
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				this.m_Level = value;
			}
		}
		

		protected int m_No;
		public override int No 
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		

		protected string m_Name;
		public override string Name 
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				this.m_Name = value;
			}
		}
		

		protected int m_Map;
		public override int Map 
		{
			get
			{
				Initialize();
				return m_Map;
			}
			protected set
			{
				this.m_Map = value;
			}
		}
		

		protected int m_Self;
		public override int Self 
		{
			get
			{
				Initialize();
				return m_Self;
			}
			protected set
			{
				this.m_Self = value;
			}
		}
		

		protected int m_Enemy;
		public override int Enemy 
		{
			get
			{
				Initialize();
				return m_Enemy;
			}
			protected set
			{
				this.m_Enemy = value;
			}
		}
		

		protected bool m_Repeat;
		public override bool Repeat 
		{
			get
			{
				Initialize();
				return m_Repeat;
			}
			protected set
			{
				this.m_Repeat = value;
			}
		}
		

		protected int m_Delay;
		public override int Delay 
		{
			get
			{
				Initialize();
				return m_Delay;
			}
			protected set
			{
				this.m_Delay = value;
			}
		}
		

		protected int m_BonusId1;
		public int BonusId1 
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		

		protected int m_BonusNum1;
		public int BonusNum1 
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		

		protected int m_BonusId2;
		public int BonusId2 
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		

		protected int m_BonusNum2;
		public int BonusNum2 
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		

		protected int m_BonusId3;
		public int BonusId3 
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		

		protected int m_BonusNum3;
		public int BonusNum3 
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		

		/// <summary>
		/// Sets the bonus flag for the 4020 row.
		/// </summary>
		public ThemeDisplayChapterConfig_4020()
        {
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Loads once when m_Initialized is false, then returns the base result.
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
		/// No inlining or optimization for the loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Assigns through setters and fields only, so this loader never re-enters Initialize.
			Chapter = QueryInt("Chapter");
			Level = QueryInt("Level");
			No = QueryInt("No");
			Name = QueryString("Name");
			Map = QueryInt("Map");
			Self = QueryInt("Self");
			Enemy = QueryInt("Enemy");
			Repeat = QueryBoolean("Repeat");
			Delay = QueryInt("Delay");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}

	/// <summary>
	/// Category for the 4040 rows, using the same Config argument as the rest.
	/// </summary>
	[Config(-1073741568)]
    public class ThemeDisplayChapterConfig_4040Category : ThemeDisplayBaseChapterConfigCategory
    {
		/// <summary>
		/// Typed static reference for the 4040 category, hiding the base Instance.
		/// </summary>
		public new static ThemeDisplayChapterConfig_4040Category Instance;

		public override Type ConfigType
        {
            get
            {
                // Names ThemeDisplayChapterConfig_4040 as the row type to build for this category.
                return typeof (ThemeDisplayChapterConfig_4040);
            }
        }

        public override string ConfigFile
        {
            get
            {
                // Resource path for the 4040 table, following the same "Theme/" naming pattern.
                return "Theme/ThemeDisplayChapterConfig_4040";
            }
        }

		/// <summary>
		/// Assigns Instance only after base.EndInit returns, the same as every category here.
		/// </summary>
		public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
