/*
 * Defines row types for a hero-upgrade battle-pass table, plus category classes that bind each
 * numbered row type to its own file under Theme/. Each row class keeps fifteen protected backing
 * fields that are filled lazily. Every public getter first calls Initialize, which on the first
 * pass copies the row's columns into the fields through QueryInt and QueryString and then defers
 * to ThemeConfig.Initialize. Each category reports its row type through ConfigType and its file
 * through ConfigFile, and publishes itself in a static Instance once EndInit has run. The numbered
 * row classes repeat the unnumbered one member for member; only the class names and file paths
 * differ.
 */
namespace ETHotfix
{
    /// <summary>
    /// 豪杰升级战令
    /// </summary>
    public class ThemeHeroGradeConfig : ThemeConfig
    {
        /// <summary>
        /// Backing fields for the five columns that override ThemeConfig members. They hold their
        /// C# defaults (0, or null for m_Product) until InitializeGeneratedFields fills them. Being
        /// protected, they can be read directly without going through Initialize.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_Cond2;
        protected string m_Product;
        /// <summary>
        /// Five reward slots stored as separate id and amount ints: slot n comes from columns
        /// BonusIdn and BonusNumn. Nothing in this class links the two halves of a pair or checks
        /// one against the other.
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

        /// <summary>
        /// Overrides a ThemeConfig property, so code holding the row as a ThemeConfig also gets
        /// this lazily loaded value.
        /// </summary>
        public override int Loops   // 对应的战令循环
        {
            // The Initialize call makes the first read of any property load the whole row. For
            // example, a first read of Cond on a fresh row runs all fifteen queries. Once
            // m_Initialized is true, later reads of Cond or any bonus property return the stored
            // field after a single flag check.
            get { Initialize(); return m_Loops; }
            // The setter only writes the field and does not call Initialize. That lets
            // InitializeGeneratedFields assign through it while Initialize is still running,
            // without re-entering the load.
            protected set { m_Loops = value; }
        }
        public override int No   // 序号
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }
        public override int Cond   // 条件：关卡个数
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }
        public override int Cond2   // 条件2：豪杰碎片
        {
            get { Initialize(); return m_Cond2; }
            protected set { m_Cond2 = value; }
        }
        public override string Product   // 包月卡id
        {
            get { Initialize(); return m_Product; }
            protected set { m_Product = value; }
        }
        /// <summary>
        /// The bonus properties are declared here rather than overridden, so callers must hold this
        /// concrete row type to reach them. A ThemeConfig reference does not expose them.
        /// </summary>
        public int BonusId1   // 奖励1id
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1   // 奖励1量
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2   // 奖励2id
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2   // 奖励2量
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3   // 奖励3id
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
        public int BonusNum3   // 奖励3量
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
        public int BonusId4   // 奖励4id
        {
            get { Initialize(); return m_BonusId4; }
            protected set { m_BonusId4 = value; }
        }
        public int BonusNum4   // 奖励4量
        {
            get { Initialize(); return m_BonusNum4; }
            protected set { m_BonusNum4 = value; }
        }
        public int BonusId5   // 奖励5id
        {
            get { Initialize(); return m_BonusId5; }
            protected set { m_BonusId5 = value; }
        }
        public int BonusNum5   // 奖励5量
        {
            get { Initialize(); return m_BonusNum5; }
            protected set { m_BonusNum5 = value; }
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag at construction. The flag therefore holds for every
        /// instance even before its columns have been read.
        /// </summary>
        public ThemeHeroGradeConfig() /// <summary> 构造函数 </summary>
        {
            /// 运营限定
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false and does nothing when m_Initialized is already true. Otherwise it fills
        /// the local fields and returns whatever base.Initialize returns.
        /// </summary>
        public override bool Initialize() /// <summary> 初始化配置的字段属性 </summary>
        {
            // Every getter calls Initialize on each read, so this check is what keeps repeated
            // reads from re-querying the row once the flag is set.
            if (m_Initialized == true) { return false; }

            // The local columns are loaded before the base call, so the fields are already in
            // place by the time base.Initialize runs.
            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// The attribute tells the JIT neither to optimize nor to inline this method, so it is
        /// compiled as written and keeps its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // The string keys are matched against column names at run time. Renaming a property
            // here does not change which column it reads, and a mistyped key is not caught by the
            // compiler.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            // Product is the only column read as text; the other fourteen are read with QueryInt.
            Product = QueryString("Product");
            // The bonus columns are assigned to their fields directly rather than through the
            // setters. The effect is the same, because each setter only writes its field.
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

    /// <summary>
    /// Every category in this file passes the same argument to ETModel.Config. The value is only
    /// carried by the attribute and is not read anywhere in the code shown.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeHeroGradeConfig_1126Category : ThemeConfigCategory
    {
        /// <summary>
        /// Static handle assigned at the end of EndInit. It stays null until that point, and if a
        /// second instance finishes EndInit, the newer one replaces the first.
        /// </summary>
        public static ThemeHeroGradeConfig_1126Category Instance;

        /// <summary>
        /// Names the row class this category is bound to. It must agree with ConfigFile, so adding
        /// or renaming a variant means changing both.
        /// </summary>
        public override System.Type ConfigType { get { return typeof(ThemeHeroGradeConfig_1126); } }

        /// <summary>
        /// Relative path made of the Theme folder and the same suffix as the row class, so file and
        /// class names line up one to one.
        /// </summary>
        public override string ConfigFile { get { return "Theme/ThemeHeroGradeConfig_1126"; } }

        /// <summary>
        /// Instance is set only after base.EndInit returns. Any code that sees a non-null Instance
        /// therefore finds the base part of loading complete; if base.EndInit throws, Instance is
        /// left unchanged.
        /// </summary>
        public override void EndInit() { base.EndInit(); Instance = this; }
    }

    /// <summary>
    /// 豪杰升级战令
    /// </summary>
    public class ThemeHeroGradeConfig_1126 : ThemeConfig
    {
        /// <summary>
        /// The same fifteen backing fields as ThemeHeroGradeConfig. They are declared again because
        /// this class derives from ThemeConfig directly, not from that class.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_Cond2;
        protected string m_Product;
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

        /// <summary>
        /// As in the unnumbered row class, each getter triggers the lazy load and each protected
        /// setter just stores the value.
        /// </summary>
        public override int Loops   // 对应的战令循环
        {
            get { Initialize(); return m_Loops; }
            protected set { m_Loops = value; }
        }
        public override int No   // 序号
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }
        public override int Cond   // 条件：关卡个数
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }
        public override int Cond2   // 条件2：豪杰碎片
        {
            get { Initialize(); return m_Cond2; }
            protected set { m_Cond2 = value; }
        }
        public override string Product   // 包月卡id
        {
            get { Initialize(); return m_Product; }
            protected set { m_Product = value; }
        }
        /// <summary>
        /// Slot 1 of the five id/amount reward pairs. Like the other bonus properties, it exists
        /// only on this concrete type.
        /// </summary>
        public int BonusId1   // 奖励1id
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1   // 奖励1量
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2   // 奖励2id
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2   // 奖励2量
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3   // 奖励3id
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
        public int BonusNum3   // 奖励3量
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
        public int BonusId4   // 奖励4id
        {
            get { Initialize(); return m_BonusId4; }
            protected set { m_BonusId4 = value; }
        }
        public int BonusNum4   // 奖励4量
        {
            get { Initialize(); return m_BonusNum4; }
            protected set { m_BonusNum4 = value; }
        }
        public int BonusId5   // 奖励5id
        {
            get { Initialize(); return m_BonusId5; }
            protected set { m_BonusId5 = value; }
        }
        public int BonusNum5   // 奖励5量
        {
            get { Initialize(); return m_BonusNum5; }
            protected set { m_BonusNum5 = value; }
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag as soon as the row object is created, before any
        /// column is read.
        /// </summary>
        public ThemeHeroGradeConfig_1126() /// <summary> 构造函数 </summary>
        {
            /// 运营限定
            m_HasBonus = true;
        }

        /// <summary>
        /// Same lazy-load contract as ThemeHeroGradeConfig.Initialize: false on repeat calls,
        /// otherwise the result of base.Initialize once the local fields are filled.
        /// </summary>
        public override bool Initialize() /// <summary> 初始化配置的字段属性 </summary>
        {
            // Once m_Initialized is true, this early return makes every getter a flag check plus a
            // field read.
            if (m_Initialized == true) { return false; }

            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// Kept unoptimized and uninlined by the JIT, like the other InitializeGeneratedFields
        /// methods in this file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // Column keys are identical across all variants. Only the file named by each category
            // differs, so one table layout serves every numbered theme.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            Product = QueryString("Product");
            // Ten bonus reads, two per slot, written straight to the backing fields.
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

    /// <summary>
    /// Category for the _1175 variant, carrying the same Config argument as the others.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeHeroGradeConfig_1175Category : ThemeConfigCategory
    {
        /// <summary>
        /// Null until this category's EndInit completes.
        /// </summary>
        public static ThemeHeroGradeConfig_1175Category Instance;

        /// <summary>
        /// Must name ThemeHeroGradeConfig_1175 so the row type matches the file given by
        /// ConfigFile.
        /// </summary>
        public override System.Type ConfigType { get { return typeof(ThemeHeroGradeConfig_1175); } }

        public override string ConfigFile { get { return "Theme/ThemeHeroGradeConfig_1175"; } }

        /// <summary>
        /// The base finishes its load before the static handle is published.
        /// </summary>
        public override void EndInit() { base.EndInit(); Instance = this; }
    }

    /// <summary>
    /// 豪杰升级战令
    /// </summary>
    public class ThemeHeroGradeConfig_1175 : ThemeConfig
    {
        /// <summary>
        /// An independent copy of the fifteen-field layout, with no shared base beyond ThemeConfig.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_Cond2;
        protected string m_Product;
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

        /// <summary>
        /// Override of the ThemeConfig member; reading it loads the row on first use.
        /// </summary>
        public override int Loops   // 对应的战令循环
        {
            get { Initialize(); return m_Loops; }
            protected set { m_Loops = value; }
        }
        public override int No   // 序号
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }
        public override int Cond   // 条件：关卡个数
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }
        public override int Cond2   // 条件2：豪杰碎片
        {
            get { Initialize(); return m_Cond2; }
            protected set { m_Cond2 = value; }
        }
        public override string Product   // 包月卡id
        {
            get { Initialize(); return m_Product; }
            protected set { m_Product = value; }
        }
        public int BonusId1   // 奖励1id
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1   // 奖励1量
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2   // 奖励2id
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2   // 奖励2量
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3   // 奖励3id
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
        public int BonusNum3   // 奖励3量
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
        public int BonusId4   // 奖励4id
        {
            get { Initialize(); return m_BonusId4; }
            protected set { m_BonusId4 = value; }
        }
        public int BonusNum4   // 奖励4量
        {
            get { Initialize(); return m_BonusNum4; }
            protected set { m_BonusNum4 = value; }
        }
        public int BonusId5   // 奖励5id
        {
            get { Initialize(); return m_BonusId5; }
            protected set { m_BonusId5 = value; }
        }
        public int BonusNum5   // 奖励5量
        {
            get { Initialize(); return m_BonusNum5; }
            protected set { m_BonusNum5 = value; }
        }

        /// <summary>
        /// Flag set at construction, independent of the loaded columns.
        /// </summary>
        public ThemeHeroGradeConfig_1175() /// <summary> 构造函数 </summary>
        {
            /// 运营限定
            m_HasBonus = true;
        }

        /// <summary>
        /// Loads the local columns, then hands over to base.Initialize; repeat calls return false.
        /// </summary>
        public override bool Initialize() /// <summary> 初始化配置的字段属性 </summary>
        {
            if (m_Initialized == true) { return false; }

            // Runs before the base call, so the fields are filled when base.Initialize starts.
            InitializeGeneratedFields();

            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // Keys are matched as strings at run time. Keep them in step with the table's column
            // names.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            // Product is again the only text column in this row type.
            Product = QueryString("Product");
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

    /// <summary>
    /// Category for the _1216 variant.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeHeroGradeConfig_1216Category : ThemeConfigCategory
    {
        /// <summary>
        /// Replaced by whichever _1216 category instance completes EndInit last.
        /// </summary>
        public static ThemeHeroGradeConfig_1216Category Instance;

        /// <summary>
        /// Must stay paired with the _1216 path in ConfigFile.
        /// </summary>
        public override System.Type ConfigType { get { return typeof(ThemeHeroGradeConfig_1216); } }

        public override string ConfigFile { get { return "Theme/ThemeHeroGradeConfig_1216"; } }

        public override void EndInit() { base.EndInit(); Instance = this; }
    }

    /// <summary>
    /// 豪杰升级战令
    /// </summary>
    public class ThemeHeroGradeConfig_1216 : ThemeConfig
    {
        /// <summary>
        /// Backing fields for the _1216 rows, laid out exactly as in the other variants.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_Cond2;
        protected string m_Product;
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

        public override int Loops   // 对应的战令循环
        {
            get { Initialize(); return m_Loops; }
            protected set { m_Loops = value; }
        }
        public override int No   // 序号
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }
        public override int Cond   // 条件：关卡个数
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }
        public override int Cond2   // 条件2：豪杰碎片
        {
            get { Initialize(); return m_Cond2; }
            protected set { m_Cond2 = value; }
        }
        public override string Product   // 包月卡id
        {
            get { Initialize(); return m_Product; }
            protected set { m_Product = value; }
        }
        public int BonusId1   // 奖励1id
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1   // 奖励1量
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2   // 奖励2id
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2   // 奖励2量
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3   // 奖励3id
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
        public int BonusNum3   // 奖励3量
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
        public int BonusId4   // 奖励4id
        {
            get { Initialize(); return m_BonusId4; }
            protected set { m_BonusId4 = value; }
        }
        public int BonusNum4   // 奖励4量
        {
            get { Initialize(); return m_BonusNum4; }
            protected set { m_BonusNum4 = value; }
        }
        public int BonusId5   // 奖励5id
        {
            get { Initialize(); return m_BonusId5; }
            protected set { m_BonusId5 = value; }
        }
        public int BonusNum5   // 奖励5量
        {
            get { Initialize(); return m_BonusNum5; }
            protected set { m_BonusNum5 = value; }
        }

        /// <summary>
        /// Sets m_HasBonus on every _1216 row as soon as it is created.
        /// </summary>
        public ThemeHeroGradeConfig_1216() /// <summary> 构造函数 </summary>
        {
            /// 运营限定
            m_HasBonus = true;
        }

        /// <summary>
        /// Repeat calls return false; the first call fills the fields and then returns the base
        /// result.
        /// </summary>
        public override bool Initialize() /// <summary> 初始化配置的字段属性 </summary>
        {
            if (m_Initialized == true) { return false; }

            InitializeGeneratedFields();

            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // Fifteen reads in all: fourteen ints and one string.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            Product = QueryString("Product");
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

    /// <summary>
    /// Category for the _17007 variant.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeHeroGradeConfig_17007Category : ThemeConfigCategory
    {
        public static ThemeHeroGradeConfig_17007Category Instance;

        /// <summary>
        /// Binds this category to ThemeHeroGradeConfig_17007 rows.
        /// </summary>
        public override System.Type ConfigType { get { return typeof(ThemeHeroGradeConfig_17007); } }

        public override string ConfigFile { get { return "Theme/ThemeHeroGradeConfig_17007"; } }

        /// <summary>
        /// Publishes Instance only after base loading is done.
        /// </summary>
        public override void EndInit() { base.EndInit(); Instance = this; }
    }

    /// <summary>
    /// 豪杰升级战令
    /// </summary>
    public class ThemeHeroGradeConfig_17007 : ThemeConfig
    {
        /// <summary>
        /// Fifteen backing fields for the _17007 rows.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_Cond2;
        protected string m_Product;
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

        public override int Loops   // 对应的战令循环
        {
            get { Initialize(); return m_Loops; }
            protected set { m_Loops = value; }
        }
        public override int No   // 序号
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }
        public override int Cond   // 条件：关卡个数
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }
        public override int Cond2   // 条件2：豪杰碎片
        {
            get { Initialize(); return m_Cond2; }
            protected set { m_Cond2 = value; }
        }
        public override string Product   // 包月卡id
        {
            get { Initialize(); return m_Product; }
            protected set { m_Product = value; }
        }
        public int BonusId1   // 奖励1id
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1   // 奖励1量
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2   // 奖励2id
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2   // 奖励2量
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3   // 奖励3id
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
        public int BonusNum3   // 奖励3量
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
        public int BonusId4   // 奖励4id
        {
            get { Initialize(); return m_BonusId4; }
            protected set { m_BonusId4 = value; }
        }
        public int BonusNum4   // 奖励4量
        {
            get { Initialize(); return m_BonusNum4; }
            protected set { m_BonusNum4 = value; }
        }
        public int BonusId5   // 奖励5id
        {
            get { Initialize(); return m_BonusId5; }
            protected set { m_BonusId5 = value; }
        }
        public int BonusNum5   // 奖励5量
        {
            get { Initialize(); return m_BonusNum5; }
            protected set { m_BonusNum5 = value; }
        }

        /// <summary>
        /// Marks each _17007 row with m_HasBonus at construction.
        /// </summary>
        public ThemeHeroGradeConfig_17007() /// <summary> 构造函数 </summary>
        {
            /// 运营限定
            m_HasBonus = true;
        }

        /// <summary>
        /// Guarded lazy load, identical to the other row classes.
        /// </summary>
        public override bool Initialize() /// <summary> 初始化配置的字段属性 </summary>
        {
            if (m_Initialized == true) { return false; }

            InitializeGeneratedFields();

            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // Same column keys as every other variant.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            Product = QueryString("Product");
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

    /// <summary>
    /// Category for the _17009 variant.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeHeroGradeConfig_17009Category : ThemeConfigCategory
    {
        public static ThemeHeroGradeConfig_17009Category Instance;

        /// <summary>
        /// Must match the _17009 row class and the path below.
        /// </summary>
        public override System.Type ConfigType { get { return typeof(ThemeHeroGradeConfig_17009); } }

        public override string ConfigFile { get { return "Theme/ThemeHeroGradeConfig_17009"; } }

        public override void EndInit() { base.EndInit(); Instance = this; }
    }

    /// <summary>
    /// 豪杰升级战令
    /// </summary>
    public class ThemeHeroGradeConfig_17009 : ThemeConfig
    {
        /// <summary>
        /// Fifteen backing fields for the _17009 rows.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_Cond2;
        protected string m_Product;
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

        public override int Loops   // 对应的战令循环
        {
            get { Initialize(); return m_Loops; }
            protected set { m_Loops = value; }
        }
        public override int No   // 序号
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }
        public override int Cond   // 条件：关卡个数
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }
        public override int Cond2   // 条件2：豪杰碎片
        {
            get { Initialize(); return m_Cond2; }
            protected set { m_Cond2 = value; }
        }
        public override string Product   // 包月卡id
        {
            get { Initialize(); return m_Product; }
            protected set { m_Product = value; }
        }
        public int BonusId1   // 奖励1id
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1   // 奖励1量
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2   // 奖励2id
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2   // 奖励2量
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3   // 奖励3id
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
        public int BonusNum3   // 奖励3量
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
        public int BonusId4   // 奖励4id
        {
            get { Initialize(); return m_BonusId4; }
            protected set { m_BonusId4 = value; }
        }
        public int BonusNum4   // 奖励4量
        {
            get { Initialize(); return m_BonusNum4; }
            protected set { m_BonusNum4 = value; }
        }
        public int BonusId5   // 奖励5id
        {
            get { Initialize(); return m_BonusId5; }
            protected set { m_BonusId5 = value; }
        }
        public int BonusNum5   // 奖励5量
        {
            get { Initialize(); return m_BonusNum5; }
            protected set { m_BonusNum5 = value; }
        }

        public ThemeHeroGradeConfig_17009() /// <summary> 构造函数 </summary>
        {
            /// 运营限定
            m_HasBonus = true;
        }

        /// <summary>
        /// Fills the _17009 fields once, then defers to the base.
        /// </summary>
        public override bool Initialize() /// <summary> 初始化配置的字段属性 </summary>
        {
            if (m_Initialized == true) { return false; }

            InitializeGeneratedFields();

            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // Assignments through the setters do not re-enter Initialize, because the setters only
            // store.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            Product = QueryString("Product");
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

    /// <summary>
    /// Category for the _17022 variant.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeHeroGradeConfig_17022Category : ThemeConfigCategory
    {
        public static ThemeHeroGradeConfig_17022Category Instance;

        public override System.Type ConfigType { get { return typeof(ThemeHeroGradeConfig_17022); } }

        public override string ConfigFile { get { return "Theme/ThemeHeroGradeConfig_17022"; } }

        /// <summary>
        /// Instance becomes non-null only after base.EndInit returns.
        /// </summary>
        public override void EndInit() { base.EndInit(); Instance = this; }
    }

    /// <summary>
    /// 豪杰升级战令
    /// </summary>
    public class ThemeHeroGradeConfig_17022 : ThemeConfig
    {
        /// <summary>
        /// Fifteen backing fields for the _17022 rows.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_Cond2;
        protected string m_Product;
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

        public override int Loops   // 对应的战令循环
        {
            get { Initialize(); return m_Loops; }
            protected set { m_Loops = value; }
        }
        public override int No   // 序号
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }
        public override int Cond   // 条件：关卡个数
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }
        public override int Cond2   // 条件2：豪杰碎片
        {
            get { Initialize(); return m_Cond2; }
            protected set { m_Cond2 = value; }
        }
        public override string Product   // 包月卡id
        {
            get { Initialize(); return m_Product; }
            protected set { m_Product = value; }
        }
        public int BonusId1   // 奖励1id
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
        public int BonusNum1   // 奖励1量
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
        public int BonusId2   // 奖励2id
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
        public int BonusNum2   // 奖励2量
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
        public int BonusId3   // 奖励3id
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
        public int BonusNum3   // 奖励3量
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
        public int BonusId4   // 奖励4id
        {
            get { Initialize(); return m_BonusId4; }
            protected set { m_BonusId4 = value; }
        }
        public int BonusNum4   // 奖励4量
        {
            get { Initialize(); return m_BonusNum4; }
            protected set { m_BonusNum4 = value; }
        }
        public int BonusId5   // 奖励5id
        {
            get { Initialize(); return m_BonusId5; }
            protected set { m_BonusId5 = value; }
        }
        public int BonusNum5   // 奖励5量
        {
            get { Initialize(); return m_BonusNum5; }
            protected set { m_BonusNum5 = value; }
        }

        public ThemeHeroGradeConfig_17022() /// <summary> 构造函数 </summary>
        {
            /// 运营限定
            m_HasBonus = true;
        }

        /// <summary>
        /// The first call loads the fields; any later call returns false at the guard.
        /// </summary>
        public override bool Initialize() /// <summary> 初始化配置的字段属性 </summary>
        {
            if (m_Initialized == true) { return false; }

            InitializeGeneratedFields();

            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // Same fifteen column keys, read in the same order as in the other variants.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            Product = QueryString("Product");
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

    /// <summary>
    /// Category for the _17032 variant, carrying the same Config argument as the others.
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class ThemeHeroGradeConfig_17032Category : ThemeConfigCategory
    {
        /// <summary>
        /// Static handle for the _17032 category, null until its EndInit finishes.
        /// </summary>
        public static ThemeHeroGradeConfig_17032Category Instance;

        /// <summary>
        /// Names ThemeHeroGradeConfig_17032 as the row type for entries in the _17032 file.
        /// </summary>
        public override System.Type ConfigType { get { return typeof(ThemeHeroGradeConfig_17032); } }

        /// <summary>
        /// Path follows the same Theme/ plus class-suffix pattern as every other category here.
        /// </summary>
        public override string ConfigFile { get { return "Theme/ThemeHeroGradeConfig_17032"; } }

        /// <summary>
        /// Publishes this category only after base.EndInit has run, so the base part of loading is
        /// already complete when Instance is read.
        /// </summary>
        public override void EndInit() { base.EndInit(); Instance = this; }
    }
}
