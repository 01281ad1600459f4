/*
 * Declares the category for the Theme/RallyGiftConfig file and the gift row type it lists. A row
 * holds a loop index, a number, a name, a reset value, a condition, a product string, a price, an
 * icon and five bonus id/number pairs. Every getter calls Initialize, so the first read of any
 * property parses all eighteen columns at once and then runs the base Initialize. The category
 * exposes itself through a typed static Instance only after its base EndInit returns.
 */
namespace ETHotfix
{
/// <summary>
/// Besides the ETModel.ConfigAttribute value, the category only supplies the row type, the file
/// path and the EndInit hook.
/// </summary>
[ETModel.ConfigAttribute(-1073741568)]
public class RallyGiftConfigCategory : ThemeConfigCategory {
    /// <summary>
    /// A new static that hides the base Instance. It is null until EndInit has finished for this
    /// category.
    /// </summary>
    public new static RallyGiftConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyGiftConfig); } }

    public override string ConfigFile { get { return "Theme/RallyGiftConfig"; } }

    public override void EndInit()
    {
        // Assigning Instance after base.EndInit means a failure in the base step leaves Instance
        // unset.
        base.EndInit();

        Instance = this;
    }

}

public class RallyGiftConfig : ThemeConfig {
    protected int m_Loops;
    public override int Loops
    {
        get
        {
            this.Initialize();

            return this.m_Loops;
        }

        protected set
        {
            this.m_Loops = value;
        }

    }

    protected int m_No;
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

    /// <summary>
    /// Before loading, m_Name, m_Product and m_Icon hold null. Only the protected setters or
    /// Initialize change them.
    /// </summary>
    protected string m_Name;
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

    protected int m_Reset;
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

    protected int m_Cond;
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

    protected string m_Product;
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

    /// <summary>
    /// Price is read with QueryInt, so it is a whole number. This class applies no unit or scale to
    /// it.
    /// </summary>
    protected int m_Price;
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

    protected string m_Icon;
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
    /// The five id/number pairs are not overrides. During loading they are written directly to
    /// their fields rather than through the setters.
    /// </summary>
    protected int m_BonusId1;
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

    protected int m_BonusNum1;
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

    protected int m_BonusId2;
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

    protected int m_BonusNum2;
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

    protected int m_BonusId3;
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

    protected int m_BonusNum3;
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

    protected int m_BonusId4;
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

    protected int m_BonusNum4;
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

    protected int m_BonusId5;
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

    protected int m_BonusNum5;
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

    /// <summary>
    /// Sets m_HasBonus to true before any lazy load can run.
    /// </summary>
    public RallyGiftConfig () {
        this.m_HasBonus = true;
    }

    /// <summary>
    /// Returns false without reloading once m_Initialized is set. Otherwise it loads the fields and
    /// returns the base Initialize result, which the getters ignore.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    /// <summary>
    /// The attribute keeps the JIT from inlining or optimizing this method. The first eight columns
    /// go through their protected override setters and the bonus columns go straight into their
    /// fields. Either way the value is only stored, and Initialize is not called again.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.Loops = QueryInt ("Loops");

        this.No = QueryInt ("No");

        // Example: reading Icon on a fresh row runs this whole method, so Name and Product are
        // also loaded by that single read.
        this.Name = QueryString ("Name");

        this.Reset = QueryInt ("Reset");

        this.Cond = QueryInt ("Cond");

        this.Product = QueryString ("Product");

        this.Price = QueryInt ("Price");

        this.Icon = QueryString ("Icon");

        this.m_BonusId1 = QueryInt ("BonusId1");

        this.m_BonusNum1 = QueryInt ("BonusNum1");

        this.m_BonusId2 = QueryInt ("BonusId2");

        this.m_BonusNum2 = QueryInt ("BonusNum2");

        this.m_BonusId3 = QueryInt ("BonusId3");

        this.m_BonusNum3 = QueryInt ("BonusNum3");

        this.m_BonusId4 = QueryInt ("BonusId4");

        this.m_BonusNum4 = QueryInt ("BonusNum4");

        this.m_BonusId5 = QueryInt ("BonusId5");

        this.m_BonusNum5 = QueryInt ("BonusNum5");

    }
}
}
