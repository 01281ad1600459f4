/*
 * Declares the category for Theme/RallyMatchChapterConfig and its chapter row, which holds a
 * number, a loop index, a star value and an Attr value of type Fix64. Every getter calls
 * Initialize, so the first read loads all four columns and then runs the base Initialize. The
 * category publishes its typed static Instance after base EndInit returns.
 */
namespace ETHotfix
{
[ETModel.ConfigAttribute(-1073741568)]
public class RallyMatchChapterConfigCategory : ThemeConfigCategory {
    /// <summary>
    /// Hides the base Instance and stays null until EndInit finishes.
    /// </summary>
    public new static RallyMatchChapterConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyMatchChapterConfig); } }

    public override string ConfigFile { get { return "Theme/RallyMatchChapterConfig"; } }

    public override void EndInit()
    {
        base.EndInit();

        Instance = this;
    }

}

public class RallyMatchChapterConfig : ThemeConfig {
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

    protected int m_Star;
    public int Star
    {
        get
        {
            this.Initialize();

            return this.m_Star;
        }

        protected set
        {
            this.m_Star = value;
        }

    }

    /// <summary>
    /// Attr is read with QueryFix64 rather than QueryFloat, so it is held as a Fix64.
    /// </summary>
    protected Fix64 m_Attr;
    public Fix64 Attr
    {
        get
        {
            this.Initialize();

            return this.m_Attr;
        }

        protected set
        {
            this.m_Attr = value;
        }

    }

    /// <summary>
    /// m_HasBonus is false here, and this row reads no bonus columns.
    /// </summary>
    public RallyMatchChapterConfig () {
        this.m_HasBonus = false;
    }

    /// <summary>
    /// Returns false once m_Initialized is set. Otherwise it loads the fields and then returns the
    /// base result.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.No = QueryInt ("No");

        this.Loops = QueryInt ("Loops");

        this.m_Star = QueryInt ("Star");

        this.m_Attr = QueryFix64 ("Attr");

    }
}
}
