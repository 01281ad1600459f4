using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The state this server process announces (Normal unless set otherwise). Partial: the parts
    /// that tell other processes add their own.
    /// </summary>
    public partial class ServerStateComponent : SingleComponent<ServerStateComponent>
    {
        public ServerState State { get; private set; } = ServerState.Normal;

        public bool IsNormal => State == ServerState.Normal;

        /// <summary>
        /// Takes the state (Original keeps the current one) and announces it (AsyncEvent.AppState).
        /// </summary>
        public async ETTask SetState(ServerState state)
        {
            if (state != ServerState.Original)
            {
                State = state;
            }
            await AsyncEvent.AppState.Publish(state);
        }
    }
}
