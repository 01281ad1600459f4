/*
 * Defines typed rows and their loader categories for two families of theme gift configuration:
 * ThemeConfig-based gift rows and ThemeTaskConfig-based task rows. Each row class exposes its
 * columns as properties whose getters call Initialize before returning a protected backing field.
 * On a pass where m_Initialized is not yet set, Initialize copies every column out of the row with
 * QueryInt or QueryString and then returns whatever the base Initialize returns. Each category
 * class returns its row type and a resource path, and after the base EndInit completes it stores
 * itself in a static Instance field.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson;
using Newtonsoft.Json;

namespace ETHotfix
{
    /// <summary>
    /// Gift row with the eight overridden columns Loops, No, Name, Reset, Cond, Product, Price and
    /// Icon, plus three bonus id/count pairs declared here. Every column is filled lazily: the
    /// first getter read on a new instance loads all fourteen fields at once, not just the one
    /// being read.
    /// </summary>
    public class ThemeGiftConfig_3 : ThemeConfig
    {
        /// <summary>
        ///循环周期
        ///</summary>
        protected int m_Loops;

        /// <summary>
        /// Overrides the base Loops. The getter guarantees a load attempt before the value is
        /// returned; the protected setter keeps assignment inside this class and its subclasses.
        /// </summary>
        public override int Loops
        {
            get
            {
                // The bool result of Initialize is discarded; only its side effect of filling the
                // fields matters here. Once m_Initialized is set, this call returns at its first
                // check, so a read costs one flag test plus the field access.
                Initialize();
                return this.m_Loops;
            }
            protected set
            {
                // Stores the value without calling Initialize. That is what lets
                // InitializeGeneratedFields assign through this setter without starting another
                // load.
                m_Loops = value;
            }
        }

        /// <summary>
        ///期数
        ///</summary>
        protected int m_No;

        public override int No
        {
            get
            {
                // Like every getter in this class, this calls Initialize even when the caller
                // wants only one column. Reading No, Name and Icon in a row therefore performs one
                // load followed by cheap flag checks, provided the flag has been set by then.
                Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        ///名称国际化
        ///</summary>
        protected string m_Name;

        public override string Name
        {
            get
            {
                // A string column, so the field is null until InitializeGeneratedFields has
                // assigned it from QueryString. Callers that read m_Name directly before any
                // getter runs get null rather than a value from the row.
                Initialize();
                return this.m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }

        /// <summary>
        ///重置时间戳（activeId）
        ///</summary>
        protected int m_Reset;

        public override int Reset
        {
            get
            {
                // Reset is an int column read through QueryInt like Loops, No, Cond and Price.
                // Only Name, Product and Icon go through QueryString in this class.
                Initialize();
                return this.m_Reset;
            }
            protected set
            {
                m_Reset = value;
            }
        }

        /// <summary>
        ///激活所需探险次数
        ///</summary>
        protected int m_Cond;

        public override int Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        ///激励广告对应产品id
        ///</summary>
        protected string m_Product;

        public override string Product
        {
            get
            {
                // Product and Price are loaded independently from separate column keys. Nothing in
                // this class checks their values against each other, so any relation between them
                // holds only if the row data provides it.
                Initialize();
                return this.m_Product;
            }
            protected set
            {
                m_Product = value;
            }
        }

        /// <summary>
        ///钻石价格(product存在时为0)
        ///</summary>
        protected int m_Price;

        public override int Price
        {
            get
            {
                Initialize();
                return this.m_Price;
            }
            protected set
            {
                m_Price = value;
            }
        }

        /// <summary>
        ///图标
        ///</summary>
        protected string m_Icon;

        public override string Icon
        {
            get
            {
                Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        ///奖励1
        ///</summary>
        protected int m_BonusId1;

        /// <summary>
        /// A new property, not an override; the bonus pairs exist only on this row type. The getter
        /// follows the same load-then-return pattern as the overridden columns.
        /// </summary>
        public int BonusId1
        {
            get
            {
                // Worked example: on a new instance, the first read of BonusId1 finds
                // m_Initialized unset, fills all fourteen fields, calls base.Initialize, and only
                // then returns m_BonusId1. A later read of BonusNum3 reuses that load if the flag
                // was set meanwhile.
                Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        ///奖励1数量
        ///</summary>
        protected int m_BonusNum1;

        public int BonusNum1
        {
            get
            {
                Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        /// <summary>
        ///奖励2
        ///</summary>
        protected int m_BonusId2;

        public int BonusId2
        {
            get
            {
                Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        /// <summary>
        ///奖励2数量
        ///</summary>
        protected int m_BonusNum2;

        public int BonusNum2
        {
            get
            {
                Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        /// <summary>
        ///奖励3
        ///</summary>
        protected int m_BonusId3;

        public int BonusId3
        {
            get
            {
                Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        /// <summary>
        ///奖励3数量
        ///</summary>
        protected int m_BonusNum3;

        public int BonusNum3
        {
            get
            {
                Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Sets the base field m_HasBonus during construction, so it is true from the moment the
        /// object exists, before any lazy load has run.
        /// </summary>
        public ThemeGiftConfig_3()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false at once when m_Initialized is already set. Otherwise it copies this
        /// class's columns and hands the return value over to base.Initialize. This method never
        /// sets m_Initialized itself, so stopping repeat loads depends on the base call or other
        /// code setting that flag.
        /// </summary>
        public override bool Initialize()
        {
            // The early exit is what makes the getters cheap after the first load. Without it,
            // every property read would re-query all columns from the row.
            if (this.m_Initialized)
            {
                return false;
            }
            
            // The derived columns are filled before the base step runs. Keep this call ahead of
            // base.Initialize so that this class's fields are populated by the time the base call
            // returns.
            InitializeGeneratedFields();
            
            return base.Initialize();
        }

        /// <summary>
        /// Prevents the JIT from inlining this method into Initialize and from optimizing its body,
        /// so it stays a separate, unoptimized method at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            // Assigns through the override setter, which stores into m_Loops. Only setters may be
            // used in this method: reading any getter here would call Initialize while
            // m_Initialized is still unset, re-entering this method without end.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            // The key strings are separate literals that happen to match the property names.
            // Renaming a property does not change the column it reads, and renaming a column in
            // the data needs a matching change here.
            this.Name = this.QueryString("Name");
            this.Reset = this.QueryInt("Reset");
            this.Cond = this.QueryInt("Cond");
            this.Product = this.QueryString("Product");
            this.Price = this.QueryInt("Price");
            this.Icon = this.QueryString("Icon");
            // The bonus pairs are written straight into their backing fields instead of through
            // setters. Both routes end in the same field, since each setter only stores its value.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            // Last column loaded. Adding a column to this row means declaring a field and property
            // above and adding the matching Query call in this method; otherwise the new field
            // stays at its default.
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }

    }


    /// <summary>
    /// Category for ThemeGiftConfig_4 rows. It is tagged with ConfigAttribute(AConfigType.Share)
    /// and derives from ThemeConfigCategory, which supplies the loading behaviour it extends here.
    /// </summary>
    [ConfigAttribute(AConfigType.Share)]
    public class ThemeGiftConfig_4Category : ThemeConfigCategory
    {
        /// <summary>
        /// Static reference to the most recent category whose EndInit has finished. It is null
        /// before any EndInit, and each later EndInit replaces it, so with two instances the last
        /// one to finish wins.
        /// </summary>
        public static ThemeGiftConfig_4Category Instance;
        
        public override Type ConfigType
        {
            // Pairs with ConfigFile below: this names the row class, ThemeGiftConfig_4, and the
            // path names the resource those rows come from.
            get { return typeof(ThemeGiftConfig_4); }
        }

        public override string ConfigFile
        {
            // Relative resource path under Theme with no extension. It must stay in step with the
            // row type returned above, since both describe the same table.
            get { return "Theme/ThemeGiftConfig_4"; }
        }

        /// <summary>
        /// Runs base.EndInit before publishing. Code reading Instance therefore only ever sees a
        /// category whose base EndInit has returned; if the base call throws, Instance keeps its
        /// previous value.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Gift row with the same overridden columns as ThemeGiftConfig_3 and a fourth bonus pair,
    /// BonusId4 and BonusNum4. One load therefore fills sixteen fields instead of fourteen.
    /// </summary>
    public class ThemeGiftConfig_4 : ThemeConfig
    {
        /// <summary>
        ///循环周期
        ///</summary>
        protected int m_Loops;

        public override int Loops
        {
            get
            {
                // Calls Initialize so a read on a new row triggers the full column load first. The
                // result of that call is not needed here.
                Initialize();
                return this.m_Loops;
            }
            protected set
            {
                // Plain store with no Initialize call, which keeps assignment from
                // InitializeGeneratedFields free of re-entry.
                m_Loops = value;
            }
        }

        /// <summary>
        ///期数
        ///</summary>
        protected int m_No;

        public override int No
        {
            get
            {
                Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        ///名称国际化
        ///</summary>
        protected string m_Name;

        public override string Name
        {
            get
            {
                // m_Name stays null until the load assigns it. The getter ensures a load has been
                // attempted before the value is handed out.
                Initialize();
                return this.m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }

        /// <summary>
        ///重置时间戳（activeId）
        ///</summary>
        protected int m_Reset;

        public override int Reset
        {
            get
            {
                Initialize();
                return this.m_Reset;
            }
            protected set
            {
                m_Reset = value;
            }
        }

        /// <summary>
        ///激活所需探险次数
        ///</summary>
        protected int m_Cond;

        public override int Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        ///激励广告对应产品id
        ///</summary>
        protected string m_Product;

        public override string Product
        {
            get
            {
                // Product is a string column loaded by QueryString. Its relation to Price is not
                // checked anywhere in this class.
                Initialize();
                return this.m_Product;
            }
            protected set
            {
                m_Product = value;
            }
        }

        /// <summary>
        ///钻石价格(product存在时为0)
        ///</summary>
        protected int m_Price;

        public override int Price
        {
            get
            {
                Initialize();
                return this.m_Price;
            }
            protected set
            {
                m_Price = value;
            }
        }

        /// <summary>
        ///图标
        ///</summary>
        protected string m_Icon;

        public override string Icon
        {
            get
            {
                Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        ///奖励1
        ///</summary>
        protected int m_BonusId1;

        public int BonusId1
        {
            get
            {
                Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        ///奖励1数量
        ///</summary>
        protected int m_BonusNum1;

        public int BonusNum1
        {
            get
            {
                Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        /// <summary>
        ///奖励2
        ///</summary>
        protected int m_BonusId2;

        public int BonusId2
        {
            get
            {
                Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        /// <summary>
        ///奖励2数量
        ///</summary>
        protected int m_BonusNum2;

        public int BonusNum2
        {
            get
            {
                Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        /// <summary>
        ///奖励3
        ///</summary>
        protected int m_BonusId3;

        public int BonusId3
        {
            get
            {
                Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        /// <summary>
        ///奖励3数量
        ///</summary>
        protected int m_BonusNum3;

        public int BonusNum3
        {
            get
            {
                Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        ///奖励4
        ///</summary>
        protected int m_BonusId4;

        /// <summary>
        /// Fourth bonus id, present only on this row type in this document. It has the same lazy
        /// getter and protected setter as the first three pairs.
        /// </summary>
        public int BonusId4
        {
            get
            {
                // Worked example: reading BonusId4 first on a new row runs all sixteen assignments
                // in InitializeGeneratedFields, including the three earlier pairs, before
                // returning m_BonusId4.
                Initialize();
                return this.m_BonusId4;
            }
            protected set
            {
                m_BonusId4 = value;
            }
        }

        /// <summary>
        ///奖励4数量
        ///</summary>
        protected int m_BonusNum4;

        public int BonusNum4
        {
            get
            {
                Initialize();
                return this.m_BonusNum4;
            }
            protected set
            {
                m_BonusNum4 = value;
            }
        }

        /// <summary>
        /// Marks the row as having bonus data through the base field m_HasBonus, set during
        /// construction before any property is read.
        /// </summary>
        public ThemeGiftConfig_4()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Same guard-then-load shape as the other rows. It returns false when already initialized;
        /// otherwise it fills sixteen fields and returns the base result.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            
            // Copies this class's columns before the base step. Moving it after base.Initialize
            // would change which fields are populated while the base call runs.
            InitializeGeneratedFields();
            
            return base.Initialize();
        }

        /// <summary>
        /// Excluded from inlining and optimization by the JIT, so it keeps its own frame when
        /// called from Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            // Setter-based assignment stores into m_Loops. Reading a getter anywhere in this
            // method would call Initialize again before m_Initialized changes.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Name = this.QueryString("Name");
            this.Reset = this.QueryInt("Reset");
            this.Cond = this.QueryInt("Cond");
            this.Product = this.QueryString("Product");
            this.Price = this.QueryInt("Price");
            this.Icon = this.QueryString("Icon");
            // From here on the bonus columns go straight into backing fields, with the same result
            // as using the protected setters.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
            // The fourth pair uses the keys BonusId4 and BonusNum4. These are the only loads that
            // differ from ThemeGiftConfig_3's field list.
            this.m_BonusId4 = this.QueryInt("BonusId4");
            this.m_BonusNum4 = this.QueryInt("BonusNum4");
        }

    }
    /// <summary>
    /// Category for ThemeGiftConfig_CampWar rows. It is shared-tagged like the other categories and
    /// follows the same type, path and EndInit pattern.
    /// </summary>
    [ConfigAttribute(AConfigType.Share)]
    public class ThemeGiftConfig_CampWarCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit runs, then overwritten by each category instance that completes
        /// EndInit.
        /// </summary>
        public static ThemeGiftConfig_CampWarCategory Instance;
        
        public override Type ConfigType
        {
            // Row class for this category. It must match the table found at ConfigFile, since both
            // describe the same data.
            get { return typeof(ThemeGiftConfig_CampWar); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeGiftConfig_CampWar"; }
        }

        public override void EndInit()
        {
            // The base step completes first; only then is this category made reachable through the
            // static field.
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Gift row with exactly the column set of ThemeGiftConfig_3, with three bonus pairs and no
    /// fourth. It is filled lazily on the first getter read.
    /// </summary>
    public class ThemeGiftConfig_CampWar : ThemeConfig
    {
        /// <summary>
        ///循环周期
        ///</summary>
        protected int m_Loops;

        public override int Loops
        {
            get
            {
                // The getter calls Initialize before returning, so the first read of any column on
                // a new instance loads all of them.
                Initialize();
                return this.m_Loops;
            }
            protected set
            {
                m_Loops = value;
            }
        }

        /// <summary>
        ///期数
        ///</summary>
        protected int m_No;

        public override int No
        {
            get
            {
                Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        ///名称国际化
        ///</summary>
        protected string m_Name;

        public override string Name
        {
            get
            {
                // String column; the field holds null until the first load assigns it.
                Initialize();
                return this.m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }

        /// <summary>
        ///重置时间戳（activeId）
        ///</summary>
        protected int m_Reset;

        public override int Reset
        {
            get
            {
                Initialize();
                return this.m_Reset;
            }
            protected set
            {
                m_Reset = value;
            }
        }

        /// <summary>
        ///激活所需探险次数
        ///</summary>
        protected int m_Cond;

        public override int Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        ///激励广告对应产品id
        ///</summary>
        protected string m_Product;

        public override string Product
        {
            get
            {
                // Product and Price are separate columns; no cross-check between them is made in
                // this class.
                Initialize();
                return this.m_Product;
            }
            protected set
            {
                m_Product = value;
            }
        }

        /// <summary>
        ///钻石价格(product存在时为0)
        ///</summary>
        protected int m_Price;

        public override int Price
        {
            get
            {
                Initialize();
                return this.m_Price;
            }
            protected set
            {
                m_Price = value;
            }
        }

        /// <summary>
        ///图标
        ///</summary>
        protected string m_Icon;

        public override string Icon
        {
            get
            {
                Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        ///奖励1
        ///</summary>
        protected int m_BonusId1;

        public int BonusId1
        {
            get
            {
                // Lazy read of the first bonus id, following the same pattern as every other
                // property in the class.
                Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        ///奖励1数量
        ///</summary>
        protected int m_BonusNum1;

        public int BonusNum1
        {
            get
            {
                Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        /// <summary>
        ///奖励2
        ///</summary>
        protected int m_BonusId2;

        public int BonusId2
        {
            get
            {
                Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        /// <summary>
        ///奖励2数量
        ///</summary>
        protected int m_BonusNum2;

        public int BonusNum2
        {
            get
            {
                Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        /// <summary>
        ///奖励3
        ///</summary>
        protected int m_BonusId3;

        public int BonusId3
        {
            get
            {
                Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        /// <summary>
        ///奖励3数量
        ///</summary>
        protected int m_BonusNum3;

        public int BonusNum3
        {
            get
            {
                Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Sets m_HasBonus in the constructor so the flag holds from creation, independent of
        /// whether any column has been loaded yet.
        /// </summary>
        public ThemeGiftConfig_CampWar()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false without loading when m_Initialized is already set. Otherwise it fills the
        /// fourteen fields of this class and returns base.Initialize's result.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            
            // Derived fields are loaded ahead of the base step, the same order used by every row
            // class in this document.
            InitializeGeneratedFields();
            
            return base.Initialize();
        }

        /// <summary>
        /// The JIT will neither inline nor optimize this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            // Only setters and direct field writes appear in this method. A getter read here would
            // recurse through Initialize while the flag is still unset.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Name = this.QueryString("Name");
            this.Reset = this.QueryInt("Reset");
            this.Cond = this.QueryInt("Cond");
            this.Product = this.QueryString("Product");
            this.Price = this.QueryInt("Price");
            this.Icon = this.QueryString("Icon");
            // The bonus columns are written to backing fields directly; the setters would store
            // the same values.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }

    }
    /// <summary>
    /// Task-side category deriving from ThemeTaskConfigCategory instead of ThemeConfigCategory. It
    /// loads ThemeGiftTaskConfig rows and publishes itself after the base EndInit.
    /// </summary>
    [ConfigAttribute(AConfigType.Share)]
    public class ThemeGiftTaskConfigCategory : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Static handle to the last category of this type to finish EndInit; it is null before
        /// that.
        /// </summary>
        public static ThemeGiftTaskConfigCategory Instance;
        
        public override Type ConfigType
        {
            get { return typeof(ThemeGiftTaskConfig); }
        }

        public override string ConfigFile
        {
            // Resource path for the task table paired with ThemeGiftTaskConfig.
            get { return "Theme/ThemeGiftTaskConfig"; }
        }

        /// <summary>
        /// The base EndInit runs to completion before Instance is assigned. An exception from it
        /// leaves Instance unchanged.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Task row deriving from ThemeTaskConfig. It overrides Group, No, Cond and Icon and adds three
    /// bonus id/count pairs, ten columns in all. It has none of the gift rows' Loops, Name, Reset,
    /// Product or Price columns.
    /// </summary>
    public class ThemeGiftTaskConfig : ThemeTaskConfig
    {
        /// <summary>
        ///组
        ///</summary>
        protected int m_Group;

        /// <summary>
        /// Overrides the base Group. The getter loads all ten columns on the first read, then
        /// returns the field.
        /// </summary>
        public override int Group
        {
            get
            {
                // Discards Initialize's result; the call only ensures the fields have been
                // populated.
                Initialize();
                return this.m_Group;
            }
            protected set
            {
                // Plain store. Because it skips Initialize, InitializeGeneratedFields can assign
                // through it safely.
                m_Group = value;
            }
        }

        /// <summary>
        ///序号
        ///</summary>
        protected int m_No;

        public override int No
        {
            get
            {
                Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        ///条件
        ///</summary>
        protected int m_Cond;

        public override int Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        ///图标
        ///</summary>
        protected string m_Icon;

        /// <summary>
        /// Icon is the only string column on task rows; it stays null until the load runs.
        /// </summary>
        public override string Icon
        {
            get
            {
                Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        ///奖励1
        ///</summary>
        protected int m_BonusId1;

        /// <summary>
        /// Bonus pairs are declared on this row type, not overridden from the base, and use the
        /// same lazy getter.
        /// </summary>
        public int BonusId1
        {
            get
            {
                // Worked example: the first read of BonusId1 on a new task row runs ten Query
                // calls, then base.Initialize, then returns m_BonusId1.
                Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        ///奖励数量1
        ///</summary>
        protected int m_BonusNum1;

        public int BonusNum1
        {
            get
            {
                Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        /// <summary>
        ///奖励2
        ///</summary>
        protected int m_BonusId2;

        public int BonusId2
        {
            get
            {
                Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        /// <summary>
        ///奖励数量2
        ///</summary>
        protected int m_BonusNum2;

        public int BonusNum2
        {
            get
            {
                Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        /// <summary>
        ///奖励3
        ///</summary>
        protected int m_BonusId3;

        public int BonusId3
        {
            get
            {
                Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        /// <summary>
        ///奖励数量3
        ///</summary>
        protected int m_BonusNum3;

        public int BonusNum3
        {
            get
            {
                Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Sets m_HasBonus at construction so it holds before any column is read.
        /// </summary>
        public ThemeGiftTaskConfig()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false if m_Initialized is already set. Otherwise it loads the ten columns and
        /// returns the base result; setting the flag is left to the base call.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            
            // This class's columns are copied before the base step runs.
            InitializeGeneratedFields();
            
            return base.Initialize();
        }

        /// <summary>
        /// Kept as a separate, unoptimized method by the JIT attributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            // Group is loaded first and stored through its override setter. As in the gift rows,
            // no getter may be read here, because that would re-enter Initialize.
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Icon = this.QueryString("Icon");
            // The bonus values go straight into backing fields, which gives the same result as
            // going through their setters.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }

    }


    /// <summary>
    /// Category for ThemeGiftTaskConfig_1001 rows. It follows the task category pattern: row type,
    /// resource path, and publishing after EndInit.
    /// </summary>
    [ConfigAttribute(AConfigType.Share)]
    public class ThemeGiftTaskConfig_1001Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Holds the last instance whose EndInit completed; it is null until then.
        /// </summary>
        public static ThemeGiftTaskConfig_1001Category Instance;
        
        public override Type ConfigType
        {
            get { return typeof(ThemeGiftTaskConfig_1001); }
        }

        public override string ConfigFile
        {
            // Path of the table whose rows become ThemeGiftTaskConfig_1001.
            get { return "Theme/ThemeGiftTaskConfig_1001"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Published only after base.EndInit has returned without throwing.
            Instance = this;
        }
    }

    /// <summary>
    /// Task row with the same ten columns as ThemeGiftTaskConfig, loaded on first getter access.
    /// </summary>
    public class ThemeGiftTaskConfig_1001 : ThemeTaskConfig
    {
        /// <summary>
        ///组
        ///</summary>
        protected int m_Group;

        public override int Group
        {
            get
            {
                // The first access on a new row fills every column before Group is returned.
                Initialize();
                return this.m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        ///序号
        ///</summary>
        protected int m_No;

        public override int No
        {
            get
            {
                Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        ///条件
        ///</summary>
        protected int m_Cond;

        public override int Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        ///图标
        ///</summary>
        protected string m_Icon;

        public override string Icon
        {
            get
            {
                // String column that holds null until loaded.
                Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        ///奖励1
        ///</summary>
        protected int m_BonusId1;

        public int BonusId1
        {
            get
            {
                // Lazy read: this calls Initialize, then returns the stored bonus id.
                Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        ///奖励数量1
        ///</summary>
        protected int m_BonusNum1;

        public int BonusNum1
        {
            get
            {
                Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        /// <summary>
        ///奖励2
        ///</summary>
        protected int m_BonusId2;

        public int BonusId2
        {
            get
            {
                Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        /// <summary>
        ///奖励数量2
        ///</summary>
        protected int m_BonusNum2;

        public int BonusNum2
        {
            get
            {
                Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        /// <summary>
        ///奖励3
        ///</summary>
        protected int m_BonusId3;

        public int BonusId3
        {
            get
            {
                Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        /// <summary>
        ///奖励数量3
        ///</summary>
        protected int m_BonusNum3;

        public int BonusNum3
        {
            get
            {
                Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// The constructor sets the base m_HasBonus flag before any load.
        /// </summary>
        public ThemeGiftTaskConfig_1001()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Uses the same guard as the other rows. A second call after the flag is set returns false
        /// and reloads nothing.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            
            // Fills the derived fields before deferring to the base Initialize.
            InitializeGeneratedFields();
            
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            // Setter assignment into m_Group. Reading a property here instead would loop back
            // through Initialize.
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Icon = this.QueryString("Icon");
            // Bonus columns are stored directly into fields; the keys match the property names
            // literally.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }

    }
    /// <summary>
    /// Category for ThemeGiftTaskConfig_1002, with the same structure as the other task categories.
    /// </summary>
    [ConfigAttribute(AConfigType.Share)]
    public class ThemeGiftTaskConfig_1002Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null before EndInit; replaced by each later instance that completes it.
        /// </summary>
        public static ThemeGiftTaskConfig_1002Category Instance;
        
        public override Type ConfigType
        {
            get { return typeof(ThemeGiftTaskConfig_1002); }
        }

        public override string ConfigFile
        {
            // Resource path for the 1002 task table, paired with the row type above.
            get { return "Theme/ThemeGiftTaskConfig_1002"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Runs after base.EndInit, so Instance never points at a category whose base EndInit
            // has not completed.
            Instance = this;
        }
    }

    /// <summary>
    /// Ten-column task row matching ThemeGiftTaskConfig: Group, No, Cond, Icon and three bonus
    /// pairs.
    /// </summary>
    public class ThemeGiftTaskConfig_1002 : ThemeTaskConfig
    {
        /// <summary>
        ///组
        ///</summary>
        protected int m_Group;

        public override int Group
        {
            get
            {
                // Triggers the full column load on the first read of a new row.
                Initialize();
                return this.m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        ///序号
        ///</summary>
        protected int m_No;

        public override int No
        {
            get
            {
                Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        ///条件
        ///</summary>
        protected int m_Cond;

        public override int Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        ///图标
        ///</summary>
        protected string m_Icon;

        public override string Icon
        {
            get
            {
                // Icon remains null until InitializeGeneratedFields assigns it.
                Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        ///奖励1
        ///</summary>
        protected int m_BonusId1;

        public int BonusId1
        {
            get
            {
                // Like every getter here, this calls Initialize even when only this one value is
                // wanted.
                Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        ///奖励数量1
        ///</summary>
        protected int m_BonusNum1;

        public int BonusNum1
        {
            get
            {
                Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        /// <summary>
        ///奖励2
        ///</summary>
        protected int m_BonusId2;

        public int BonusId2
        {
            get
            {
                Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        /// <summary>
        ///奖励数量2
        ///</summary>
        protected int m_BonusNum2;

        public int BonusNum2
        {
            get
            {
                Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        /// <summary>
        ///奖励3
        ///</summary>
        protected int m_BonusId3;

        public int BonusId3
        {
            get
            {
                Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        /// <summary>
        ///奖励数量3
        ///</summary>
        protected int m_BonusNum3;

        public int BonusNum3
        {
            get
            {
                Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Sets m_HasBonus at construction, before any property read.
        /// </summary>
        public ThemeGiftTaskConfig_1002()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false when already initialized; otherwise it loads ten fields and forwards the
        /// base result.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            
            // The derived load comes before the base step.
            InitializeGeneratedFields();
            
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            // Uses the override setter, never a getter, to avoid re-entering Initialize.
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Icon = this.QueryString("Icon");
            // Direct field writes for the bonus pairs, equivalent to using the protected setters.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }

    }
    /// <summary>
    /// Category for ThemeGiftTaskConfig_1003 rows, following the same task category pattern.
    /// </summary>
    [ConfigAttribute(AConfigType.Share)]
    public class ThemeGiftTaskConfig_1003Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Static handle, last writer wins; it is null before any EndInit has run.
        /// </summary>
        public static ThemeGiftTaskConfig_1003Category Instance;
        
        public override Type ConfigType
        {
            get { return typeof(ThemeGiftTaskConfig_1003); }
        }

        public override string ConfigFile
        {
            // Path for the 1003 task table.
            get { return "Theme/ThemeGiftTaskConfig_1003"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Assigned only after the base EndInit returns normally.
            Instance = this;
        }
    }

    /// <summary>
    /// Task row with the same ten lazily loaded columns as the other task rows.
    /// </summary>
    public class ThemeGiftTaskConfig_1003 : ThemeTaskConfig
    {
        /// <summary>
        ///组
        ///</summary>
        protected int m_Group;

        public override int Group
        {
            get
            {
                // The first read on a new instance loads all columns, then returns m_Group.
                Initialize();
                return this.m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        ///序号
        ///</summary>
        protected int m_No;

        public override int No
        {
            get
            {
                Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        ///条件
        ///</summary>
        protected int m_Cond;

        public override int Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        ///图标
        ///</summary>
        protected string m_Icon;

        public override string Icon
        {
            get
            {
                // String column; null until loaded.
                Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        ///奖励1
        ///</summary>
        protected int m_BonusId1;

        public int BonusId1
        {
            get
            {
                // Calls Initialize before returning the bonus id.
                Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        ///奖励数量1
        ///</summary>
        protected int m_BonusNum1;

        public int BonusNum1
        {
            get
            {
                Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        /// <summary>
        ///奖励2
        ///</summary>
        protected int m_BonusId2;

        public int BonusId2
        {
            get
            {
                Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        /// <summary>
        ///奖励数量2
        ///</summary>
        protected int m_BonusNum2;

        public int BonusNum2
        {
            get
            {
                Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        /// <summary>
        ///奖励3
        ///</summary>
        protected int m_BonusId3;

        public int BonusId3
        {
            get
            {
                Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        /// <summary>
        ///奖励数量3
        ///</summary>
        protected int m_BonusNum3;

        public int BonusNum3
        {
            get
            {
                Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Sets m_HasBonus when the row is constructed.
        /// </summary>
        public ThemeGiftTaskConfig_1003()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Guard on m_Initialized; when it is unset, this loads the fields and returns
        /// base.Initialize's result.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            
            // Fields are populated before the base call.
            InitializeGeneratedFields();
            
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            // Setter assignment; a getter here would recurse into Initialize.
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Icon = this.QueryString("Icon");
            // Bonus pairs are written directly to backing fields.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }

    }
    /// <summary>
    /// Category for ThemeGiftTaskConfig_2 rows, with the same row type, path and EndInit structure
    /// as the other task categories.
    /// </summary>
    [ConfigAttribute(AConfigType.Share)]
    public class ThemeGiftTaskConfig_2Category : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null until EndInit; overwritten by each later completion.
        /// </summary>
        public static ThemeGiftTaskConfig_2Category Instance;
        
        public override Type ConfigType
        {
            get { return typeof(ThemeGiftTaskConfig_2); }
        }

        public override string ConfigFile
        {
            // Path of the table backing ThemeGiftTaskConfig_2.
            get { return "Theme/ThemeGiftTaskConfig_2"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Published after the base EndInit, never before it.
            Instance = this;
        }
    }

    /// <summary>
    /// Task row with the same ten columns, filled on first property access.
    /// </summary>
    public class ThemeGiftTaskConfig_2 : ThemeTaskConfig
    {
        /// <summary>
        ///组
        ///</summary>
        protected int m_Group;

        public override int Group
        {
            get
            {
                // The first access triggers the complete load before m_Group is returned.
                Initialize();
                return this.m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        ///序号
        ///</summary>
        protected int m_No;

        public override int No
        {
            get
            {
                Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }

        /// <summary>
        ///条件
        ///</summary>
        protected int m_Cond;

        public override int Cond
        {
            get
            {
                Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }

        /// <summary>
        ///图标
        ///</summary>
        protected string m_Icon;

        public override string Icon
        {
            get
            {
                // Icon is null until loaded from the row.
                Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        /// <summary>
        ///奖励1
        ///</summary>
        protected int m_BonusId1;

        public int BonusId1
        {
            get
            {
                // Lazy read of the first bonus id.
                Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        ///奖励数量1
        ///</summary>
        protected int m_BonusNum1;

        public int BonusNum1
        {
            get
            {
                Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        /// <summary>
        ///奖励2
        ///</summary>
        protected int m_BonusId2;

        public int BonusId2
        {
            get
            {
                Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }

        /// <summary>
        ///奖励数量2
        ///</summary>
        protected int m_BonusNum2;

        public int BonusNum2
        {
            get
            {
                Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }

        /// <summary>
        ///奖励3
        ///</summary>
        protected int m_BonusId3;

        public int BonusId3
        {
            get
            {
                Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }

        /// <summary>
        ///奖励数量3
        ///</summary>
        protected int m_BonusNum3;

        public int BonusNum3
        {
            get
            {
                Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }

        /// <summary>
        /// Sets the base m_HasBonus flag during construction.
        /// </summary>
        public ThemeGiftTaskConfig_2()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false once m_Initialized is set; otherwise it loads ten fields and returns the
        /// base result.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            
            // Derived columns are loaded ahead of base.Initialize, matching every other row class
            // in this document.
            InitializeGeneratedFields();
            
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            // Assigns through the setter. Reading a getter here would call Initialize again while
            // the flag is still unset.
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Icon = this.QueryString("Icon");
            // The three bonus pairs are stored straight into their fields; these are the last
            // columns this row reads.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }

    }

}
