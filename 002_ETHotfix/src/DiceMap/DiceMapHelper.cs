using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// 骰子棋盘: the boards (DiceMapEditorConfig rows: the event of each node X_1…X_40 of a map)
    /// and the rolls on them. InformationComponent creates it.
    /// </summary>
    public class DiceMapHelper : SingleComponent<DiceMapHelper>
    {
        public const int MaxCell = 40;

        private readonly Dictionary<int, DiceMapLvInfo> m_MapInfo = new Dictionary<int, DiceMapLvInfo>();

        /// <summary>
        /// The board of a map; null for a map without a row.
        /// </summary>
        public DiceMapLvInfo GetMapInfo(int map)
        {
            if (m_MapInfo.TryGetValue(map, out DiceMapLvInfo info))
            {
                return info;
            }
            DiceMapEditorConfig config = GetEditorConfigs().Get(map);
            if (config == null)
            {
                return null;
            }
            info = new DiceMapLvInfo { Map = map };
            for (int i = 1; i <= MaxCell; i++)
            {
                int eventId = config.QueryInt($"X_{i}");
                if (eventId == 0)
                {
                    continue;
                }
                DiceMapEventConfig eventConfig = DiceMapEventConfigCategory.Instance.Get(eventId);
                info.SetNode(new DiceMapNodeInfo { Index = i, Event = eventId, Type = eventConfig?.Type ?? 0 });
            }
            m_MapInfo.Add(map, info);
            return info;
        }

        /// <summary>
        /// The board table is the client's (its ConfigAttribute leaves it out of a server's
        /// tables); the server reads it here the first time a board is asked for.
        /// </summary>
        private static DiceMapEditorConfigCategory GetEditorConfigs()
        {
            if (DiceMapEditorConfigCategory.Instance == null)
            {
                new DiceMapEditorConfigCategory().Reload();
            }
            return DiceMapEditorConfigCategory.Instance;
        }

        /// <summary>
        /// A roll from posIndex: the node reached, the points, the dice thrown (two with MoreRoll)
        /// and whether the node reached has no event (a normal node, CommonConfig.DiceMapNormalType).
        /// A point above 0 is taken instead of throwing. The board wraps after its MaxIndex.
        /// </summary>
        public (int, int, int, bool) GetRandomGrid(Role role, DiceMapLvInfo mapInfo, int posIndex, int point, DiceMapMysteryType mysteryType, DiceMapLogicType logicType)
        {
            int num = mysteryType == DiceMapMysteryType.MoreRoll ? 2 : 1;
            if (point <= 0)
            {
                for (int i = 0; i < num; i++)
                {
                    point += RandomX.I.Next(1, 7);
                }
            }
            int nodeIndex = mapInfo.Wrap(posIndex + point);
            DiceMapNodeInfo node = mapInfo.GetNode(nodeIndex);
            bool cannotEvent = node == null || Array.IndexOf(CommonConfig.DiceMapNormalType, node.Type) >= 0;
            return (nodeIndex, point, num, cannotEvent);
        }
    }
}
