namespace NPBehave
{
    /// <summary>
    /// The behaviour tree code's log: it writes to the server log.
    /// </summary>
    public static class Log
    {
        public static void Error(string message)
        {
            ETModel.Log.Error(message);
        }
    }
}
