namespace ETModel
{
    /// <summary>
    /// The console session's shared global object: its members are called without a qualifier,
    /// in expressions (!Now()) and in scripts.
    /// </summary>
    public sealed class ReplGlobal
    {
        /// <summary>
        /// The server time in unix seconds.
        /// </summary>
        public int Now()
        {
            return DateMgr.Game.Now;
        }
    }
}
