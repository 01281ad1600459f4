namespace ETHotfix
{
    /// <summary>
    /// Extra messages of a command's reply (Role.AddExtraMessage): ALL tells the client to take
    /// one system's data again, the system named by a MSG_DATA_UPLOAD value.
    /// </summary>
    public enum PlayerMessageType
    {
        ALL = 1,
    }

    /// <summary>
    /// The systems a PlayerMessageType.ALL message names.
    /// </summary>
    public static class MSG_DATA_UPLOAD
    {
        public const int SYSTEM_APPELLATION = 1;    // 称号
        public const int GAIN_HEROBLESS = 2;        // 英雄祝福
    }
}
