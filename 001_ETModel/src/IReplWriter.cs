namespace ETModel
{
    /// <summary>
    /// Where the console's results and messages go.
    /// </summary>
    public interface IReplWriter
    {
        void WriteLine(string text);
    }
}
