/*
 * Session component that holds the Player bound to that session and drops the reference when
 * disposed.
 */
namespace ETModel
{
    public class PlayerProxy : Component
    {
        public Player Player;

        protected override void OnDisposed()
        {
            base.OnDisposed();
            Player = null;
        }
    }
}
