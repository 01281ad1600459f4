/*
 * Defines rows and loaders for several wish-draw theme tables: each row class extends ThemeConfig
 * and each loader extends ThemeConfigCategory. A row's getters call Initialize first, so the first
 * read of any column fills all seventeen fields through QueryInt, QueryString and QueryBoolean and
 * then runs the base Initialize. Each loader names its row type through ConfigType and its data
 * path through ConfigFile. It stores itself in a static Instance only after its base EndInit
 * returns. The row classes are identical except for their names, so a column added to one class
 * exists only there unless it is added to the others too.
 */
using MongoDB.Bson;


namespace ETHotfix
{
    /// <summary>
    /// Row type for one wish-draw table. ThemeConfig supplies the loading helpers and flags, and
    /// this class adds four bonus id/count pairs and a SuperValue flag to the eight columns it
    /// overrides.
    /// </summary>
    public class ThemeWishDrawConfig_1150 : ThemeConfig
    {
        /// <summary>
        /// Backing fields hold their defaults (0, null, false) until InitializeGeneratedFields
        /// runs. No public getter returns one of them without calling Initialize first.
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
        /// Four id/count pairs numbered 1 to 4. Unlike the eight fields above, they have no
        /// counterpart in ThemeConfig, and InitializeGeneratedFields writes them directly.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected bool m_SuperValue;
        /// <summary>
        /// Each overriding getter calls Initialize and ignores its result, so the read returns the
        /// field whether this call did the loading or an earlier one did. The protected setter only
        /// assigns the field and never triggers loading.
        /// </summary>
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        /// <summary>
        /// Example: on a new object, the first read of BonusNum2 enters Initialize, which fills all
        /// seventeen fields before m_BonusNum2 is returned. Later reads find the same stored value.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public bool SuperValue { get { Initialize(); return m_SuperValue; } protected set { m_SuperValue = value; } }

        /// <summary>
        /// Only sets the inherited m_HasBonus flag. No column is read here, so building an object
        /// costs nothing until a getter or Initialize runs.
        /// </summary>
        public ThemeWishDrawConfig_1150()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false at once when m_Initialized is already true. Otherwise it fills the fields
        /// and returns whatever base.Initialize returns. This class never writes m_Initialized, so
        /// whether the fill happens only once depends on the base class setting that flag.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized) return false;
            // The fields are filled before base.Initialize runs, so any overridden property the
            // base reads during its own Initialize already holds loaded data rather than defaults.
            InitializeGeneratedFields();
            return base.Initialize();
        }
        /// <summary>
        /// The attribute tells the JIT not to inline or optimize this method. Keep it if the method
        /// is edited or copied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The overridden columns are assigned through their protected setters, which skip
            // Initialize. Reading a getter here would call Initialize again while this class has
            // not set m_Initialized, and it would recurse.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            // Name, Product and Icon are the three string columns. SuperValue is the one boolean,
            // and the rest are ints.
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            // The bonus columns go straight into their backing fields, which has the same effect
            // as their setters because those setters only assign.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            // The key strings passed to the Query methods are the column names, so a renamed
            // column must be renamed in its key as well.
            m_SuperValue = QueryBoolean("SuperValue");
        }
    }
    /// <summary>
    /// All category types here carry the same value in the Config attribute. This one ties
    /// ThemeWishDrawConfig_1170 rows to their data path through two overrides.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeWishDrawConfig_1170Category : ThemeConfigCategory
    {
        /// <summary>
        /// Instance is null until EndInit finishes. It is one static per category type, so a later
        /// EndInit on another object of this type replaces it.
        /// </summary>
        public static ThemeWishDrawConfig_1170Category Instance;

        public override System.Type ConfigType { get { return typeof(ThemeWishDrawConfig_1170); } }
        /// <summary>
        /// The path is "Theme/" followed by the row class name, so the row type and its data path
        /// are renamed together.
        /// </summary>
        public override string ConfigFile { get { return "Theme/ThemeWishDrawConfig_1170"; } }

        /// <summary>
        /// base.EndInit runs before Instance is assigned. Instance therefore never points at an
        /// object whose base EndInit is still running, and if base.EndInit throws, Instance keeps
        /// its previous value.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Same seventeen columns, lazy getters and m_HasBonus default as ThemeWishDrawConfig_1150.
    /// ThemeWishDrawConfig_1170Category returns this type from ConfigType.
    /// </summary>
    public class ThemeWishDrawConfig_1170 : ThemeConfig
    {
        protected int m_Loops;
        protected int m_No;
        protected string m_Name;
        protected int m_Reset;
        protected int m_Cond;
        protected string m_Product;
        protected int m_Price;
        protected string m_Icon;
        /// <summary>
        /// The bonus pairs are stored as separate fields rather than an array. Code that walks them
        /// has to name each of the four pairs.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected bool m_SuperValue;
        /// <summary>
        /// Reading Loops, No or any other override here triggers the full fill on first access.
        /// Only the field being read is returned, but all the others are loaded alongside it.
        /// </summary>
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public bool SuperValue { get { Initialize(); return m_SuperValue; } protected set { m_SuperValue = value; } }

        /// <summary>
        /// m_HasBonus is the only state set at construction. Every column field stays at its
        /// default until the first getter call.
        /// </summary>
        public ThemeWishDrawConfig_1170()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// The early false return lets a caller tell that this call found the object already
        /// initialized. The getters discard that result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Setters and direct field writes are mixed here, and both paths only assign, so the
            // order of these lines does not matter to the result.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            // The boolean column goes through QueryBoolean. The other sixteen use QueryInt or
            // QueryString according to their field type.
            m_SuperValue = QueryBoolean("SuperValue");
        }
    }
    /// <summary>
    /// Loader for ThemeWishDrawConfig_1190, built the same way as the 1170 loader with only the
    /// type and path changed.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeWishDrawConfig_1190Category : ThemeConfigCategory
    {
        /// <summary>
        /// Code reading Instance before EndInit has run gets null. It must wait for loading to
        /// finish or check for null.
        /// </summary>
        public static ThemeWishDrawConfig_1190Category Instance;

        public override System.Type ConfigType { get { return typeof(ThemeWishDrawConfig_1190); } }
        public override string ConfigFile { get { return "Theme/ThemeWishDrawConfig_1190"; } }

        /// <summary>
        /// Setting Instance before base.EndInit would expose the object while the base is still
        /// finishing it.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 1190 table, identical in columns and loading order to the classes above.
    /// </summary>
    public class ThemeWishDrawConfig_1190 : ThemeConfig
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
        protected bool m_SuperValue;
        /// <summary>
        /// The first property read on an instance of this class, of any column, runs Initialize.
        /// Constructing the object alone loads nothing.
        /// </summary>
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public bool SuperValue { get { Initialize(); return m_SuperValue; } protected set { m_SuperValue = value; } }

        public ThemeWishDrawConfig_1190()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Fields are filled and then the base is initialized, matching the other row classes.
        /// Swapping these two calls would let the base see unfilled columns.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        /// <summary>
        /// Keeps the same no-inline, no-optimization settings as the other row classes' fill
        /// methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            // Example: if BonusId1 and BonusNum1 come back as 0, the getters simply return 0. This
            // code gives zero no special meaning.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_SuperValue = QueryBoolean("SuperValue");
        }
    }
    /// <summary>
    /// Loader for ThemeWishDrawConfig_1210. ConfigType and ConfigFile are its only differences from
    /// the neighbouring loaders.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeWishDrawConfig_1210Category : ThemeConfigCategory
    {
        /// <summary>
        /// A separate static from the other loaders' Instance fields, so each table has its own
        /// global handle.
        /// </summary>
        public static ThemeWishDrawConfig_1210Category Instance;

        public override System.Type ConfigType { get { return typeof(ThemeWishDrawConfig_1210); } }
        public override string ConfigFile { get { return "Theme/ThemeWishDrawConfig_1210"; } }

        /// <summary>
        /// Same ordering as the other loaders: the base finishes first, and then the global
        /// reference is published.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 1210 table. Its columns are read lazily in one batch, like the classes
    /// above.
    /// </summary>
    public class ThemeWishDrawConfig_1210 : ThemeConfig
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
        protected bool m_SuperValue;
        /// <summary>
        /// Every getter in this block pays for one Initialize call. After the first call, that call
        /// returns early as long as m_Initialized is set.
        /// </summary>
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public bool SuperValue { get { Initialize(); return m_SuperValue; } protected set { m_SuperValue = value; } }

        public ThemeWishDrawConfig_1210()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// If the fill throws partway through, base.Initialize is never reached for that call.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The same seventeen keys in the same order as the other row classes.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_SuperValue = QueryBoolean("SuperValue");
        }
    }
    /// <summary>
    /// Loader for ThemeWishDrawConfig_1230. It points at "Theme/ThemeWishDrawConfig_1230".
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeWishDrawConfig_1230Category : ThemeConfigCategory
    {
        public static ThemeWishDrawConfig_1230Category Instance;

        public override System.Type ConfigType { get { return typeof(ThemeWishDrawConfig_1230); } }
        public override string ConfigFile { get { return "Theme/ThemeWishDrawConfig_1230"; } }

        /// <summary>
        /// Instance becomes non-null only once this method has finished its base call.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 1230 table, with the same layout and lazy loading as the classes above.
    /// </summary>
    public class ThemeWishDrawConfig_1230 : ThemeConfig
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
        protected bool m_SuperValue;
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public bool SuperValue { get { Initialize(); return m_SuperValue; } protected set { m_SuperValue = value; } }

        public ThemeWishDrawConfig_1230()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Same guard, fill and base hand-off as the other row classes, so calling it twice repeats
        /// no work once m_Initialized is true.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The overridden columns are written through setters that skip loading, which avoids
            // re-entering Initialize during the fill.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_SuperValue = QueryBoolean("SuperValue");
        }
    }
    /// <summary>
    /// Loader for ThemeWishDrawConfig_1250, differing from the others only in its row type and
    /// path.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeWishDrawConfig_1250Category : ThemeConfigCategory
    {
        public static ThemeWishDrawConfig_1250Category Instance;

        public override System.Type ConfigType { get { return typeof(ThemeWishDrawConfig_1250); } }
        public override string ConfigFile { get { return "Theme/ThemeWishDrawConfig_1250"; } }

        /// <summary>
        /// As in the other loaders, Instance is set last so it only ever refers to an object that
        /// has finished EndInit.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row type for the 1250 table, matching the other row classes column for column.
    /// </summary>
    public class ThemeWishDrawConfig_1250 : ThemeConfig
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
        protected bool m_SuperValue;
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public bool SuperValue { get { Initialize(); return m_SuperValue; } protected set { m_SuperValue = value; } }

        public ThemeWishDrawConfig_1250()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false when already initialized; otherwise it loads the columns and passes on the
        /// base result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Loads the eight overridden columns first, then the bonus pairs, then SuperValue.
            // Every value comes from its own keyed query.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_SuperValue = QueryBoolean("SuperValue");
        }
    }
    /// <summary>
    /// Loader whose ConfigType is ThemeWishDrawConfig_140 and whose path is
    /// "Theme/ThemeWishDrawConfig_140". It is wired the same way as the other loaders.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeWishDrawConfig_140Category : ThemeConfigCategory
    {
        public static ThemeWishDrawConfig_140Category Instance;

        public override System.Type ConfigType { get { return typeof(ThemeWishDrawConfig_140); } }
        public override string ConfigFile { get { return "Theme/ThemeWishDrawConfig_140"; } }

        /// <summary>
        /// The base EndInit runs first, and then this object becomes
        /// ThemeWishDrawConfig_140Category.Instance.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
