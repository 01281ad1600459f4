/*
 * A random event row of the dice board whose Type and SubArgs are filled lazily: each getter calls
 * Initialize, which reads both columns once and then defers to the base class.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 骰子随机事件: a random event of a node type (id = type * 100 + level) with its arguments.
    /// </summary>
    public class DiceMapRandomEventConfig : IConfig
    {
        protected int m_Type;
        protected int[] m_SubArgs;

        public int Type { get { Initialize(); return m_Type; } protected set { m_Type = value; } }
        public int[] SubArgs { get { Initialize(); return m_SubArgs; } protected set { m_SubArgs = value; } }

        public DiceMapRandomEventConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Later calls return false without reading the columns again, so repeated property
            // reads stay cheap.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        private void InitializeGeneratedFields()
        {
            m_Type = QueryInt("Type");
            m_SubArgs = QueryIntArrayS("SubArgs");
        }
    }
}
