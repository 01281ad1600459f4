using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 收藏品方碑地图: one map of CollectionSteleMapConfig, its non-empty cells by coordinate.
    /// </summary>
    public class CollectionMapInfo
    {
        public int Map;

        private Dictionary<Vector2Int, CollectionMapNodeInfo> m_Nodes;

        public void Init()
        {
            m_Nodes = new Dictionary<Vector2Int, CollectionMapNodeInfo>();
        }

        public void SetNode(Vector2Int coordinate, CollectionMapNodeInfo node)
        {
            m_Nodes[coordinate] = node;
        }

        /// <summary>
        /// The cell at coordinate; null for an empty cell or one outside the map.
        /// </summary>
        public CollectionMapNodeInfo GetNode(Vector2Int coordinate)
        {
            m_Nodes.TryGetValue(coordinate, out CollectionMapNodeInfo node);
            return node;
        }
    }

    /// <summary>
    /// One cell of a collection stele map: its coordinate and node type (CollectionSteleNodeConfig).
    /// </summary>
    public class CollectionMapNodeInfo
    {
        public int X;

        public int Y;

        public int Type;

        public Vector2Int Coordinate() => new Vector2Int(X, Y);
    }
}
