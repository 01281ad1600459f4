/*
 * Handles the AppStart async event: it adds the time-task component, applies the state from
 * App.Options, runs the Login and Game start steps, and reports progress 1 with Finish.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class App_Start : AAsyncEvent<AsyncEvent.AppStart>
    {
        protected override async ETTask Run( AsyncEvent.AppStart arg )
        {
            Scene scene = Game.Scene;

            // 时间任务
            scene.AddComponent<TimeTaskComponent>();

            // 服务器状态
            await SingleComponent<ServerStateComponent>.Instance.SetState( App.Options.State );

            // The state change is awaited first, so the per-type steps run after it has been
            // applied.
            await StartLoginServer();

            await StartGameServer();

            arg.Report.Report( 1, "Finish" );

            await ETTask.CompletedTask;
        }

        private async ETTask StartGameServer()
        {
            if ( !App.AppType.Is( AppType.Game ) )
                return;

            await ETTask.CompletedTask;
        }

        private async ETTask StartLoginServer()
        {
            if ( !App.AppType.Is( AppType.Login ) )
                return;

            // In stress mode a login server also calls GetSession for the Stress type and discards
            // the result.
            if ( App.Options.IsStressMode )
                App.GetSession( AppType.Stress );

            await ETTask.CompletedTask;
        }
    }
}
