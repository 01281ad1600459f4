using System;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class AStarPathComponentAwakeSystem : AwakeSystem<AStarPathComponent, SecretMapLvInfo>
    {
        public override void Awake(AStarPathComponent self, SecretMapLvInfo info)
        {
            self.LvInfo = info;
        }
    }

    /// <summary>
    /// The walk grid of one secret map: its layout's cells.
    /// </summary>
    public class AStarPathComponent : Component
    {
        public SecretMapLvInfo LvInfo;

        /// <summary>
        /// True when target is a cell of the map one step (or no step) from pos, straight or
        /// diagonal: a role triggers the events next to where it stands.
        /// </summary>
        public bool CheckIsNear(Vector2Int pos, Vector2Int target)
        {
            if (LvInfo?.GetNode(target) == null)
                return false;
            return Math.Abs(pos.x - target.x) <= 1 && Math.Abs(pos.y - target.y) <= 1;
        }
    }
}
