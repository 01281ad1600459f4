namespace ETModel
{
    public static partial class AsyncEvent
    {
        /// <summary>
        /// A player's role entered the game world (it logged in and its data is ready).
        /// </summary>
        public sealed class EnterWorld
        {
            public Role Role;

            public static ETTask Publish(Role role) => Game.EventSystem.PublishAsync(new EnterWorld { Role = role });
        }

        /// <summary>
        /// A player's role left the game world (it logged out or its session ended).
        /// </summary>
        public sealed class LeaveWorld
        {
            public Role Role;

            public static ETTask Publish(Role role) => Game.EventSystem.PublishAsync(new LeaveWorld { Role = role });
        }
    }
}
