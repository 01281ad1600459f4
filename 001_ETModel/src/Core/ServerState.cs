namespace ETModel
{
    /// <summary>
    /// The state a server process announces (App.Options.State at start). Original means "leave
    /// the state as it was" and is never notified.
    /// </summary>
    public enum ServerState
    {
        Original = 0,
        Normal = 1,
        Maintain = 2,
    }
}
