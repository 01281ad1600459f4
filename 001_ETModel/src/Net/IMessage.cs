namespace ETModel
{
    /// <summary>
    /// A message of the network: a message id and a DData body.
    /// </summary>
    public interface IMessage
    {
        ushort MsgID { get; }

        DData Data { get; }
    }

    /// <summary>
    /// A message that waits for its IResponse; the session gives it its RpcId.
    /// </summary>
    public interface IRequest : IMessage
    {
        int RpcId { get; set; }
    }

    /// <summary>
    /// The reply to an IRequest: it carries the request's RpcId.
    /// </summary>
    public interface IResponse : IMessage
    {
        int RpcId { get; set; }
    }

    /// <summary>
    /// A message routed to an entity (a mailbox) of another process by its ActorId.
    /// </summary>
    public interface IActorMessage : IMessage
    {
        long ActorId { get; set; }
    }
}
