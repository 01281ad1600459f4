namespace ETHotfix
{
    /// <summary>
    /// 账户登录类型
    /// </summary>
    public static class LoginType
    {
        //编辑器模式
        public const int Editor = 1;

        //游客模式
        public const int Tourist = 2;

        //微信登录
        public const int WeChat = 3;

        //谷歌登录
        public const int Google = 4;

        //小米登录
        public const int XiaoMi = 6;
    }

}
