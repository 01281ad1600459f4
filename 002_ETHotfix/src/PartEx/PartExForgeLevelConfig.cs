/*
 * Holds the forge level table, whose rows give the part level range a forge rolls from and the exp
 * figures. Each row reads its columns lazily, on the first property access. The category is
 * reached through the static Instance set in EndInit, and GetNextLevelConfig looks up the row
 * whose id is the level plus one.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 新组件铸造机等级: per forge level (Id), the part levels a forge gives (MinPartLevel to
    /// MaxPartLevel), the exp a forge brings and the exp the next level needs.
    /// </summary>
    [ConfigAttribute(ConfigAttributeEnum.NoBonus)]
    public class PartExForgeLevelConfigCategory : ACategory<PartExForgeLevelConfig>
    {
        public static PartExForgeLevelConfigCategory Instance;

        public override Type ConfigType => typeof(PartExForgeLevelConfig);

        public override string ConfigFile => "Unit/PartExForgeLevelConfig";

        /// <summary>
        /// The level is used directly as the row Id.
        /// </summary>
        public PartExForgeLevelConfig GetLevelConfig(int level) => Get(level);

        public PartExForgeLevelConfig GetNextLevelConfig(int level) => Get(level + 1);

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class PartExForgeLevelConfig : IConfig
    {
        protected int m_MinPartLevel;
        protected int m_MaxPartLevel;
        protected int m_ForgeExp;
        protected int m_NeedExp;

        public int MinPartLevel { get { Initialize(); return m_MinPartLevel; } protected set { m_MinPartLevel = value; } }
        public int MaxPartLevel { get { Initialize(); return m_MaxPartLevel; } protected set { m_MaxPartLevel = value; } }
        public int ForgeExp { get { Initialize(); return m_ForgeExp; } protected set { m_ForgeExp = value; } }
        public int NeedExp { get { Initialize(); return m_NeedExp; } protected set { m_NeedExp = value; } }

        public PartExForgeLevelConfig()
        {
            m_HasBonus = false;
        }

        /// <summary>
        /// A part level from MinPartLevel to MaxPartLevel; 0 when the range is empty.
        /// </summary>
        public int SelectPartLevel()
        {
            // Gives 0 when MinPartLevel is not positive or the bounds are reversed, as with Min 5
            // and Max 3; otherwise RandomX.I.Select picks a level between the two bounds.
            return MinPartLevel <= 0 || MaxPartLevel < MinPartLevel ? 0 : RandomX.I.Select(MinPartLevel, MaxPartLevel);
        }

        public override bool Initialize()
        {
            // Once m_Initialized is set, later property reads skip querying the columns again.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        private void InitializeGeneratedFields()
        {
            m_MinPartLevel = QueryInt("MinPartLevel");
            m_MaxPartLevel = QueryInt("MaxPartLevel");
            m_ForgeExp = QueryInt("ForgeExp");
            m_NeedExp = QueryInt("NeedExp");
        }
    }
}
