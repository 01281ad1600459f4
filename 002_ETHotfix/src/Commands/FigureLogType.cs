namespace ETHotfix
{
    /// <summary>
    /// What a figure log (DA.LogFigure) is about; the numbers RoleExtension.AddFigureItem logs with.
    /// </summary>
    public static class FigureLogType
    {
        public const int FIGURE_LOG_TYPE_HEAD_BOX = 1;  // 头像框
        public const int FIGURE_LOG_TYPE_CHAT_BOX = 2;  // 聊天框
        public const int FIGURE_LOG_TYPE_HEAD = 3;      // 头像
    }

    /// <summary>
    /// What was done to the figure item of a figure log.
    /// </summary>
    public static class FigureLogOpType
    {
        public const int FIGURE_LOG_HANDLE_TYPE_ADD = 1;     // 获得
        public const int FIGURE_LOG_HANDLE_TYPE_CHANGE = 2;  // 更换
    }
}
