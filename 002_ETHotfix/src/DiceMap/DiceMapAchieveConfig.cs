/*
 * Reads one dice-map achievement row lazily. Each property getter calls Initialize, which fills
 * the four fields from the row's columns only once, guarded by m_Initialized, and then hands over
 * to the base class.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 骰子成就: a level of an achievement group, reached when the role's record Type comes to
    /// Args; its bonus columns are the reward.
    /// </summary>
    public class DiceMapAchieveConfig : IConfig
    {
        protected int m_Group;
        protected int m_Level;
        protected int m_Type;
        protected int m_Args;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int Level { get { Initialize(); return m_Level; } protected set { m_Level = value; } }
        public int Type { get { Initialize(); return m_Type; } protected set { m_Type = value; } }
        public int Args { get { Initialize(); return m_Args; } protected set { m_Args = value; } }

        public DiceMapAchieveConfig()
        {
            // This flag is set in the constructor, so it already holds before any getter triggers
            // Initialize.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // A repeated call returns false without querying the columns again.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        private void InitializeGeneratedFields()
        {
            m_Group = QueryInt("Group");
            m_Level = QueryInt("Level");
            m_Type = QueryInt("Type");
            m_Args = QueryInt("Args");
        }
    }
}
