namespace ETHotfix
{
    /// <summary>
    /// Codes start at 1, so a zero value matches no figure item kind.
    /// </summary>
    public class FigureItemType
    {
        /// <summary>
        /// 头像
        /// </summary>
        public const int Icon = 1;
        /// <summary>
        /// 角色玩家头像
        /// </summary>
        public const int Head = 2;
        /// <summary>
        /// 聊天气泡
        /// </summary>
        public const int Chat = 3;
        /// <summary>
        /// 军团头像
        /// </summary>
        public const int Legion = 4;
        /// <summary>
        /// 皮肤
        /// </summary>
        public const int Dress = 5;
        /// <summary>
        /// 命座
        /// </summary>
        public const int Appellation = 6;
    }
}
