/*
 * Defines one draw-prop row type whose seven values are loaded lazily. Every public getter first
 * calls Initialize. If m_Initialized is not yet set, Initialize copies all columns into the
 * protected backing fields through QueryInt, QueryFloat and QueryBoolean, then hands over to the
 * base Initialize. The protected setters only write their field and never trigger a load, so a
 * field keeps its default value until the first read.
 */
namespace ETHotfix
{
public class RallyDrawPropConfig : ThemeDrawPropConfig {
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

    protected int m_ItemId;
    public override int ItemId
    {
        get
        {
            this.Initialize();

            return this.m_ItemId;
        }

        protected set
        {
            this.m_ItemId = value;
        }

    }

    protected int m_Num;
    public override int Num
    {
        get
        {
            this.Initialize();

            return this.m_Num;
        }

        protected set
        {
            this.m_Num = value;
        }

    }

    protected int m_Weight;
    public override int Weight
    {
        get
        {
            this.Initialize();

            return this.m_Weight;
        }

        protected set
        {
            this.m_Weight = value;
        }

    }

    protected float m_Prop;
    public override float Prop
    {
        get
        {
            this.Initialize();

            return this.m_Prop;
        }

        protected set
        {
            this.m_Prop = value;
        }

    }

    protected bool m_IsShow;
    public override bool IsShow
    {
        get
        {
            this.Initialize();

            return this.m_IsShow;
        }

        protected set
        {
            this.m_IsShow = value;
        }

    }

    protected bool m_IsBroadcast;
    public override bool IsBroadcast
    {
        get
        {
            this.Initialize();

            return this.m_IsBroadcast;
        }

        protected set
        {
            this.m_IsBroadcast = value;
        }

    }

    /// <summary>
    /// m_HasBonus is false for this row type. It is set in the constructor, so the value is in
    /// place before any lazy load can run.
    /// </summary>
    public RallyDrawPropConfig () {
        this.m_HasBonus = false;
    }

    /// <summary>
    /// Returns false at once when m_Initialized is set; otherwise it returns whatever the base
    /// Initialize returns. The getters ignore this return value. This class never sets
    /// m_Initialized itself, so whether later reads skip the reload depends on the base step.
    /// </summary>
    public override bool Initialize()
    {
        if (this.m_Initialized)
            return false;

        // The fields are filled before base.Initialize runs, so the base step finds them already
        // populated.
        this.InitializeGeneratedFields();

        return base.Initialize();
    }

    /// <summary>
    /// The attribute asks the JIT neither to inline nor to optimize this method. Each value goes
    /// through its protected setter, which writes the field without calling Initialize, so filling
    /// does not recurse back into the getters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
     | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    private void InitializeGeneratedFields () {

        this.Group = QueryInt ("Group");

        this.ItemId = QueryInt ("ItemId");

        this.Num = QueryInt ("Num");

        this.Weight = QueryInt ("Weight");

        // Prop is the only column in this row read as a float.
        this.Prop = QueryFloat ("Prop");

        this.IsShow = QueryBoolean ("IsShow");

        this.IsBroadcast = QueryBoolean ("IsBroadcast");

    }
}
}
