namespace ETModel
{
    /// <summary>
    /// The network of the game's clients: it listens on the outer address of each entry this
    /// process serves; client commands that arrive go to the MessageDispatcherComponent.
    /// </summary>
    public sealed class NetOuterComponent : NetworkComponent
    {
        public void Awake()
        {
            foreach (ServerConfig server in App.Config.GetOwn())
                if (server.OuterEndPoint != null)
                    Listen(server.OuterEndPoint);
        }

        public override void Dispatch(Session session, Packet packet)
        {
            MessageDispatcherComponent.Instance.DispatchOuter(session, packet);
        }
    }

    [ObjectSystem]
    public class NetOuterComponentAwakeSystem : AwakeSystem<NetOuterComponent>
    {
        public override void Awake(NetOuterComponent self)
        {
            self.Awake();
        }
    }
}
