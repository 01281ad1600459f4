namespace ETHotfix
{
    public enum GloryJourneyState
    {
        /// <summary>
        /// Zero is the default, so an unset state means locked.
        /// </summary>
        Close = 0,//未解锁
        Open  = 1,//已解锁
        Pass  = 2,//已退役
        View  = 3,//已退役查看（没有退役按钮） 
    }
}
