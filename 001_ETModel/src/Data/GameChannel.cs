namespace ETModel
{
    /// <summary>
    /// The login channels, valued as ChannelConstant. The CMG names are the publisher's names of
    /// the DorneTra channels (VER reports them all as "DorneTra"): CMG = DorneTra, CMG_2 =
    /// DorneTra2, CMG_Quick = Custom_1 (快游戏, UserDorneTraQuick), CMG_Google = Custom_2.
    /// </summary>
    public enum GameChannel
    {
        None = ChannelConstant.None,
        YS = ChannelConstant.YS,
        DorneTra = ChannelConstant.DorneTra,
        Hive = ChannelConstant.Hive,
        ZK = ChannelConstant.ZK,
        DorneTra2 = ChannelConstant.DorneTra2,
        YouMeng = ChannelConstant.YouMeng,
        JP = ChannelConstant.JP,
        ZeLiang = ChannelConstant.ZeLiang,
        US = ChannelConstant.US,
        AX = 11,
        YY = 12,
        Custom_1 = ChannelConstant.Custom_1,
        Custom_2 = ChannelConstant.Custom_2,
        Custom_3 = ChannelConstant.Custom_3,
        Custom_4 = ChannelConstant.Custom_4,
        Custom_5 = ChannelConstant.Custom_5,

        CMG = DorneTra,
        CMG_2 = DorneTra2,
        CMG_Quick = Custom_1,
        CMG_Google = Custom_2,
    }
}
