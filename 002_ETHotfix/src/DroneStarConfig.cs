/*
 * Holds one row of the drone star table: Group and Level as keys, the item Cost, Score and
 * NeedScore values, a Skill id and four stat values Hp, Atk, Def and Res. As in the level row,
 * every getter calls Initialize first, so the first property read loads all ten columns through
 * InitializeGeneratedFields and later reads return the stored fields. DroneStarConfigCategory
 * indexes these rows by Group and then Level.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 战机星级config
    /// </summary>
    public class DroneStarConfig : IConfig
    {
        /// <summary>
        /// 战机组
        /// </summary>
        protected int m_Group;

        /// <summary>
        /// 等级
        /// </summary>
        protected int m_Level;

        /// <summary>
        /// 消耗（战机道具）
        /// </summary>
        protected int m_Cost;

        /// <summary>
        /// 增加积分
        /// </summary>
        protected int m_Score;

        /// <summary>
        /// 所需积分
        /// </summary>
        protected int m_NeedScore;

        /// <summary>
        /// 技能
        /// </summary>
        protected int m_Skill;

        /// <summary>
        /// 血量
        /// </summary>
        protected int m_Hp;

        /// <summary>
        /// 攻击
        /// </summary>
        protected int m_Atk;

        /// <summary>
        /// 防御
        /// </summary>
        protected int m_Def;

        /// <summary>
        /// 闪避
        /// </summary>
        protected int m_Res;

        /// <summary>
        /// 战机组
        /// </summary>
        public int Group
        {
            get
            {
                // Reading Group forces the full lazy load; DroneStarConfigCategory.OnInitialized
                // reads this getter and Level while grouping, so every row is loaded during that
                // pass.
                Initialize();
                return m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        /// 等级
        /// </summary>
        public int Level
        {
            get
            {
                // Level is the inner key in the category; two rows with the same Group and Level
                // make the category's Dictionary.Add throw.
                Initialize();
                return m_Level;
            }
            protected set
            {
                m_Level = value;
            }
        }

        /// <summary>
        /// 消耗（战机道具）
        /// </summary>
        public int Cost
        {
            get
            {
                Initialize();
                return m_Cost;
            }
            protected set
            {
                m_Cost = value;
            }
        }

        /// <summary>
        /// 增加积分
        /// </summary>
        public int Score
        {
            get
            {
                Initialize();
                return m_Score;
            }
            protected set
            {
                m_Score = value;
            }
        }

        /// <summary>
        /// 所需积分
        /// </summary>
        public int NeedScore
        {
            get
            {
                // NeedScore and Score are separate columns; this class does not relate one to the
                // other.
                Initialize();
                return m_NeedScore;
            }
            protected set
            {
                m_NeedScore = value;
            }
        }

        /// <summary>
        /// 技能
        /// </summary>
        public int Skill
        {
            get
            {
                // Skill is a plain int from the table; nothing here resolves it to a skill row.
                Initialize();
                return m_Skill;
            }
            protected set
            {
                m_Skill = value;
            }
        }

        /// <summary>
        /// 血量
        /// </summary>
        public int Hp
        {
            get
            {
                Initialize();
                return m_Hp;
            }
            protected set
            {
                m_Hp = value;
            }
        }

        /// <summary>
        /// 攻击
        /// </summary>
        public int Atk
        {
            get
            {
                Initialize();
                return m_Atk;
            }
            protected set
            {
                m_Atk = value;
            }
        }

        /// <summary>
        /// 防御
        /// </summary>
        public int Def
        {
            get
            {
                Initialize();
                return m_Def;
            }
            protected set
            {
                m_Def = value;
            }
        }

        /// <summary>
        /// 闪避
        /// </summary>
        public int Res
        {
            get
            {
                Initialize();
                return m_Res;
            }
            protected set
            {
                m_Res = value;
            }
        }



        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        public DroneStarConfig()
        {
            // Only clears m_HasBonus; the columns stay unread until a getter or Initialize runs.
            m_HasBonus = false;
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        public override bool Initialize()
        {
            // Exits with false once m_Initialized is true, so repeated getter calls do not
            // re-query the columns.
            if (m_Initialized)
                return false;

            // Fields are filled before base.Initialize, whose result is returned.
            InitializeGeneratedFields();

            return base.Initialize();
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
        {
            // Column keys match the property names; the MethodImpl flags stop the JIT from
            // inlining or optimizing this method.
            m_Group = QueryInt("Group");
            m_Level = QueryInt("Level");
            m_Cost = QueryInt("Cost");
            m_Score = QueryInt("Score");
            m_NeedScore = QueryInt("NeedScore");
            m_Skill = QueryInt("Skill");
            m_Hp = QueryInt("Hp");
            m_Atk = QueryInt("Atk");
            m_Def = QueryInt("Def");
            m_Res = QueryInt("Res");
        }
    }
}
