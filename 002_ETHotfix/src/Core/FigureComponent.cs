using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The roles of this game server whose figure changed since the figures were last synced.
    /// </summary>
    public class FigureComponent : SingleComponent<FigureComponent>
    {
        public readonly HashSet<long> SyncDirty = new HashSet<long>();
    }

    public static class FigureComponentSystem
    {
        public static void SetSyncDirty(FigureComponent self, long guid)
        {
            self?.SyncDirty.Add(guid);
        }
    }
}
