/*
 * Handles the AppState event by passing any state other than ServerState.Original to the
 * server-state notifier; Original is ignored.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class App_State : AAsyncEvent<AsyncEvent.AppState>
    {
        protected override async ETTask Run( AsyncEvent.AppState arg )
        {
            if ( arg.State != ServerState.Original )
                ServerStateComponentSystem.NotifyState( SingleComponent<ServerStateComponent>.Instance, arg.State );

            await ETTask.CompletedTask;
        }
    }
}
