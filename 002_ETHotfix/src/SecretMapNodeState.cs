/*
 * Node states in two groups, 0 to 2 and then 6, 7 and 9; values 3 to 5 and 8 are not used.
 */
namespace ETHotfix
{
    public class SecretMapNodeState
    {
        public const int None = 0;          // 还没打
        public const int Running = 1;      // 正在打
        public const int Finish = 2;       // 打完发消息给服务器后要过段时间才能接下一站

        public const int Init = 6;         // 初始
        public const int Light = 7;        // 预点亮
        public const int Done = 9;         // 完成
    }
}
