using System.Collections.Generic;

namespace NPBehave
{
    /// <summary>
    /// A node of a saved behaviour tree.
    /// </summary>
    public abstract class NPNodeDataBase
    {
    }

    /// <summary>
    /// An action node: it carries the node data the tree runs (an NP node of the skill).
    /// </summary>
    public class NPActionNodeData : NPNodeDataBase
    {
        public ETHotfix.NPImpactData actionData;
    }

    /// <summary>
    /// A saved behaviour tree (a skill's BehaviorId): its nodes by node id.
    /// </summary>
    public class NPBehaveData
    {
        public Dictionary<long, NPNodeDataBase> allNode = new Dictionary<long, NPNodeDataBase>();
    }
}
