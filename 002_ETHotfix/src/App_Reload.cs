/*
 * Handles the AppReload async event, reporting 0.6 before and 0.9 after the game-server step. On
 * Game servers it calls Repair on every broadcast role, then notifies the version component; other
 * types only get the two progress reports.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class App_Reload : AAsyncEvent<AsyncEvent.AppReload>
    {
        protected override async ETTask Run( AsyncEvent.AppReload arg )
        {
            arg.Report.Report( 0.6, "ReloadEvent" );

            await ReloadGameServer();

            arg.Report.Report( 0.9, "ReloadModule" );
        }

        private async ETTask ReloadGameServer()
        {
            if ( !App.AppType.Is( AppType.Game ) )
                return;

            SingleComponent<PlayerComponent>.Instance.BroadcastAction( r => r.Repair(), "ReloadGameServer" );

            VersionComponentSystem.NotifyVersion( SingleComponent<VersionComponent>.Instance );

            await ETTask.CompletedTask;
        }
    }
}
