using System;

namespace ETModel
{
    /// <summary>
    /// Writes console results to the process's standard output.
    /// </summary>
    public sealed class ReplConsoleWriter : IReplWriter
    {
        public void WriteLine(string text)
        {
            Console.Out.WriteLine(text);
            Console.Out.Flush();
        }
    }
}
