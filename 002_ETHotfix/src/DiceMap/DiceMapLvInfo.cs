using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A dice board: its nodes 1…MaxIndex in walking order, each with the event placed there.
    /// </summary>
    public class DiceMapLvInfo
    {
        public int Map;

        public int MaxIndex;

        private readonly Dictionary<int, DiceMapNodeInfo> m_Nodes = new Dictionary<int, DiceMapNodeInfo>();

        public void SetNode(DiceMapNodeInfo node)
        {
            m_Nodes[node.Index] = node;
            if (node.Index > MaxIndex)
            {
                MaxIndex = node.Index;
            }
        }

        public DiceMapNodeInfo GetNode(int index)
        {
            m_Nodes.TryGetValue(index, out DiceMapNodeInfo node);
            return node;
        }

        /// <summary>
        /// The node an index past the end comes to: with MaxIndex 20, 22 is 2.
        /// </summary>
        public int Wrap(int index)
        {
            return MaxIndex > 0 && index > MaxIndex ? (index - 1) % MaxIndex + 1 : index;
        }
    }

    public class DiceMapNodeInfo
    {
        public int Index;

        /// <summary>
        /// The DiceMapEventConfig id placed on the node.
        /// </summary>
        public int Event;

        /// <summary>
        /// The type of that event (DiceMapEventConfig.Type).
        /// </summary>
        public int Type;
    }
}
