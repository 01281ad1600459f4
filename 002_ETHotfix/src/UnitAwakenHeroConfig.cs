/*
 * Defines the kinds of hero awaken effects and the row type for one effect. Each row belongs to a
 * UnitId, and UnitAwakenHeroConfigCategory treats it as reached when its SubId is at most the
 * hero's awaken level; it sorts rows into lookups by the int SkillType, matched against the enum's
 * values, and for child skills by ChildSkillIndex. Every getter calls Initialize, which on the
 * first call loads all thirteen fields from the row and then defers to the base Initialize.
 */
using ETModel;

namespace ETHotfix
{
    //觉醒英雄技能类型
    public enum UnitAwakenHeroSkillType
    {
        //buff
        Buff = 1,
        //增加基础属性
        Bass = 2,
        //增加子技能
        Child = 3,
        //增加职业被动
        Job = 4,
        //增加主技能
        Main = 5,
        //特殊Buff
        SpecialBuff = 6,
    }

    public class UnitAwakenHeroConfig : IConfig
    {
        public UnitAwakenHeroConfig()
        {
            m_HasBonus = false;
        }

        #region 属性
        /// <summary>
        /// The awaken level of this row: GetCongfig matches it exactly, GetNextCongfig matches the
        /// current level plus one, and the skill and buff checks accept it when it is at most the
        /// hero's awaken level; it is also the sort key of each unit's list.
        /// </summary>
        public int SubId
        {
            get
            {
                Initialize();
                return m_SubId;
            }
            // A protected setter writes the field without Initialize, so a value written before
            // the first read is overwritten by the loaded row.
            protected set
            {
                m_SubId = value;
            }
        }

        protected int m_SubId;

        /// <summary>
        /// Minimum hero level, checked only for main and child skills in AwakenMainSkill and
        /// AwakenChildSkill.
        /// </summary>
        public int LevelLimit
        {
            get
            {
                Initialize();
                return m_LevelLimit;
            }
            protected set
            {
                m_LevelLimit = value;
            }
        }

        protected int m_LevelLimit;

        public int UnitId
        {
            get
            {
                Initialize();
                return m_UnitId;
            }
            protected set
            {
                m_UnitId = value;
            }
        }

        protected int m_UnitId;

        public bool IsSkill
        {
            get
            {
                Initialize();
                return m_IsSkill;
            }
            protected set
            {
                m_IsSkill = value;
            }
        }

        protected bool m_IsSkill;

        /// <summary>
        /// Stored as int and compared with casts of UnitAwakenHeroSkillType; values with no lookup
        /// of their own, such as Bass, leave the row only in the per-unit list.
        /// </summary>
        public int SkillType
        {
            get
            {
                Initialize();
                return m_SkillType;
            }
            protected set
            {
                m_SkillType = value;
            }
        }

        protected int m_SkillType;

        public int Buff
        {
            get
            {
                Initialize();
                return m_Buff;
            }
            protected set
            {
                m_Buff = value;
            }
        }

        protected int m_Buff;

        public float[] BuffValue
        {
            get
            {
                Initialize();
                return m_BuffValue;
            }
            protected set
            {
                m_BuffValue = value;
            }
        }

        protected float[] m_BuffValue;

        public float[] BassValue
        {
            get
            {
                Initialize();
                return m_BassValue;
            }
            protected set
            {
                m_BassValue = value;
            }
        }

        protected float[] m_BassValue;

        public float BassPer
        {
            get
            {
                Initialize();
                return m_BassPer;
            }
            protected set
            {
                m_BassPer = value;
            }
        }

        protected float m_BassPer;

        public string JobAttr
        {
            get
            {
                Initialize();
                return m_JobAttr;
            }
            protected set
            {
                m_JobAttr = value;
            }
        }

        protected string m_JobAttr;

        public float JobValue
        {
            get
            {
                Initialize();
                return m_JobValue;
            }
            protected set
            {
                m_JobValue = value;
            }
        }

        protected float m_JobValue;

        /// <summary>
        /// Used only for Child rows; 2, 3 and 4 pick the matching child lookup, and any other value
        /// leaves the row out of all of them.
        /// </summary>
        public int ChildSkillIndex
        {
            get
            {
                Initialize();
                return m_ChildSkillIndex;
            }
            protected set
            {
                m_ChildSkillIndex = value;
            }
        }

        protected int m_ChildSkillIndex;

        public string Illustrate
        {
            get
            {
                Initialize();
                return m_Illustrate;
            }
            protected set
            {
                m_Illustrate = value;
            }
        }

        protected string m_Illustrate;

        #endregion

        public override bool Initialize()
        {
            // Later calls return false and skip loading once m_Initialized is set.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// Keeps the JIT from inlining or optimizing this loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_SubId = QueryInt("SubId");
            m_LevelLimit = QueryInt("LevelLimit");
            m_UnitId = QueryInt("UnitId");
            m_IsSkill = QueryBoolean("IsSkill");
            m_SkillType = QueryInt("SkillType");
            m_Buff = QueryInt("Buff");
            m_BuffValue = QueryFloatArrayS("BuffValue");
            m_BassValue = QueryFloatArrayS("BassValue");
            m_BassPer = QueryFloat("BassPer");
            m_JobAttr = QueryString("JobAttr");
            m_JobValue = QueryFloat("JobValue");
            m_ChildSkillIndex = QueryInt("ChildSkillIndex");
            m_Illustrate = QueryString("Illustrate");
        }
    }
}
