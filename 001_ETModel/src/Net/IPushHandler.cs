namespace ETModel
{
    /// <summary>
    /// Runs a push that another server sends to a player (Api.Player.Push(guid, Name, data)),
    /// found by Name. Run(Role, DData) and the receiving side come with the player model
    /// (IPushHandler.Role.cs).
    /// </summary>
    public abstract partial class IPushHandler
    {
        public abstract string Name { get; }
    }
}
