/*
 * Holds one team preset row and answers limit checks on hero, guard, charger and reinforcement
 * counts. Every public getter calls Initialize before returning its backing field, so the seven
 * int and nine bool columns are filled through QueryInt and QueryBoolean before any value is
 * handed out. The m_Initialized guard then skips the read on later calls. The count checks switch
 * between one total hero cap and separate guard and charger caps, depending on whether HeroNum is
 * positive. TeamPresetRule supplies the bit test behind IsLimitNum.
 */
namespace ETHotfix
{
    using System.Runtime.CompilerServices;

    public class TeamPresetConfig : ETModel.IConfig
    {
        public const int One = 1;
        public const int Two = 2;
        public const int Three = 3;

        protected int m_Rule;
        protected int m_HeroNum;
        protected int m_GuardNum;
        protected int m_ChargerNum;
        protected int m_CastleSkill;
        protected int m_CollectSkill;
        protected int m_EngramSkill;
        protected bool m_HeroMutex;
        protected bool m_PartMutex;
        protected bool m_SkillMutex;
        protected bool m_EngramMutex;
        protected bool m_ShapeMutex;
        protected bool m_CanEmpty;
        protected bool m_NoAssist;
        protected bool m_NoTurret;
        protected bool m_NoArmor;

        /// <summary>
        /// Rule is a bit set, and only the LimitNum bit (value 1) is tested: a Rule of 3 counts as
        /// limited, while 2 does not.
        /// </summary>
        public bool IsLimitNum => TeamPresetRule.HasFlag(Rule, TeamPresetRule.LimitNum);
        /// <summary>
        /// A skill column of zero or less means no limit for that skill kind; any positive value
        /// turns the limit on.
        /// </summary>
        public bool IsLimitCastleSkill => CastleSkill > 0;
        public bool IsLimitCollectSkill => CollectSkill > 0;
        public bool IsLimitEngramSkill => EngramSkill > 0;

        public int GetMaxHeroNum()
        {
            // Without a positive HeroNum, the cap is the sum of the separate caps: HeroNum 0,
            // GuardNum 3 and ChargerNum 2 give 5.
            if (HeroNum <= 0) { return GuardNum + ChargerNum; }
            return HeroNum;
        }
        public bool IsHeroCountExceeded(int heroCount, int guardCount, int chargerCount)
        {
            // Without a positive HeroNum, each kind is checked against its own cap. So 4 guards
            // and 1 charger against caps of 3 and 2 is exceeded, even though the total of 5 fits.
            // With HeroNum set, only heroCount matters.
            if (HeroNum <= 0) { return guardCount > GuardNum || chargerCount > ChargerNum; }
            return heroCount > HeroNum;
        }
        public bool IsReinforcementCountExceeded(int reinforcementCount)
        {
            // At most one reinforcement is allowed, or none when NoAssist is set: a count of 1
            // passes normally but is exceeded under NoAssist.
            return reinforcementCount > (NoAssist ? 0 : 1);
        }

        public int Rule
        {
            get { Initialize(); return m_Rule; }
            protected set { m_Rule = value; }
        }
        public int HeroNum
        {
            get { Initialize(); return m_HeroNum; }
            protected set { m_HeroNum = value; }
        }
        public int GuardNum
        {
            get { Initialize(); return m_GuardNum; }
            protected set { m_GuardNum = value; }
        }
        public int ChargerNum
        {
            get { Initialize(); return m_ChargerNum; }
            protected set { m_ChargerNum = value; }
        }
        public int CastleSkill
        {
            get { Initialize(); return m_CastleSkill; }
            protected set { m_CastleSkill = value; }
        }
        public int CollectSkill
        {
            get { Initialize(); return m_CollectSkill; }
            protected set { m_CollectSkill = value; }
        }
        public int EngramSkill
        {
            get { Initialize(); return m_EngramSkill; }
            protected set { m_EngramSkill = value; }
        }
        public bool HeroMutex
        {
            get { Initialize(); return m_HeroMutex; }
            protected set { m_HeroMutex = value; }
        }
        public bool PartMutex
        {
            get { Initialize(); return m_PartMutex; }
            protected set { m_PartMutex = value; }
        }
        public bool SkillMutex
        {
            get { Initialize(); return m_SkillMutex; }
            protected set { m_SkillMutex = value; }
        }
        public bool EngramMutex
        {
            get { Initialize(); return m_EngramMutex; }
            protected set { m_EngramMutex = value; }
        }
        public bool ShapeMutex
        {
            get { Initialize(); return m_ShapeMutex; }
            protected set { m_ShapeMutex = value; }
        }
        public bool CanEmpty
        {
            get { Initialize(); return m_CanEmpty; }
            protected set { m_CanEmpty = value; }
        }
        public bool NoAssist
        {
            get { Initialize(); return m_NoAssist; }
            protected set { m_NoAssist = value; }
        }
        public bool NoTurret
        {
            get { Initialize(); return m_NoTurret; }
            protected set { m_NoTurret = value; }
        }
        public bool NoArmor
        {
            get { Initialize(); return m_NoArmor; }
            protected set { m_NoArmor = value; }
        }

        public TeamPresetConfig()
        {
            m_HasBonus = false;
        }
        public override bool Initialize()
        {
            // Returns false without reading again once m_Initialized is set; otherwise the fields
            // are filled before base.Initialize runs.
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Each field reads the column of the same name, so a new column needs a field, a
            // property and a line here.
            m_Rule = base.QueryInt("Rule");
            m_HeroNum = base.QueryInt("HeroNum");
            m_GuardNum = base.QueryInt("GuardNum");
            m_ChargerNum = base.QueryInt("ChargerNum");
            m_CastleSkill = base.QueryInt("CastleSkill");
            m_CollectSkill = base.QueryInt("CollectSkill");
            m_EngramSkill = base.QueryInt("EngramSkill");
            m_HeroMutex = base.QueryBoolean("HeroMutex");
            m_PartMutex = base.QueryBoolean("PartMutex");
            m_SkillMutex = base.QueryBoolean("SkillMutex");
            m_EngramMutex = base.QueryBoolean("EngramMutex");
            m_ShapeMutex = base.QueryBoolean("ShapeMutex");
            m_CanEmpty = base.QueryBoolean("CanEmpty");
            m_NoAssist = base.QueryBoolean("NoAssist");
            m_NoTurret = base.QueryBoolean("NoTurret");
            m_NoArmor = base.QueryBoolean("NoArmor");
        }
    }
    /// <summary>
    /// Bit flags for TeamPresetConfig.Rule; None is 0 and LimitNum is bit 0.
    /// </summary>
    public static class TeamPresetRule
    {
        public const int None = 0;
        public const int LimitNum = 1;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool HasFlag(int rules, int flag)
        {
            // True when any bit of flag is also set in rules: rules 5 with flag 1 gives true, and
            // flag None (0) always gives false.
            return (rules & flag) != 0;
        }
    }
}
