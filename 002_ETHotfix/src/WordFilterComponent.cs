/*
 * Holds shared state for text filtering: blocked texts by type, the WeChat content-check settings
 * and token, and a keyed task queue; it has no logic of its own.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 屏蔽词组件：Datas 为各类型的屏蔽文本（管理服从 Mongo 读取，游戏服向管理服同步），
    /// 以及微信内容检查所需的 token、地址和渠道（地址、渠道见 Data/WordFilter.json）
    /// </summary>
    public class WordFilterComponent : SingleComponent<WordFilterComponent>
    {
        /// <summary>
        /// readonly fixes only the reference, so entries can still be added, replaced or removed.
        /// </summary>
        public readonly Dictionary<string, string> Datas = new Dictionary<string, string>();

        public string SdkGatewayUrl;
        public string WeChatApiUrl;
        public HashSet<int> WeChatChannel = new HashSet<int>();

        public string WeChatAccessToken;
        public int WeChatTokenExpiredTime;
        public string WeChatMessageCheckUrl;

        /// <summary>
        /// 按键排队的任务（"WeChat"：刷新微信 token），同一键同时只跑一次
        /// </summary>
        public KeyedTask Task;
    }
}
