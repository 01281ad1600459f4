namespace ETModel
{
    public abstract partial class IPushHandler
    {
        /// <summary>
        /// Runs the push on the role it was sent to, on the game server that holds the role.
        /// </summary>
        public abstract ETTask Run(Role role, DData args);
    }
}
