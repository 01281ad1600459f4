namespace ETModel
{
    /// <summary>
    /// Handle of a one-shot battle message subscription: the owner, the event and the id it is kept
    /// under (the id Once.Unsubscribe takes).
    /// </summary>
    public class OnceMsg
    {
        public long OwnerId;
        public string EventId;
        public long Id;
    }
}
