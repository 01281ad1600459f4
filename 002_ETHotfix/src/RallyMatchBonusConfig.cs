/*
 * Declares the category for Theme/RallyMatchBonusConfig and its rank-range bonus row. Each row has
 * Group, Min and Max plus three bonus slots, and each slot is an ETModel.ItemType, an id and a
 * number. Getters call Initialize first, so any read fills all twelve fields in one pass before
 * the base Initialize runs. The category publishes itself as Instance once its base EndInit
 * returns.
 */
namespace ETHotfix
{
[ETModel.ConfigAttribute(-1073741568)]
public class RallyMatchBonusConfigCategory : RankBonusConfigCategory {
    /// <summary>
    /// A typed static that hides the base Instance. It is null before EndInit completes.
    /// </summary>
    public new static RallyMatchBonusConfigCategory Instance;

    public override System.Type ConfigType { get { return typeof(RallyMatchBonusConfig); } }

    public override string ConfigFile { get { return "Theme/RallyMatchBonusConfig"; } }

    public override void EndInit()
    {
        // Runs the base finishing step before exposing the category, so Instance is assigned only
        // after base.EndInit has returned.
        base.EndInit();

        Instance = this;
    }

}

public class RallyMatchBonusConfig : RankBonusConfig {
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

    /// <summary>
    /// Each slot is a triple of BonusTypeN, BonusIdN and BonusNumN with the same N. The type column
    /// is parsed as an enum rather than an int.
    /// </summary>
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

    protected ETModel.ItemType m_BonusType3;
    public ETModel.ItemType BonusType3
    {
        get
        {
            this.Initialize();

            return this.m_BonusType3;
        }

        protected set
        {
            this.m_BonusType3 = value;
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
    /// Sets m_HasBonus to true before loading can be triggered.
    /// </summary>
    public RallyMatchBonusConfig () {
        this.m_HasBonus = true;
    }

    /// <summary>
    /// Returns false at once when m_Initialized is set. This class never sets the flag, so avoiding
    /// repeated loads rests on the base Initialize.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    /// <summary>
    /// Not inlined or optimized by the JIT. Group, Max and Min are stored through their protected
    /// override setters and the slot values directly in their fields; neither path calls
    /// Initialize.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.Group = QueryInt ("Group");

        this.Max = QueryInt ("Max");

        this.Min = QueryInt ("Min");

        // QueryEnum<ETModel.ItemType> converts the BonusType1 column into the enum. Example:
        // reading BonusType2 on a fresh row reads all three slots, then returns m_BonusType2.
        this.m_BonusType1 = QueryEnum<ETModel.ItemType> ("BonusType1");

        this.m_BonusId1 = QueryInt ("BonusId1");

        this.m_BonusNum1 = QueryInt ("BonusNum1");

        this.m_BonusType2 = QueryEnum<ETModel.ItemType> ("BonusType2");

        this.m_BonusId2 = QueryInt ("BonusId2");

        this.m_BonusNum2 = QueryInt ("BonusNum2");

        this.m_BonusType3 = QueryEnum<ETModel.ItemType> ("BonusType3");

        this.m_BonusId3 = QueryInt ("BonusId3");

        this.m_BonusNum3 = QueryInt ("BonusNum3");

    }
}
}
