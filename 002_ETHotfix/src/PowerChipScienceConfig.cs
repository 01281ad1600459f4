/*
 * Loads PowerChipScienceConfig records from the PowerChipScienceConfig file and exposes the loaded
 * category through a static Instance that is set at the end of EndInit. Each record carries
 * fifteen columns: eleven ints, three strings and one string array. Nothing is read at
 * construction; the first property access triggers Initialize, which pulls every column through
 * the inherited Query helpers and then hands off to the base Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server | AppType.Client | AppType.GM)]
    public class PowerChipScienceConfigCategory : ACategory<PowerChipScienceConfig>
    {
        public static PowerChipScienceConfigCategory Instance;
        public override Type ConfigType { get { return typeof(PowerChipScienceConfig); } }
        public override string ConfigFile { get { return "PowerChipScienceConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    public class PowerChipScienceConfig : IConfig
    {
        protected int m_Type;
        protected int m_Level;
        protected int m_PreType;
        protected int m_Tree;
        protected string m_Introduce;
        protected string[] m_IntroduceValue;
        protected int m_AttrType;
        protected string m_Attr;
        protected int m_AttrValue;
        protected string m_Cond;
        protected int m_Require;
        protected int m_Item;
        protected int m_CostBrilliant;
        protected int m_CostSecret;
        protected int m_NeedLevel;

        #region Base Fields
        public int Type { get { Initialize(); return m_Type; } protected set => m_Type = value; }
        public int Level { get { Initialize(); return m_Level; } protected set => m_Level = value; }
        public int PreType { get { Initialize(); return m_PreType; } protected set => m_PreType = value; }
        public int Tree { get { Initialize(); return m_Tree; } protected set => m_Tree = value; }
        public string Introduce { get { Initialize(); return m_Introduce; } protected set => m_Introduce = value; }
        /// <summary>
        /// Returns the stored array itself, not a copy, so a caller that changes an element changes
        /// it for every later reader of this record.
        /// </summary>
        public string[] IntroduceValue { get { Initialize(); return m_IntroduceValue; } protected set => m_IntroduceValue = value; }
        public int AttrType { get { Initialize(); return m_AttrType; } protected set => m_AttrType = value; }
        public string Attr { get { Initialize(); return m_Attr; } protected set => m_Attr = value; }
        public int AttrValue { get { Initialize(); return m_AttrValue; } protected set => m_AttrValue = value; }
        public string Cond { get { Initialize(); return m_Cond; } protected set => m_Cond = value; }
        public int Require { get { Initialize(); return m_Require; } protected set => m_Require = value; }
        public int Item { get { Initialize(); return m_Item; } protected set => m_Item = value; }
        public int CostBrilliant { get { Initialize(); return m_CostBrilliant; } protected set => m_CostBrilliant = value; }
        public int CostSecret { get { Initialize(); return m_CostSecret; } protected set => m_CostSecret = value; }
        public int NeedLevel { get { Initialize(); return m_NeedLevel; } protected set => m_NeedLevel = value; }
        #endregion
        #region Constructors
        // NOTE: Constructors
        public PowerChipScienceConfig()
        {
            // Set before any Initialize call; this record reads no bonus columns.
            m_HasBonus = false;
        }
        public override bool Initialize()
        {
            // Once m_Initialized is set the method returns false without rereading, so only the
            // first effective call pays for the fifteen lookups; this class reads the flag but
            // never writes it.
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();

            // The base Initialize runs after the fields are filled, and its result becomes this
            // method's result.
            return base.Initialize();
        }
        #endregion

        /// <summary>
        /// NoInlining and NoOptimization keep this method as its own unoptimized JIT call; it is
        /// called only from Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Type = QueryInt("Type");
            m_Level = QueryInt("Level");
            m_PreType = QueryInt("PreType");
            m_Tree = QueryInt("Tree");
            m_Introduce = QueryString("Introduce");
            m_IntroduceValue = QueryStringArrayS("IntroduceValue");
            m_AttrType = QueryInt("AttrType");
            m_Attr = QueryString("Attr");
            m_AttrValue = QueryInt("AttrValue");
            m_Cond = QueryString("Cond");
            m_Require = QueryInt("Require");
            m_Item = QueryInt("Item");
            m_CostBrilliant = QueryInt("CostBrilliant");
            m_CostSecret = QueryInt("CostSecret");
            m_NeedLevel = QueryInt("NeedLevel");
        }
    }
}
