using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 英魂: one row per spirit (the table the first commit reads but does not hold; no data file
    /// ships, so the table is empty). Columns: Chapter, Achieve (what the spirit gives once
    /// active), StarAchieve (what each star adds), Skill (a skill spirit: its star is its achieve),
    /// Attr with Values (the amount of Attr at each star).
    /// </summary>
    [Config(-1073741568)]
    public class HeroSpiritConfigCategory : ACategory<HeroSpiritConfig>
    {
        public static HeroSpiritConfigCategory Instance;

        public override Type ConfigType => typeof(HeroSpiritConfig);

        public override string ConfigFile => "HeroSpiritConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class HeroSpiritConfig : IConfig
    {
        protected int m_Chapter;
        protected int m_Achieve;
        protected int m_StarAchieve;
        protected bool m_Skill;
        protected string m_Attr;
        protected int[] m_Values;

        public int Chapter { get { Initialize(); return m_Chapter; } protected set { m_Chapter = value; } }
        public int Achieve { get { Initialize(); return m_Achieve; } protected set { m_Achieve = value; } }
        public int StarAchieve { get { Initialize(); return m_StarAchieve; } protected set { m_StarAchieve = value; } }
        public string Attr { get { Initialize(); return m_Attr; } protected set { m_Attr = value; } }
        public int[] Values { get { Initialize(); return m_Values; } protected set { m_Values = value; } }

        public HeroSpiritConfig()
        {
            m_HasBonus = false;
        }

        public bool IsSkill()
        {
            Initialize();
            return m_Skill;
        }

        /// <summary>
        /// Adds (or with add false takes away) the attribute the spirit gives at star; a star
        /// below 0 (not reached, or inactive) gives nothing, a star past the list its last amount.
        /// </summary>
        public void RefreshAttr(DData attr, int star, bool add)
        {
            if (star < 0 || string.IsNullOrEmpty(Attr) || Values.Length == 0)
            {
                return;
            }
            int value = Values[Math.Min(star, Values.Length - 1)];
            attr.AddInt(Attr, add ? value : -value);
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Chapter = QueryInt("Chapter");
            m_Achieve = QueryInt("Achieve");
            m_StarAchieve = QueryInt("StarAchieve");
            m_Skill = QueryBoolean("Skill");
            m_Attr = QueryString("Attr");
            m_Values = QueryIntArrayS("Values");
        }
    }
}
