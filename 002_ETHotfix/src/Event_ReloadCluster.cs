/*
 * Handles the synchronous ReloadCluster event by reloading cluster-dependent components for each
 * server type App.AppType.Is matches. The steps run in the order Manager, Login, Region, Game, and
 * each returns at once for a type that does not match.
 */
using ETModel;

namespace ETHotfix
{
    [Event( "ReloadCluster" )]
    public class Event_ReloadCluster : AEvent
    {
        public override void Run()
        {
            ReloadManager();

            ReloadLogin();

            ReloadRegion();

            ReloadGame();
        }

        private void ReloadManager()
        {
            if ( !App.AppType.Is( AppType.Manager ) )
                return;

            ManagerServerSystem.Load( SingleComponent<ManagerServerComponent>.Instance );
        }

        private void ReloadLogin()
        {
            if ( !App.AppType.Is( AppType.Login ) )
                return;

            LoginServerComponentSystem.Load( SingleComponent<LoginServerComponent>.Instance, false );
        }

        private void ReloadGame()
        {
            if ( !App.AppType.Is( AppType.Game ) )
                return;

            PlayServiceSystem.Load( SingleComponent<PlayServiceComponent>.Instance );
        }

        private void ReloadRegion()
        {
            if ( !App.AppType.Is( AppType.Region ) )
                return;

            // Region reuses the same PlayServiceSystem.Load as Game but passes the
            // AreaPlayServiceComponent singleton instead.
            PlayServiceSystem.Load( SingleComponent<AreaPlayServiceComponent>.Instance );
        }
    }
}
