/*
 * Declares the category for Theme/RallyMatchDayBonusConfig and its rank-range row. A row has
 * Group, Min and Max and three bonus slots. Slots 1 and 2 each hold an ETModel.ItemType, an id and
 * a number, while slot 3 holds only an id and a number. Every getter calls Initialize, so the
 * first read fills all eleven fields before the base Initialize runs. The category publishes a
 * typed static Instance after its base EndInit returns.
 */
namespace ETHotfix
{
[ETModel.ConfigAttribute(-1073741568)]
public class RallyMatchDayBonusConfigCategory : RankBonusConfigCategory {
    /// <summary>
    /// A typed static that hides the base Instance. It is null until EndInit has finished.
    /// </summary>
    public new static RallyMatchDayBonusConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyMatchDayBonusConfig); } }

    public override string ConfigFile { get { return "Theme/RallyMatchDayBonusConfig"; } }

    public override void EndInit()
    {
        // The base finishing step runs before Instance is set, so Instance becomes visible only
        // after that step returns.
        base.EndInit();

        Instance = this;
    }

}

public class RallyMatchDayBonusConfig : RankBonusConfig {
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

    protected ETModel.ItemType m_BonusType1;
    public ETModel.ItemType BonusType1
    {
        get
        {
            this.Initialize();

            return this.m_BonusType1;
        }

        protected set
        {
            this.m_BonusType1 = value;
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

    protected ETModel.ItemType m_BonusType2;
    public ETModel.ItemType BonusType2
    {
        get
        {
            this.Initialize();

            return this.m_BonusType2;
        }

        protected set
        {
            this.m_BonusType2 = value;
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
    /// This slot has no BonusType3 member; only its id and number are read.
    /// </summary>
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
    /// Sets m_HasBonus to true before any load.
    /// </summary>
    public RallyMatchDayBonusConfig () {
        this.m_HasBonus = true;
    }

    /// <summary>
    /// Returns false once m_Initialized is set. The flag is not set in this class, so the guard
    /// relies on base.Initialize.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    /// <summary>
    /// Not inlined or optimized. Example: reading BonusId3 on a fresh row parses all eleven
    /// columns, including both enum types, then returns m_BonusId3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.Group = QueryInt ("Group");

        this.Max = QueryInt ("Max");

        this.Min = QueryInt ("Min");

        this.m_BonusType1 = QueryEnum<ETModel.ItemType> ("BonusType1");

        this.m_BonusId1 = QueryInt ("BonusId1");

        this.m_BonusNum1 = QueryInt ("BonusNum1");

        this.m_BonusType2 = QueryEnum<ETModel.ItemType> ("BonusType2");

        this.m_BonusId2 = QueryInt ("BonusId2");

        this.m_BonusNum2 = QueryInt ("BonusNum2");

        this.m_BonusId3 = QueryInt ("BonusId3");

        this.m_BonusNum3 = QueryInt ("BonusNum3");

    }
}
}
