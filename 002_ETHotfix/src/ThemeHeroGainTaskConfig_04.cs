/*
 * Defines row types for a family of theme hero-gain task tables, along with category types that
 * name each row type and the resource path it is loaded from. A row's integer fields start unset
 * and are filled on the first read of any property. That getter calls Initialize, which pulls
 * every column through QueryInt and then hands off to the base class. Each category's EndInit runs
 * the base step first and then publishes the category in its static Instance field.
 * ThemeHeroGradeConfigCategory follows the same category pattern but derives from
 * ThemeConfigCategory and points at a different table.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// Row type with four task columns and three bonus id/count pairs. Every public getter loads
    /// the row on demand, so callers can read any property without calling Initialize themselves.
    /// </summary>
    public class ThemeHeroGainTaskConfig_04 : ThemeTaskConfig
    {
        /// <summary>
        /// Backing fields stay at 0 until InitializeGeneratedFields runs. Code in this class must
        /// read them directly, because going through a getter would trigger the load.
        /// </summary>
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        /// <summary>
        /// Bonus slots come as id/count pairs numbered 1 to 3. Id N goes with count N, and both are
        /// filled in the same pass.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

        /// <summary>
        /// Each getter calls Initialize and then returns the field. After the first load,
        /// Initialize returns at once on the m_Initialized check, so later reads cost only that
        /// check.
        /// </summary>
        public override int No
        {
            get 
            {
                Initialize();
                return m_No; 
            }
            // The protected setters write the field only and never call Initialize. This is what
            // lets InitializeGeneratedFields assign through No, TaskId, Cond and TaskArg without
            // re-entering the load.
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        /// <summary>
        /// BonusId1 through BonusNum3 are not overrides. They exist only on this row type, so code
        /// holding a ThemeTaskConfig reference must cast before reading them.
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
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2
        {
            get 
            {
                Initialize();
                return m_BonusNum2; 
            }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3
        {
            get 
            {
                Initialize();
                return m_BonusId3; 
            }
            protected set { m_BonusId3 = value; }
        }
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
        /// The constructor sets m_HasBonus before any property read, so the base class sees the
        /// bonus flag as true even on a row that has not been loaded yet.
        /// </summary>
        public ThemeHeroGainTaskConfig_04()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Lazy loader for the row. It returns false when m_Initialized is already true. Otherwise
        /// it fills every field and returns whatever base.Initialize returns. This class reads
        /// m_Initialized but never writes it.
        /// </summary>
        public override bool Initialize()
        {
            // Guard that keeps repeated getter calls from querying the columns again once the flag
            // is set.
            if (m_Initialized)
            {
                return false;
            }
            // Fields are filled before base.Initialize runs. Moving this call after the base call
            // would change what state the base step starts from.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// NoOptimization and NoInlining tell the JIT to compile this method on its own, without
        /// optimizing it or merging it into Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // The four task columns are assigned through their protected setters. This is safe
            // because those setters do not call Initialize. Reading a getter here instead would
            // call Initialize again while m_Initialized is still unset.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            // Bonus columns are written straight to their fields. Each string key matches the
            // property name of the field it fills, e.g. "BonusNum1" fills m_BonusNum1.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }

    /// <summary>
    /// Every category in this listing carries the same Config attribute argument.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGainTaskConfig_05Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Static handle to the loaded category. It stays null until EndInit finishes, and if
        /// EndInit runs again on another instance, that instance replaces the earlier one.
        /// </summary>
        public static ThemeHeroGainTaskConfig_05Category Instance;
        /// <summary>
        /// Row type the category produces: ThemeHeroGainTaskConfig_05, the variant with only two
        /// bonus pairs.
        /// </summary>
        public override Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_05); }
        }
        /// <summary>
        /// Resource path for this table. It follows the "Theme/" plus row-type-name pattern shared
        /// by the other categories here.
        /// </summary>
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_05"; }
        }
        public override void EndInit()
        {
            // The base EndInit runs first, so Instance is assigned only once the base
            // initialisation step has returned without throwing.
            base.EndInit();
            // Publishing the instance last means a reader of
            // ThemeHeroGainTaskConfig_05Category.Instance never sees a category whose base EndInit
            // has not completed.
            Instance = this;
        }
    }

    /// <summary>
    /// Same lazy-loading row shape as the _04 type, but with only two bonus id/count pairs:
    /// BonusId3 and BonusNum3 do not exist on this type.
    /// </summary>
    public class ThemeHeroGainTaskConfig_05 : ThemeTaskConfig
    {
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        /// <summary>
        /// m_BonusNum2 is the last column of this row. No third bonus slot is declared or queried.
        /// </summary>
        protected int m_BonusNum2;

        public override int No
        {
            get 
            {
                Initialize();
                return m_No; 
            }
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        /// <summary>
        /// Reading BonusId1 on a fresh row triggers the full load of all eight columns, not just
        /// this one.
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
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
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
        /// m_HasBonus is set to true here as well, even though this variant carries two bonus slots
        /// rather than three.
        /// </summary>
        public ThemeHeroGainTaskConfig_05()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Identical lazy-load contract to the other rows: false on a repeat call, otherwise fill
        /// the fields and then defer to base.Initialize for the result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // Eight QueryInt calls run here, two fewer than in the three-pair variants.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Kept out of inlining and optimization the same way as in the other row types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // The task columns go through the setters and the two bonus pairs go straight to their
            // fields, in declaration order.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
        }
    }

    /// <summary>
    /// Category for the _06 table. Apart from the row type and the path string, it matches the _05
    /// category line for line.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGainTaskConfig_06Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Shared static slot. Whichever ThemeHeroGainTaskConfig_06Category instance finishes
        /// EndInit last is the one stored here.
        /// </summary>
        public static ThemeHeroGainTaskConfig_06Category Instance;
        public override Type ConfigType
        {
            // Points the category at the three-pair row type ThemeHeroGainTaskConfig_06.
            get { return typeof(ThemeHeroGainTaskConfig_06); }
        }
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_06"; }
        }
        /// <summary>
        /// The order inside EndInit matters: base first, then Instance. Reversing the two lines
        /// would expose the category through Instance before its base step has run.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Three-pair row type with the same ten integer columns and the same on-demand loading as
    /// ThemeHeroGainTaskConfig_04.
    /// </summary>
    public class ThemeHeroGainTaskConfig_06 : ThemeTaskConfig
    {
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

        /// <summary>
        /// Any getter is a valid first read. Whichever runs first performs the whole load, and the
        /// others then see m_Initialized already set.
        /// </summary>
        public override int No
        {
            get 
            {
                Initialize();
                return m_No; 
            }
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        public int BonusId1
        {
            get 
            {
                Initialize();
                return m_BonusId1; 
            }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2
        {
            get 
            {
                Initialize();
                return m_BonusNum2; 
            }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3
        {
            get 
            {
                Initialize();
                return m_BonusId3; 
            }
            protected set { m_BonusId3 = value; }
        }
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
        /// Marks rows of this table as carrying bonuses from construction onward.
        /// </summary>
        public ThemeHeroGainTaskConfig_06()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Repeat calls short-circuit on m_Initialized and return false. The first call returns the
        /// base result after populating all ten fields.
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
        /// JIT hints keep this filler method from being inlined or optimized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // Columns are read in declaration order. If a column is renamed in the table, only its
            // string key here needs to change, and the property name can stay.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }

    /// <summary>
    /// Category for the _1001 table. Its ConfigFile path, "Theme/ThemeHeroGainTaskConfig_1001",
    /// follows the same naming pattern as the two-digit tables.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGainTaskConfig_1001Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null until EndInit completes for this category.
        /// </summary>
        public static ThemeHeroGainTaskConfig_1001Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_1001); }
        }
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_1001"; }
        }
        /// <summary>
        /// Runs the base end-of-init step and then exposes this category through the static
        /// Instance field.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the _1001 table. It has the same ten-column layout as the _04 and _06 rows,
    /// including three bonus pairs.
    /// </summary>
    public class ThemeHeroGainTaskConfig_1001 : ThemeTaskConfig
    {
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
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
                Initialize();
                return m_No; 
            }
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        /// <summary>
        /// TaskArg is an override like No, TaskId and Cond, so base-class code can read it without
        /// knowing the concrete row type.
        /// </summary>
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        public int BonusId1
        {
            get 
            {
                Initialize();
                return m_BonusId1; 
            }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2
        {
            get 
            {
                Initialize();
                return m_BonusNum2; 
            }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3
        {
            get 
            {
                Initialize();
                return m_BonusId3; 
            }
            protected set { m_BonusId3 = value; }
        }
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
        /// Bonus flag is set at construction, ahead of any lazy load.
        /// </summary>
        public ThemeHeroGainTaskConfig_1001()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// On-demand loader. The result is false when already loaded, otherwise whatever the base
        /// returns.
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
        /// Prevents inlining and JIT optimization of the column filler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // Writing No and the other three task columns through their setters does not recurse,
            // because the setters touch only the backing field.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }

    /// <summary>
    /// Category for the _1002 table, wired the same way as the _1001 category.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGainTaskConfig_1002Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// The static slot is overwritten each time EndInit runs on an instance of this category.
        /// </summary>
        public static ThemeHeroGainTaskConfig_1002Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_1002); }
        }
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_1002"; }
        }
        /// <summary>
        /// The base step comes before publication so that Instance refers only to a category whose
        /// base EndInit has returned.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the _1002 table, with four task columns and three bonus pairs loaded on first
    /// access.
    /// </summary>
    public class ThemeHeroGainTaskConfig_1002 : ThemeTaskConfig
    {
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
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
                Initialize();
                return m_No; 
            }
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        /// <summary>
        /// Zero is the field's default before loading. Since the getter forces the load first, a
        /// caller only sees 0 if the loaded value itself is 0.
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
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2
        {
            get 
            {
                Initialize();
                return m_BonusNum2; 
            }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3
        {
            get 
            {
                Initialize();
                return m_BonusId3; 
            }
            protected set { m_BonusId3 = value; }
        }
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
        /// Flags this row type as having bonuses.
        /// </summary>
        public ThemeHeroGainTaskConfig_1002()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Loads once per instance, guarded by the base flag m_Initialized, and then returns the
        /// result of base.Initialize.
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
        /// Compiled without inlining or optimization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // The ten QueryInt calls fill the task columns first and then bonus pairs 1 to 3.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }

    /// <summary>
    /// Category for the _11 table. Its type and path lines are the only lines that differ from the
    /// neighbouring categories.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGainTaskConfig_11Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Static access point for the _11 category. Readers should expect null before EndInit has
        /// run.
        /// </summary>
        public static ThemeHeroGainTaskConfig_11Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_11); }
        }
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_11"; }
        }
        /// <summary>
        /// Publishes the category once the base end-of-init step returns.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the _11 table, following the three-bonus-pair lazy-loading layout.
    /// </summary>
    public class ThemeHeroGainTaskConfig_11 : ThemeTaskConfig
    {
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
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
                Initialize();
                return m_No; 
            }
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        public int BonusId1
        {
            get 
            {
                Initialize();
                return m_BonusId1; 
            }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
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
        /// BonusId3 is paired with BonusNum3 and is filled in the same pass as the other nine
        /// fields.
        /// </summary>
        public int BonusId3
        {
            get 
            {
                Initialize();
                return m_BonusId3; 
            }
            protected set { m_BonusId3 = value; }
        }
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
        /// Sets the base bonus flag for this table's rows.
        /// </summary>
        public ThemeHeroGainTaskConfig_11()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Only the first call does work. On later calls, the m_Initialized check returns false
        /// before any QueryInt runs.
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
        /// Method kept separate from Initialize by the NoInlining hint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // Column keys match the property names exactly. For example, "TaskArg" fills m_TaskArg
            // through the TaskArg setter.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }

    /// <summary>
    /// Category for the _13 table.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGainTaskConfig_13Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Holds the most recently finished ThemeHeroGainTaskConfig_13Category, and is null before
        /// EndInit.
        /// </summary>
        public static ThemeHeroGainTaskConfig_13Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_13); }
        }
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_13"; }
        }
        /// <summary>
        /// Base initialisation first, then the static assignment.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the _13 table with ten integer columns read on first access.
    /// </summary>
    public class ThemeHeroGainTaskConfig_13 : ThemeTaskConfig
    {
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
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
                Initialize();
                return m_No; 
            }
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        public int BonusId1
        {
            get 
            {
                Initialize();
                return m_BonusId1; 
            }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2
        {
            get 
            {
                Initialize();
                return m_BonusNum2; 
            }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3
        {
            get 
            {
                Initialize();
                return m_BonusId3; 
            }
            protected set { m_BonusId3 = value; }
        }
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
        /// Rows of this table report as having bonuses from the moment they are constructed.
        /// </summary>
        public ThemeHeroGainTaskConfig_13()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Lazy loader with the same return contract as the other rows: false when already
        /// initialized, otherwise the base result.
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

        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // Fills all ten fields in one pass, so no property can be observed half-loaded by a
            // later getter call.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }

    /// <summary>
    /// Category for the _14 table.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGainTaskConfig_14Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null until this category's EndInit runs. After that it points at the last instance to
        /// finish.
        /// </summary>
        public static ThemeHeroGainTaskConfig_14Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_14); }
        }
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_14"; }
        }
        /// <summary>
        /// Assigns Instance only after base.EndInit has returned normally.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the _14 table, using the three-bonus-pair layout.
    /// </summary>
    public class ThemeHeroGainTaskConfig_14 : ThemeTaskConfig
    {
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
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
                Initialize();
                return m_No; 
            }
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        public int BonusId1
        {
            get 
            {
                Initialize();
                return m_BonusId1; 
            }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2
        {
            get 
            {
                Initialize();
                return m_BonusNum2; 
            }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3
        {
            get 
            {
                Initialize();
                return m_BonusId3; 
            }
            protected set { m_BonusId3 = value; }
        }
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
        /// Sets m_HasBonus before any load happens.
        /// </summary>
        public ThemeHeroGainTaskConfig_14()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Fills the fields on the first call, then defers to base.Initialize, and returns false on
        /// every call after m_Initialized is set.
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

        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // Task columns go through their setters and bonus columns straight to their fields,
            // matching the pattern of every row type in this listing.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }

    /// <summary>
    /// Category for the _16 table.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGainTaskConfig_16Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Static slot for the _16 category. It is set at the end of EndInit.
        /// </summary>
        public static ThemeHeroGainTaskConfig_16Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_16); }
        }
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_16"; }
        }
        /// <summary>
        /// Publishes the category after base initialisation.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the _16 table, with four overridden task properties and three bonus id/count
    /// pairs.
    /// </summary>
    public class ThemeHeroGainTaskConfig_16 : ThemeTaskConfig
    {
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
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
                Initialize();
                return m_No; 
            }
            protected set { m_No = value; }
        }
        public override int TaskId
        {
            get 
            {
                Initialize();
                return m_TaskId; 
            }
            protected set { m_TaskId = value; }
        }
        public override int Cond
        {
            get 
            {
                Initialize();
                return m_Cond; 
            }
            protected set { m_Cond = value; }
        }
        public override int TaskArg
        {
            get 
            {
                Initialize();
                return m_TaskArg; 
            }
            protected set { m_TaskArg = value; }
        }
        public int BonusId1
        {
            get 
            {
                Initialize();
                return m_BonusId1; 
            }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1
        {
            get 
            {
                Initialize();
                return m_BonusNum1; 
            }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2
        {
            get 
            {
                Initialize();
                return m_BonusId2; 
            }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2
        {
            get 
            {
                Initialize();
                return m_BonusNum2; 
            }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3
        {
            get 
            {
                Initialize();
                return m_BonusId3; 
            }
            protected set { m_BonusId3 = value; }
        }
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
        /// Marks _16 rows as carrying bonuses.
        /// </summary>
        public ThemeHeroGainTaskConfig_16()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Same one-time load as the other rows. The guard depends on m_Initialized, which the base
        /// class owns.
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

        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        void InitializeGeneratedFields()
        {
            // Reads the ten columns in declaration order, using keys that match the property
            // names.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }

    /// <summary>
    /// Category for a table that is not a task table. It derives from ThemeConfigCategory, whereas
    /// the hero-gain categories derive from ThemeTaskConfigCategory.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroGradeConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Static handle for the grade table. It is null before EndInit and is set after the base
        /// step completes.
        /// </summary>
        public static ThemeHeroGradeConfigCategory Instance;
        public override Type ConfigType
        {
            // Row type ThemeHeroGradeConfig. Its fields and loading are not defined in this
            // listing.
            get { return typeof(ThemeHeroGradeConfig); }
        }
        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGradeConfig"; }
        }
        /// <summary>
        /// Same publish-after-base order as the task categories: base.EndInit runs, and only then
        /// is Instance assigned.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
