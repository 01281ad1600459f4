/*
 * Routes the awake event of WebSocketBenchmarkComponent, with its address, to the helper's Awake
 * extension. The address is passed on exactly as the creator supplied it.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class WebSocketBenchmarkComponentSystem : AwakeSystem<WebSocketBenchmarkComponent, string>
    {
        public override void Awake(WebSocketBenchmarkComponent self, string address)
        {
            self.Awake(address);
        }
    }

    public static class WebSocketBenchmarkComponentHelper
    {
        #region 客户端开始 Hotfix

        public static void Awake(this WebSocketBenchmarkComponent self, string address)
        {
        }

        #endregion
    }
}
