using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Plays a battle's sounds on a client; a server process plays none.
    /// </summary>
    public class AudioComponent : SingleComponent<AudioComponent>
    {
        public void PlaySound(int soundId, long battleId)
        {
        }
    }
}
