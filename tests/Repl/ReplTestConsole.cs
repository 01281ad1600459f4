using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ETModel;

namespace ETServer.Tests
{
    /// <summary>
    /// The console as the start builds it (ETModel and ETHotfix registered with the event system,
    /// the component added to Game.Scene, its Awake system run), with a fresh session and a
    /// writer that keeps what it prints. Lines go through ConsoleComponent.Dispatch on this
    /// thread, the main loop run until the line is done.
    /// </summary>
    public sealed class ReplTestConsole : IReplWriter
    {
        private static readonly object s_Lock = new object();
        private readonly List<string> m_Lines = new List<string>();

        public ConsoleComponent Console { get; }

        public ReplTestConsole()
        {
            lock (s_Lock)
            {
                if (Game.Scene.GetComponent<ConsoleComponent>() == null)
                {
                    System.Console.SetIn(TextReader.Null);
                    Game.EventSystem.Add("ETModel", typeof(Game).Assembly);
                    Game.EventSystem.Add("ETHotfix", typeof(ETHotfix.ConsoleComponentAwakeSystem).Assembly);
                    if (Game.Scene.GetComponent<TimerComponent>() == null)
                        Game.Scene.AddComponent<TimerComponent>();
                    Game.Scene.AddComponent<ConsoleComponent>();
                }
            }
            Console = Game.Scene.GetComponent<ConsoleComponent>();
            Console.Context = new ReplContext(new ReplGlobal());
            Console.Options = new ReplOptions(this);
        }

        public void WriteLine(string text)
        {
            m_Lines.Add(text);
        }

        /// <summary>
        /// Runs the lines one after another and returns what the last one printed.
        /// </summary>
        public string Run(params string[] lines)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(OneThreadSynchronizationContext.Instance);
            OneThreadSynchronizationContext.Instance.SetMainThread();
            try
            {
                foreach (string line in lines)
                {
                    m_Lines.Clear();
                    ETTask task = Console.Dispatch(line);
                    Stopwatch watch = Stopwatch.StartNew();
                    while (!task.IsCompleted)
                    {
                        if (watch.ElapsedMilliseconds > 60000)
                            throw new TimeoutException(line);
                        Program.Update();
                        Thread.Sleep(1);
                    }
                    task.GetResult();
                }
                return string.Join("\n", m_Lines);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }
    }
}
