/*
 * Adds a GameplaySystem save step that hands a gameplay domain to its own flush.
 */
using ETModel;

namespace ETHotfix
{
    public static partial class GameplaySystem
    {
        /// <summary>
        /// 把一个玩法域改过的记录写回公共库；域正在保存时为 false（什么也不做）。
        /// </summary>
        public static ETTask<bool> SaveAsync(GameplayDomain domain)
        {
            // The flush task goes back unawaited, so the caller awaits it for the result.
            return domain.FlushAsync();
        }
    }
}
