using System.Collections.Generic;

namespace ETHotfix
{
    public static class SecretMapNodeContainerExtension
    {
        /// <summary>
        /// Node records whose event config no longer exists are removed.
        /// </summary>
        public static void Awake(this SecretMapNodeContainer self)
        {
            foreach (SecretMapNodeEns node in new List<SecretMapNodeEns>(self.Values))
            {
                if (node.Config != 0 && SecretMapConfigCategory.Instance.Get(node.Config) == null)
                {
                    Log.Error($"删除无用配置的秘境节点: {node.Config}  - {node.Index}");
                    self.Remove(node.Index);
                }
            }
        }

        /// <summary>
        /// The record of the node of a map (a position key, or the node id a rule names); null
        /// while it has none.
        /// </summary>
        public static SecretMapNodeEns GetNode(this SecretMapNodeContainer self, int chapter, int map, int node)
        {
            return self.Get(SecretMapNodeEns.GetIID(chapter, map, node).UID());
        }
    }
}
