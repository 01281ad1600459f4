/*
 * Handles the AppOpenTime async event by reloading the theme, activity, legion, legion-war and
 * wild-roar singleton components, then refreshing each role that PlayerComponent broadcasts to.
 * The component loads are called before that broadcast, which hands each role to OnRoleAction.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class App_OpenTime : AAsyncEvent<AsyncEvent.AppOpenTime>
    {
        protected override async ETTask Run( AsyncEvent.AppOpenTime arg )
        {
            ThemeComponentSystem.Load( SingleComponent<ThemeComponent>.Instance, true );

            ActivityComponentSystem.Load( SingleComponent<ActivityComponent>.Instance, true );

            LegionSystem.Load( SingleComponent<LegionComponent>.Instance );

            LegionWarComponentSystem.Load( SingleComponent<LegionWarComponent>.Instance );

            WildRoarComponentSystem.Load( SingleComponent<WildRoarComponent>.Instance );

            SingleComponent<PlayerComponent>.Instance.BroadcastAction( OnRoleAction, "App_OpenTime" );
        }

        /// <summary>
        /// Per-role refresh: the server-day counter is set from App.GetOpenDays first, then the
        /// unlock, theme and activity hooks run for the role.
        /// </summary>
        private void OnRoleAction( Role role )
        {
            role.Daily.ServerDay = App.GetOpenDays();

            // Coroutine() starts the unlock without awaiting it, so the theme and activity hooks
            // below do not wait for it to finish.
            SingleComponent<UnlockHelper>.Instance.DoUnlock( role.Player, 18 ).Coroutine();

            ThemeComponentSystem.OnEnterWorld( SingleComponent<ThemeComponent>.Instance, role );

            ActivityComponentSystem.OnEnterWorld( SingleComponent<ActivityComponent>.Instance, role );
        }
    }
}
