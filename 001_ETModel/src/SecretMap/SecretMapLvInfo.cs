using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// The layout of one map of a secret map chapter: its cells by coordinate, each with its node
    /// type (SecretMapNodeType: road, obstacle, birth, transmit, exit, event) and the event config
    /// placed there. Cells that are not set are outside the map. A position is sent as one int,
    /// x * 1000 + y (Vec2Int / Int2Vec).
    /// </summary>
    public class SecretMapLvInfo
    {
        public const int PosRadix = 1000;

        public int Chapter;

        public int Map;

        /// <summary>
        /// The birth node (type 2), where a role stands when it has not moved on the map.
        /// </summary>
        public Vector2Int Birth;

        private readonly Dictionary<Vector2Int, SecretMapNodeInfo> m_Nodes = new Dictionary<Vector2Int, SecretMapNodeInfo>();

        public IEnumerable<SecretMapNodeInfo> Nodes => m_Nodes.Values;

        public static int Vec2Int(Vector2Int pos)
        {
            return pos.x * PosRadix + pos.y;
        }

        public static Vector2Int Int2Vec(int pos)
        {
            return new Vector2Int(pos / PosRadix, pos % PosRadix);
        }

        public void SetNode(Vector2Int pos, SecretMapNodeInfo node)
        {
            m_Nodes[pos] = node;
            if (node.Type == SecretMapNodeInfo.BirthType)
                Birth = pos;
        }

        /// <summary>
        /// The cell at pos; null outside the map.
        /// </summary>
        public SecretMapNodeInfo GetNode(Vector2Int pos)
        {
            m_Nodes.TryGetValue(pos, out SecretMapNodeInfo node);
            return node;
        }

        /// <summary>
        /// A layout as its data file gives it: {"Nodes": [[x, y, type, config], …]}.
        /// </summary>
        public static SecretMapLvInfo Create(int chapter, int map, DData data)
        {
            SecretMapLvInfo info = new SecretMapLvInfo { Chapter = chapter, Map = map };
            foreach (int[] cell in data.QueryList<int[]>("Nodes", true))
            {
                SecretMapNodeInfo node = new SecretMapNodeInfo { X = cell[0], Y = cell[1], Type = cell[2], Config = cell.Length > 3 ? cell[3] : 0 };
                info.SetNode(node.Coordinate(), node);
            }
            return info;
        }
    }

    /// <summary>
    /// One cell of a secret map layout.
    /// </summary>
    public class SecretMapNodeInfo
    {
        public const int BirthType = 2;

        public int X;

        public int Y;

        public int Type;

        /// <summary>
        /// The SecretMapConfig id of the event placed here (0: none).
        /// </summary>
        public int Config;

        public Vector2Int Coordinate() => new Vector2Int(X, Y);
    }
}
