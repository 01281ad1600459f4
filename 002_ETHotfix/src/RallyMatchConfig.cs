/*
 * Declares the category for Theme/RallyMatchConfig and its row type, which holds a number, a day,
 * a star value and seven rank values, Rank1 to Rank7. Getters call Initialize before returning, so
 * the first read of any property parses all ten columns and then runs the base Initialize. The
 * category assigns its typed static Instance after base EndInit returns.
 */
namespace ETHotfix
{
[ETModel.ConfigAttribute(-1073741568)]
public class RallyMatchConfigCategory : ThemeConfigCategory {
    /// <summary>
    /// Hides the base Instance. It is null until this category's EndInit completes.
    /// </summary>
    public new static RallyMatchConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyMatchConfig); } }

    public override string ConfigFile { get { return "Theme/RallyMatchConfig"; } }

    public override void EndInit()
    {
        base.EndInit();

        Instance = this;
    }

}

public class RallyMatchConfig : ThemeConfig {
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
    /// Day, Star and Rank1 to Rank7 are not overrides; No is the only member here that overrides a
    /// base member.
    /// </summary>
    protected int m_Day;
    public int Day
    {
        get
        {
            this.Initialize();

            return this.m_Day;
        }

        protected set
        {
            this.m_Day = value;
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
    /// The seven rank columns are separate ints, read in order from Rank1 to Rank7. Nothing here
    /// relates them to one another.
    /// </summary>
    protected int m_Rank1;
    public int Rank1
    {
        get
        {
            this.Initialize();

            return this.m_Rank1;
        }

        protected set
        {
            this.m_Rank1 = value;
        }

    }

    protected int m_Rank2;
    public int Rank2
    {
        get
        {
            this.Initialize();

            return this.m_Rank2;
        }

        protected set
        {
            this.m_Rank2 = value;
        }

    }

    protected int m_Rank3;
    public int Rank3
    {
        get
        {
            this.Initialize();

            return this.m_Rank3;
        }

        protected set
        {
            this.m_Rank3 = value;
        }

    }

    protected int m_Rank4;
    public int Rank4
    {
        get
        {
            this.Initialize();

            return this.m_Rank4;
        }

        protected set
        {
            this.m_Rank4 = value;
        }

    }

    protected int m_Rank5;
    public int Rank5
    {
        get
        {
            this.Initialize();

            return this.m_Rank5;
        }

        protected set
        {
            this.m_Rank5 = value;
        }

    }

    protected int m_Rank6;
    public int Rank6
    {
        get
        {
            this.Initialize();

            return this.m_Rank6;
        }

        protected set
        {
            this.m_Rank6 = value;
        }

    }

    protected int m_Rank7;
    public int Rank7
    {
        get
        {
            this.Initialize();

            return this.m_Rank7;
        }

        protected set
        {
            this.m_Rank7 = value;
        }

    }

    /// <summary>
    /// m_HasBonus is false for this row type and is set before any lazy load.
    /// </summary>
    public RallyMatchConfig () {
        this.m_HasBonus = false;
    }

    /// <summary>
    /// Returns false without reloading when m_Initialized is set. Otherwise it fills the fields and
    /// returns the base Initialize result.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    /// <summary>
    /// Kept from inlining and optimization. No goes through its protected setter, and the other
    /// nine columns go straight into their fields; neither path calls Initialize.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.No = QueryInt ("No");

        this.m_Day = QueryInt ("Day");

        this.m_Star = QueryInt ("Star");

        this.m_Rank1 = QueryInt ("Rank1");

        this.m_Rank2 = QueryInt ("Rank2");

        this.m_Rank3 = QueryInt ("Rank3");

        this.m_Rank4 = QueryInt ("Rank4");

        this.m_Rank5 = QueryInt ("Rank5");

        this.m_Rank6 = QueryInt ("Rank6");

        this.m_Rank7 = QueryInt ("Rank7");

    }
}
}
