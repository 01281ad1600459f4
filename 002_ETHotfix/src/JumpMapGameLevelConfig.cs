/*
 * Loads the level rows of a mini game and groups them by their Group column, so GetConfigs can
 * return every row of one group. Each row holds a score and up to three reward id/amount pairs,
 * read lazily from its columns on the first property read.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 小游戏
    /// </summary>
    [ConfigAttribute(AttrEnum.LoadClient | AttrEnum.LoadServer)]
    public class JumpMapGameLevelConfigCategory : ACategory<JumpMapGameLevelConfig>
    {
        /// <summary>
        /// Maps each group to its rows. The field is null until OnInitialized runs, so GetConfigs
        /// cannot be used before the category has loaded.
        /// </summary>
        private Dictionary<int, List<JumpMapGameLevelConfig>> m_Dictionary;

        public static JumpMapGameLevelConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Dictionary = new Dictionary<int, List<JumpMapGameLevelConfig>>();

            dict.Foreach((key, value) =>
            {
                // The first row seen for a group creates that group's list.
                if (!m_Dictionary.ContainsKey(value.Group))
                {
                    m_Dictionary.Add(value.Group, new List<JumpMapGameLevelConfig>());
                }

                m_Dictionary.Add(value.Group, value);
            });
        }

        /// <summary>
        /// The argument is matched against the Group column. An unknown group returns null rather
        /// than an empty list, so callers must check for null.
        /// </summary>
        public List<JumpMapGameLevelConfig> GetConfigs(int level)
        {
            if (m_Dictionary.ContainsKey(level))
            {
                return m_Dictionary[level];
            }

            return null;
        }

        public override Type ConfigType
        {
            get { return typeof(JumpMapGameLevelConfig); }
        }

        public override string ConfigFile
        {
            // The table is read from the Theme folder, unlike the other tables here, whose file
            // names have no folder.
            get { return "Theme/JumpMapGameLevelConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class JumpMapGameLevelConfig : ETModel.IConfig
    {
        protected int m_Group;
        protected int m_Score;

        #region Bonus

        /// <summary>
        /// Three fixed reward slots; each BonusId pairs with the BonusNum of the same index.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

        #endregion

        public int Group
        {
            get
            {
                Initialize();
                return m_Group;
            }
            protected set { m_Group = value; }
        }

        public int Score
        {
            get
            {
                Initialize();
                return m_Score;
            }
            protected set { m_Score = value; }
        }

        public int BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set { m_BonusId1 = value; }
        }

        public int BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set { m_BonusNum1 = value; }
        }

        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set { m_BonusId2 = value; }
        }

        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set { m_BonusNum2 = value; }
        }

        public int BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set { m_BonusId3 = value; }
        }

        public int BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set { m_BonusNum3 = value; }
        }

        public JumpMapGameLevelConfig()
        {
            // Sets m_HasBonus true, whereas the item tables in the other files set it false.
            m_HasBonus = true;
        }

        /// <summary>
        /// Follows the same lazy pattern as the other configs: the first getter call loads all
        /// eight columns.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
                                                    System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Group = QueryInt("Group");
            m_Score = QueryInt("Score");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
