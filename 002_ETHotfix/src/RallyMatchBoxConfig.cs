/*
 * Declares the category for Theme/RallyMatchBoxConfig and its box row type. Each row holds a
 * number, a loop index, a star value and two bonus id/number pairs. Every getter calls Initialize,
 * so the first read fills all seven fields before the base Initialize runs. The category sets the
 * typed static Instance after its base EndInit returns.
 */
namespace ETHotfix
{
[ETModel.ConfigAttribute(-1073741568)]
public class RallyMatchBoxConfigCategory : ThemeConfigCategory {
    /// <summary>
    /// Hides the base Instance with a typed static that stays null until EndInit completes.
    /// </summary>
    public new static RallyMatchBoxConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyMatchBoxConfig); } }

    public override string ConfigFile { get { return "Theme/RallyMatchBoxConfig"; } }

    public override void EndInit()
    {
        base.EndInit();

        Instance = this;
    }

}

public class RallyMatchBoxConfig : ThemeConfig {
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

    /// <summary>
    /// Unlike No and Loops, Star is not an override and exists only on this row type.
    /// </summary>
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

    /// <summary>
    /// m_HasBonus is true for this row type and is set before any lazy load.
    /// </summary>
    public RallyMatchBoxConfig () {
        this.m_HasBonus = true;
    }

    /// <summary>
    /// Returns false when m_Initialized is set. Otherwise it loads the fields first and returns the
    /// base Initialize result.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    /// <summary>
    /// Not inlined or optimized. Example: reading BonusNum2 on a fresh row stores No, Loops, Star
    /// and both bonus pairs, then returns m_BonusNum2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.No = QueryInt ("No");

        this.Loops = QueryInt ("Loops");

        this.m_Star = QueryInt ("Star");

        this.m_BonusId1 = QueryInt ("BonusId1");

        this.m_BonusNum1 = QueryInt ("BonusNum1");

        this.m_BonusId2 = QueryInt ("BonusId2");

        this.m_BonusNum2 = QueryInt ("BonusNum2");

    }
}
}
