/*
 * Declares config row classes that load their values lazily, each with a category class that names
 * the row type and the table path for it. Every property getter on a row calls Initialize before
 * returning its backing field. The first such call runs one pass of QueryInt and QueryIntArrayS
 * lookups keyed by column name, writes the results through protected setters, then defers to the
 * base Initialize. Each category reports only its row type and file path, and assigns itself to a
 * static Instance after base.EndInit returns. Rows with the same columns are separate classes, so
 * a column change has to be made in each of them.
 */
namespace ETHotfix
{
	/// <summary>
	/// Row whose eleven values are all read in one pass on first access. Nine of its properties
	/// override ThemeConfig members. BonusId1 and BonusNum1 are declared here, so only a reference
	/// typed as this class can reach them.
	/// </summary>
	public class ThemeForgeShopConfig_4060 : ThemeConfig
	{
		

		/// <summary>
		/// Backing field that stays 0 until InitializeGeneratedFields runs. It is protected, so the
		/// setter and subclasses can write it without going through the lazy load.
		/// </summary>
		protected int m_Loops;
		public override int Loops
		{
		    // Every read calls Initialize first. Once m_Initialized is true, that call returns
		    // false at once and the stored value comes back unchanged.
		    get 
		    {
		        Initialize();
		        return m_Loops;
		    }
			
			// Writes the field directly and never calls Initialize. This lets
			// InitializeGeneratedFields assign through this setter without starting the load
			// again.
			protected set { m_Loops = value; }
		}


		/// <summary>
		/// The getter of any one property loads every column of this instance, not just this one.
		/// </summary>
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


		/// <summary>
		/// Holds null before loading. Afterwards it holds whatever array QueryIntArrayS returned
		/// for the CostItems key.
		/// </summary>
		protected int[] m_CostItems;
		public override int[] CostItems
		{
		    get 
		    {
		        // Returns the stored array itself, so a caller that writes to its elements changes
		        // what every later reader of this row sees.
		        Initialize();
		        return m_CostItems;
		    }
			
			protected set { m_CostItems = value; }
		}


		/// <summary>
		/// Filled by its own QueryIntArrayS call, so its length comes from the source and is not
		/// taken from CostItems.
		/// </summary>
		protected int[] m_CostNums;
		public override int[] CostNums
		{
		    get 
		    {
		        Initialize();
		        return m_CostNums;
		    }
			
			protected set { m_CostNums = value; }
		}


		/// <summary>
		/// Not an override, unlike the columns above. Code that holds only a ThemeConfig reference
		/// must cast to this class to read it.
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


		/// <summary>
		/// Worth is the last column filled by the load pass.
		/// </summary>
		protected int m_Worth;
		public override int Worth
		{
		    get 
		    {
		        Initialize();
		        return m_Worth;
		    }
			
			protected set { m_Worth = value; }
		}


        /// <summary>
        /// Only sets the inherited m_HasBonus flag. No column is read here, so building a row does
        /// no lookups until one of its properties is read.
        /// </summary>
        public ThemeForgeShopConfig_4060() 
        {
			m_HasBonus = true;
        }

        /// <summary>
        /// Returns false on any call made after m_Initialized is true. The first call returns
        /// whatever base.Initialize returns.
        /// </summary>
        public override bool Initialize()
        {
            // This class reads m_Initialized but never assigns it, so whether later calls skip the
            // load depends on the base class setting the flag.
            if (m_Initialized)
            {
                return false;
            }

            // Columns are copied into the backing fields before base.Initialize is called.
            InitializeGeneratedFields();

            return base.Initialize();
        }

		/// <summary>
		/// NoInlining and NoOptimization make the JIT compile this method on its own and without
		/// optimization. They change neither the keys nor the order of the reads.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			// Each key string must match a column name exactly. The assignments go through the
			// protected setters, which write the fields without calling Initialize again.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Cond = QueryInt("Cond");
			UnlockType = QueryInt("UnlockType");
			UnlockValue = QueryInt("UnlockValue");
			// The two cost columns use QueryIntArrayS instead of QueryInt, so each yields an int
			// array rather than a single value.
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			// If any query here throws, the fields assigned before it keep their new values and
			// the rest keep their defaults.
			Worth = QueryInt("Worth");
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Every category in this file passes this same argument to ConfigAttribute.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeForgeShopConfig_6000Category : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs on some instance. Each later EndInit replaces it, so readers see
		/// the last category of this type to finish.
		/// </summary>
		public static ThemeForgeShopConfig_6000Category Instance;
		
		

		/// <summary>
		/// Names ThemeForgeShopConfig_6000, declared just below, as this category's row class.
		/// </summary>
		public override System.Type ConfigType
        {
            get { return typeof(ThemeForgeShopConfig_6000); }
        }

		/// <summary>
		/// Path relative to the config root. The part after Theme/ is the same text as the row
		/// class name.
		/// </summary>
		public override string ConfigFile
        {
            get { return "Theme/ThemeForgeShopConfig_6000"; }
        }

        /// <summary>
        /// base.EndInit runs first, so Instance is assigned only after that step returns. If it
        /// throws, Instance keeps its earlier value.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Same eleven columns and lazy load as ThemeForgeShopConfig_4060, but as a separate class, so
	/// an edit to one does not reach the other.
	/// </summary>
	public class ThemeForgeShopConfig_6000 : ThemeConfig
	{
		

		protected int m_Loops;
		public override int Loops
		{
		    get 
		    {
		        // Because Initialize runs on every read, even a single property access loads all
		        // eleven columns.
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


		/// <summary>
		/// CostItems and CostNums are null until a read triggers the load, which stores the arrays
		/// QueryIntArrayS produced.
		/// </summary>
		protected int[] m_CostItems;
		public override int[] CostItems
		{
		    get 
		    {
		        Initialize();
		        return m_CostItems;
		    }
			
			protected set { m_CostItems = value; }
		}


		protected int[] m_CostNums;
		public override int[] CostNums
		{
		    get 
		    {
		        Initialize();
		        return m_CostNums;
		    }
			
			protected set { m_CostNums = value; }
		}


		/// <summary>
		/// Declared on this class only, like BonusNum1 below.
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


		protected int m_Worth;
		public override int Worth
		{
		    get 
		    {
		        Initialize();
		        return m_Worth;
		    }
			
			protected set { m_Worth = value; }
		}


        /// <summary>
        /// m_HasBonus is already true before any column has been loaded.
        /// </summary>
        public ThemeForgeShopConfig_6000() 
        {
			m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Once the flag is set, the query pass below is skipped and false is returned.
            if (m_Initialized)
            {
                return false;
            }

            // All eleven queries run in one call, so every property read afterwards comes from
            // that same pass.
            InitializeGeneratedFields();

            return base.Initialize();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			// The keys here are identical to those used by ThemeForgeShopConfig_4060.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Cond = QueryInt("Cond");
			UnlockType = QueryInt("UnlockType");
			UnlockValue = QueryInt("UnlockValue");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			Worth = QueryInt("Worth");
		}
	}
}
namespace ETHotfix
{
	
	/// <summary>
	/// Same ConfigAttribute argument as the other categories here.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeForgeShopConfig_6020Category : ThemeConfigCategory
	{
		/// <summary>
		/// Separate from the 6000 category's Instance, so each category type publishes its own
		/// loaded object.
		/// </summary>
		public static ThemeForgeShopConfig_6020Category Instance;
		
		

		public override System.Type ConfigType
        {
            // Returns ThemeForgeShopConfig_6020 as the row type for this category.
            get { return typeof(ThemeForgeShopConfig_6020); }
        }

		public override string ConfigFile
        {
            // The table path ends with the row class name, as in the other categories.
            get { return "Theme/ThemeForgeShopConfig_6020"; }
        }

        /// <summary>
        /// Same order as the other categories: the base step first, then the static assignment.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Eleven-column row with the same keys and load rules as the other forge-shop rows.
	/// </summary>
	public class ThemeForgeShopConfig_6020 : ThemeConfig
	{
		

		protected int m_Loops;
		public override int Loops
		{
		    get 
		    {
		        // Each read triggers the full load on first use, then returns the field.
		        Initialize();
		        return m_Loops;
		    }
			
			// A direct write that does not start the load, so loading can assign through it.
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


		/// <summary>
		/// Null until loaded. The getter returns the stored array, not a new one.
		/// </summary>
		protected int[] m_CostItems;
		public override int[] CostItems
		{
		    get 
		    {
		        Initialize();
		        return m_CostItems;
		    }
			
			protected set { m_CostItems = value; }
		}


		protected int[] m_CostNums;
		public override int[] CostNums
		{
		    get 
		    {
		        Initialize();
		        return m_CostNums;
		    }
			
			protected set { m_CostNums = value; }
		}


		protected int m_BonusId1;
		/// <summary>
		/// Reachable only through this class, because it is not an override.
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


		protected int m_Worth;
		public override int Worth
		{
		    get 
		    {
		        Initialize();
		        return m_Worth;
		    }
			
			protected set { m_Worth = value; }
		}


        /// <summary>
        /// Sets m_HasBonus and nothing else. Column values arrive on the first property read.
        /// </summary>
        public ThemeForgeShopConfig_6020() 
        {
			m_HasBonus = true;
        }

        /// <summary>
        /// Returns false after the first load, and otherwise passes on the result of
        /// base.Initialize.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            // The fields are filled before the base step is called.
            InitializeGeneratedFields();

            return base.Initialize();
        }

		/// <summary>
		/// The JIT attributes leave the column keys and their order unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Cond = QueryInt("Cond");
			UnlockType = QueryInt("UnlockType");
			UnlockValue = QueryInt("UnlockValue");
			// Array columns go through QueryIntArrayS, while single values use QueryInt.
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			Worth = QueryInt("Worth");
		}
	}
}
namespace ETHotfix
{
	
	/// <summary>
	/// Same attribute argument as every other category in this file.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeForgeShopConfig_6030Category : ThemeConfigCategory
	{
		/// <summary>
		/// Static slot for the most recently finished ThemeForgeShopConfig_6030Category.
		/// </summary>
		public static ThemeForgeShopConfig_6030Category Instance;
		
		

		public override System.Type ConfigType
        {
            // Points this category at ThemeForgeShopConfig_6030, declared just below.
            get { return typeof(ThemeForgeShopConfig_6030); }
        }

		public override string ConfigFile
        {
            get { return "Theme/ThemeForgeShopConfig_6030"; }
        }

        /// <summary>
        /// Instance is assigned only after base.EndInit has returned.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Another eleven-column row loaded in one pass on first read, with the same keys as the
	/// forge-shop rows above.
	/// </summary>
	public class ThemeForgeShopConfig_6030 : ThemeConfig
	{
		

		protected int m_Loops;
		public override int Loops
		{
		    get 
		    {
		        // Reading Loops, or any other property, loads every column of this instance.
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


		/// <summary>
		/// Stays null until the first property read, then holds the array QueryIntArrayS returned.
		/// </summary>
		protected int[] m_CostItems;
		public override int[] CostItems
		{
		    get 
		    {
		        Initialize();
		        return m_CostItems;
		    }
			
			protected set { m_CostItems = value; }
		}


		protected int[] m_CostNums;
		public override int[] CostNums
		{
		    get 
		    {
		        Initialize();
		        return m_CostNums;
		    }
			
			protected set { m_CostNums = value; }
		}


		/// <summary>
		/// BonusId1 and BonusNum1 exist only on this class, not on ThemeConfig.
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


		protected int m_Worth;
		public override int Worth
		{
		    get 
		    {
		        Initialize();
		        return m_Worth;
		    }
			
			protected set { m_Worth = value; }
		}


        /// <summary>
        /// m_HasBonus is true from construction onward, whether or not the columns have loaded.
        /// </summary>
        public ThemeForgeShopConfig_6030() 
        {
			m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Skips the reload and returns false once the flag has been set.
            if (m_Initialized)
            {
                return false;
            }

            // Filling the fields precedes base.Initialize, as in the other rows.
            InitializeGeneratedFields();

            return base.Initialize();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			// Assignments go through setters that do not call Initialize, so no recursion occurs
			// here.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Cond = QueryInt("Cond");
			UnlockType = QueryInt("UnlockType");
			UnlockValue = QueryInt("UnlockValue");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			Worth = QueryInt("Worth");
		}
	}
}
namespace ETHotfix
{
	
	/// <summary>
	/// Derives from ThemeTaskConfigCategory, not ThemeConfigCategory like the forge-shop categories
	/// above.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeFreeHeroTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit, then replaced by each category of this type that finishes.
		/// </summary>
		public static ThemeFreeHeroTaskConfigCategory Instance;
		
		

		public override System.Type ConfigType
        {
            // Names ThemeFreeHeroTaskConfig as the row type for this category.
            get { return typeof(ThemeFreeHeroTaskConfig); }
        }

		public override string ConfigFile
        {
            get { return "Theme/ThemeFreeHeroTaskConfig"; }
        }

        /// <summary>
        /// The base step first, then the static assignment.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Seven-column row. No, TaskId, Cond and TaskArg override ThemeTaskConfig, while BonusId1,
	/// BonusNum1 and Seed1 are declared here.
	/// </summary>
	public class ThemeFreeHeroTaskConfig : ThemeTaskConfig
	{
		

		/// <summary>
		/// Stays 0 until the first property read loads the row.
		/// </summary>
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


		protected int m_TaskId;
		public override int TaskId
		{
		    get 
		    {
		        Initialize();
		        // Like every getter here, it runs Initialize before returning the field.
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


		protected int m_TaskArg;
		public override int TaskArg
		{
		    get 
		    {
		        Initialize();
		        return m_TaskArg;
		    }
			
			protected set { m_TaskArg = value; }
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
		/// Seed1 is not an override and reads 0 before loading.
		/// </summary>
		protected int m_Seed1;
		public int Seed1
		{
		    get 
		    {
		        Initialize();
		        return m_Seed1;
		    }
			
			protected set { m_Seed1 = value; }
		}


        /// <summary>
        /// Sets m_HasBonus only. All seven columns wait for the first property read.
        /// </summary>
        public ThemeFreeHeroTaskConfig() 
        {
			m_HasBonus = true;
        }

        /// <summary>
        /// Returns false after the first load, and otherwise passes on what base.Initialize
        /// returns.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            // Fields are filled before the base step is called.
            InitializeGeneratedFields();

            return base.Initialize();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			// Seven QueryInt reads. This row has no array columns, so QueryIntArrayS is never
			// called.
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			Seed1 = QueryInt("Seed1");
		}
	}
}
namespace ETHotfix
{
	
	/// <summary>
	/// Same attribute argument as the other categories.
	/// </summary>
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeFreeHeroTaskConfig_05Category : ThemeTaskConfigCategory
	{
		public static ThemeFreeHeroTaskConfig_05Category Instance;
		
		

		public override System.Type ConfigType
        {
            // Returns ThemeFreeHeroTaskConfig_05, declared just below.
            get { return typeof(ThemeFreeHeroTaskConfig_05); }
        }

		public override string ConfigFile
        {
            get { return "Theme/ThemeFreeHeroTaskConfig_05"; }
        }

        /// <summary>
        /// Instance is assigned only after base.EndInit returns.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Same seven columns and lazy load as ThemeFreeHeroTaskConfig, as a separate class.
	/// </summary>
	public class ThemeFreeHeroTaskConfig_05 : ThemeTaskConfig
	{
		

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


		protected int m_TaskId;
		public override int TaskId
		{
		    get 
		    {
		        // Any property read loads all seven columns at once.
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


		protected int m_TaskArg;
		public override int TaskArg
		{
		    get 
		    {
		        Initialize();
		        return m_TaskArg;
		    }
			
			protected set { m_TaskArg = value; }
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
		/// Declared only here, with a default of 0 until loaded.
		/// </summary>
		protected int m_Seed1;
		public int Seed1
		{
		    get 
		    {
		        Initialize();
		        return m_Seed1;
		    }
			
			protected set { m_Seed1 = value; }
		}


        /// <summary>
        /// m_HasBonus is set before anything loads.
        /// </summary>
        public ThemeFreeHeroTaskConfig_05() 
        {
			m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // A set flag makes this return false without querying again.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			// The keys are the same as in ThemeFreeHeroTaskConfig, read in the same order.
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			Seed1 = QueryInt("Seed1");
		}
	}
}
namespace ETHotfix
{
	
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeFreeHeroTaskConfig_06Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// A separate static slot for the _06 category.
		/// </summary>
		public static ThemeFreeHeroTaskConfig_06Category Instance;
		
		

		public override System.Type ConfigType
        {
            // Names ThemeFreeHeroTaskConfig_06 as this category's row type.
            get { return typeof(ThemeFreeHeroTaskConfig_06); }
        }

		public override string ConfigFile
        {
            get { return "Theme/ThemeFreeHeroTaskConfig_06"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Seven-column task row with the same keys and load rules as the other task rows.
	/// </summary>
	public class ThemeFreeHeroTaskConfig_06 : ThemeTaskConfig
	{
		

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


		protected int m_TaskId;
		public override int TaskId
		{
		    get 
		    {
		        // Runs Initialize, then returns the stored TaskId.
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


		protected int m_TaskArg;
		public override int TaskArg
		{
		    get 
		    {
		        Initialize();
		        return m_TaskArg;
		    }
			
			protected set { m_TaskArg = value; }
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


		protected int m_Seed1;
		public int Seed1
		{
		    get 
		    {
		        Initialize();
		        return m_Seed1;
		    }
			
			protected set { m_Seed1 = value; }
		}


        /// <summary>
        /// Constructing this row does no lookups.
        /// </summary>
        public ThemeFreeHeroTaskConfig_06() 
        {
			m_HasBonus = true;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            // Columns are read here before base.Initialize is called.
            InitializeGeneratedFields();

            return base.Initialize();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			Seed1 = QueryInt("Seed1");
		}
	}
}
namespace ETHotfix
{
	
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeFreeHeroTaskConfig_11Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Holds the latest ThemeFreeHeroTaskConfig_11Category to finish EndInit.
		/// </summary>
		public static ThemeFreeHeroTaskConfig_11Category Instance;
		
		

		public override System.Type ConfigType
        {
            get { return typeof(ThemeFreeHeroTaskConfig_11); }
        }

		public override string ConfigFile
        {
            // The path ends with the row class name, as elsewhere.
            get { return "Theme/ThemeFreeHeroTaskConfig_11"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Seven-column task row loaded in one pass on first read.
	/// </summary>
	public class ThemeFreeHeroTaskConfig_11 : ThemeTaskConfig
	{
		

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


		protected int m_TaskArg;
		public override int TaskArg
		{
		    get 
		    {
		        Initialize();
		        return m_TaskArg;
		    }
			
			protected set { m_TaskArg = value; }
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


		protected int m_Seed1;
		public int Seed1
		{
		    get 
		    {
		        Initialize();
		        return m_Seed1;
		    }
			
			protected set { m_Seed1 = value; }
		}


        /// <summary>
        /// Sets m_HasBonus only. Values load lazily.
        /// </summary>
        public ThemeFreeHeroTaskConfig_11() 
        {
			m_HasBonus = true;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			// Seed1 is the last of the seven reads.
			Seed1 = QueryInt("Seed1");
		}
	}
}
namespace ETHotfix
{
	
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeFreeHeroTaskConfig_12Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs on a _12 category.
		/// </summary>
		public static ThemeFreeHeroTaskConfig_12Category Instance;
		
		

		public override System.Type ConfigType
        {
            get { return typeof(ThemeFreeHeroTaskConfig_12); }
        }

		public override string ConfigFile
        {
            get { return "Theme/ThemeFreeHeroTaskConfig_12"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Same layout as the other task rows, as its own class.
	/// </summary>
	public class ThemeFreeHeroTaskConfig_12 : ThemeTaskConfig
	{
		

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


		protected int m_TaskArg;
		public override int TaskArg
		{
		    get 
		    {
		        Initialize();
		        return m_TaskArg;
		    }
			
			protected set { m_TaskArg = value; }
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


		protected int m_Seed1;
		public int Seed1
		{
		    get 
		    {
		        Initialize();
		        return m_Seed1;
		    }
			
			protected set { m_Seed1 = value; }
		}


        public ThemeFreeHeroTaskConfig_12() 
        {
			m_HasBonus = true;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            // A single pass fills all seven fields.
            InitializeGeneratedFields();

            return base.Initialize();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			Seed1 = QueryInt("Seed1");
		}
	}
}
namespace ETHotfix
{
	
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeFreeHeroTaskConfig_13Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Static slot for the _13 category, assigned in EndInit.
		/// </summary>
		public static ThemeFreeHeroTaskConfig_13Category Instance;
		
		

		public override System.Type ConfigType
        {
            get { return typeof(ThemeFreeHeroTaskConfig_13); }
        }

		public override string ConfigFile
        {
            get { return "Theme/ThemeFreeHeroTaskConfig_13"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Seven-column task row, lazily loaded like the rows above.
	/// </summary>
	public class ThemeFreeHeroTaskConfig_13 : ThemeTaskConfig
	{
		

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


		protected int m_TaskArg;
		public override int TaskArg
		{
		    get 
		    {
		        Initialize();
		        return m_TaskArg;
		    }
			
			protected set { m_TaskArg = value; }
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


		protected int m_Seed1;
		public int Seed1
		{
		    get 
		    {
		        Initialize();
		        return m_Seed1;
		    }
			
			protected set { m_Seed1 = value; }
		}


        public ThemeFreeHeroTaskConfig_13() 
        {
			m_HasBonus = true;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	    private void InitializeGeneratedFields()
		{
			// Same keys in the same order as the other task rows.
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			Seed1 = QueryInt("Seed1");
		}
	}
}
namespace ETHotfix
{
	
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeFreeHeroTaskConfig_14Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit, then set to the instance that finished last.
		/// </summary>
		public static ThemeFreeHeroTaskConfig_14Category Instance;
		
		

		public override System.Type ConfigType
        {
            // Names ThemeFreeHeroTaskConfig_14 as this category's row type.
            get { return typeof(ThemeFreeHeroTaskConfig_14); }
        }

		public override string ConfigFile
        {
            // Relative path under Theme/ matching that row class name.
            get { return "Theme/ThemeFreeHeroTaskConfig_14"; }
        }

        /// <summary>
        /// Calls base.EndInit, then assigns Instance.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
