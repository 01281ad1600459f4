namespace ETHotfix
{
    /// <summary>
    /// One enemy spawn of a level schedule: the wave, the entry and spawn index in it, and the time
    /// (ms from the start) it appears.
    /// </summary>
    public class BattleLoadInfo
    {
        public int Wave;
        public int DetailIndex;
        public int Index;
        public int Time;
    }
}
