/*
 * Pairs a config category with a rank-range row type. The category names the row type and the
 * Theme/RallyDrawRankConfig file, and publishes itself as a static Instance once its loading ends.
 * Each row exposes Group, Min and Max plus five bonus id/number pairs. Every getter calls
 * Initialize first, so the first read of any property parses all of the row's columns in one pass.
 */
namespace ETHotfix
{
/// <summary>
/// Besides the ETModel.ConfigAttribute value, the category only supplies the row type, the file
/// path and the EndInit hook that sets Instance.
/// </summary>
[ETModel.ConfigAttribute(1073742080)]
public class RallyDrawRankConfigCategory : RankGroupBonusConfigCategory {
    /// <summary>
    /// The new static hides the base's Instance, so callers get this category typed directly. It
    /// stays null until EndInit has run for this category.
    /// </summary>
    public new static RallyDrawRankConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyDrawRankConfig); } }

    public override string ConfigFile { get { return "Theme/RallyDrawRankConfig"; } }

    public override void EndInit()
    {
        // base.EndInit runs first, so Instance is published only after the base finishing step has
        // returned. If that step throws, Instance is left unassigned.
        base.EndInit();

        Instance = this;
    }

}

/// <summary>
/// Example: reading BonusNum3 on a fresh row calls Initialize, which reads all thirteen columns,
/// Group through BonusNum5, before m_BonusNum3 is returned.
/// </summary>
public class RallyDrawRankConfig : RankBonusConfig {
    protected int m_Group;
    public override int Group
    {
        get
        {
            this.Initialize();

            return this.m_Group;
        }

        protected set
        {
            this.m_Group = value;
        }

    }

    protected int m_Max;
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

    protected int m_Min;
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

    protected int m_BonusId1;
    /// <summary>
    /// BonusId1 to BonusNum5 are not overrides and exist only on this row type. Each id pairs with
    /// the number of the same index.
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
    /// Sets m_HasBonus to true for this row type before any lazy load can run.
    /// </summary>
    public RallyDrawRankConfig () {
        this.m_HasBonus = true;
    }

    /// <summary>
    /// Uses the same guard as the other rows: it returns false without re-reading when
    /// m_Initialized is set. Otherwise it fills the fields, then defers to base.Initialize for the
    /// return value.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    /// <summary>
    /// The attribute keeps the JIT from inlining or optimizing this method. Group, Max and Min go
    /// through their protected override setters, while the bonus columns are written straight to
    /// their fields. Both paths only store the value, and neither calls Initialize.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.Group = QueryInt ("Group");

        // Max is read before Min, and neither read checks their order or range.
        this.Max = QueryInt ("Max");

        this.Min = QueryInt ("Min");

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
