using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// The calls about a legion (guild) from the zone: its figure as the zone holds it, and the
        /// game server that made it (the AppId in its guid).
        /// </summary>
        public static class Legion
        {
            private static readonly Dictionary<string, DData> s_Figures = new Dictionary<string, DData>();

            /// <summary>
            /// A copy of the legion's figure as the zone holds it ("name"…), with "guid" and the
            /// "dist" of its game server; only those two when the zone holds none.
            /// </summary>
            public static DData GetFigure(string guid)
            {
                DData figure = new DData();
                if (guid != null && s_Figures.TryGetValue(guid, out DData held))
                    figure.Copy(held);
                figure.Set("guid", guid);
                figure.Set("dist", string.IsNullOrEmpty(guid) ? 0 : GameServerConfigCategory.Instance.Get(RadixHelper.AppId(guid))?.DistId ?? 0);
                return figure;
            }

            /// <summary>
            /// Keeps the changed keys of a legion's figure that its game server syncs.
            /// </summary>
            public static void SetFigure(string guid, DData figure)
            {
                if (!s_Figures.TryGetValue(guid, out DData held))
                    s_Figures[guid] = held = new DData();
                held.Copy(figure);
            }

            public static ETTask<DData> SendZoneDist(string guid, ushort msgId, DData args)
            {
                return Zone.SendApp(RadixHelper.AppId(guid), msgId, args);
            }
        }
    }
}
