using System.Threading;

namespace ETModel
{
    /// <summary>
    /// Ids unique in this process and across restarts: the time in seconds in the high bits, the
    /// AppId and a counter in the low bits.
    /// </summary>
    public static class IdGenerater
    {
        private static long s_Value;

        public static long GenerateId()
        {
            long time = DateMgr.Game.Now;
            long counter = Interlocked.Increment(ref s_Value) & 0xFFFF;
            return (time << 32) | ((long)(App.AppId & 0xFFFF) << 16) | counter;
        }
    }
}
