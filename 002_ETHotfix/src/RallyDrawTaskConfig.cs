/*
 * Declares the category for the Theme/RallyDrawTaskConfig file and the task row type it lists. A
 * row carries a group, a task id, a condition value and three bonus id/number pairs. All getters
 * call Initialize, which on the first read fills every field from the row's columns and then runs
 * the base Initialize. The category publishes itself as Instance after its base EndInit completes.
 */
namespace ETHotfix
{
[ETModel.ConfigAttribute(-1073741568)]
public class RallyDrawTaskConfigCategory : ThemeTaskConfigCategory {
    /// <summary>
    /// Hides the base Instance with a typed one, which remains null until EndInit finishes.
    /// </summary>
    public new static RallyDrawTaskConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyDrawTaskConfig); } }

    public override string ConfigFile { get { return "Theme/RallyDrawTaskConfig"; } }

    public override void EndInit()
    {
        // The base finishing step runs before Instance is assigned, so no caller reaches this
        // category through Instance before that step returns.
        base.EndInit();

        Instance = this;
    }

}

public class RallyDrawTaskConfig : ThemeTaskConfig {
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

    protected int m_TaskId;
    public override int TaskId
    {
        get
        {
            this.Initialize();

            return this.m_TaskId;
        }

        protected set
        {
            this.m_TaskId = value;
        }

    }

    /// <summary>
    /// Cond is stored as a plain int, and this class gives it no meaning or range.
    /// </summary>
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

    /// <summary>
    /// Sets m_HasBonus to true before any property read can trigger loading.
    /// </summary>
    public RallyDrawTaskConfig () {
        this.m_HasBonus = true;
    }

    /// <summary>
    /// Returns false immediately once m_Initialized is set. The flag is not set in this class, so
    /// the guard relies on the base Initialize.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    /// <summary>
    /// The attribute keeps this method from being inlined or optimized. Example: on a fresh row,
    /// reading TaskId fills Group, TaskId, Cond and the six bonus fields in that order, then
    /// returns m_TaskId.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.Group = QueryInt ("Group");

        this.TaskId = QueryInt ("TaskId");

        this.Cond = QueryInt ("Cond");

        this.m_BonusId1 = QueryInt ("BonusId1");

        this.m_BonusNum1 = QueryInt ("BonusNum1");

        this.m_BonusId2 = QueryInt ("BonusId2");

        this.m_BonusNum2 = QueryInt ("BonusNum2");

        this.m_BonusId3 = QueryInt ("BonusId3");

        this.m_BonusNum3 = QueryInt ("BonusNum3");

    }
}
}
