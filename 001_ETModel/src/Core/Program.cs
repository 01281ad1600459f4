using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using CommandLine;
using NLog;

namespace ETModel
{
    /// <summary>
    /// The start of a server process: parses the options, loads ETHotfix.dll, builds Game.Scene for
    /// the roles, publishes AsyncEvent.AppInit and runs the main loop until Ctrl-C or the end of
    /// standard input, then publishes AsyncEvent.AppUnload.
    /// </summary>
    public static class Program
    {
        private static volatile bool s_Quit;

        public static string HotfixPath => Path.Combine(AppContext.BaseDirectory, "ETHotfix.dll");

        public static int Main(string[] args)
        {
            if (!Start(args))
                return 1;

            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                Stop();
            };
            using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c =>
            {
                c.Cancel = true;
                Stop();
            });
            if (ReadsStandardInput)
                new Thread(WatchStandardInput) { IsBackground = true }.Start();

            while (!s_Quit)
            {
                Update();
                Thread.Sleep(1);
            }

            Close();
            return 0;
        }

        /// <summary>
        /// True while nothing else reads the console: the start then only watches standard input
        /// for its end.
        /// </summary>
        public static bool ReadsStandardInput { get; set; } = true;

        private static void WatchStandardInput()
        {
            try
            {
                while (Console.In.ReadLine() != null)
                {
                }
            }
            catch (Exception)
            {
            }
            Stop();
        }

        public static void Stop()
        {
            s_Quit = true;
        }

        public static bool IsStopping => s_Quit;

        /// <summary>
        /// Everything before the main loop; false when the options are wrong.
        /// </summary>
        public static bool Start(string[] args)
        {
            Options options = null;
            ParserResult<Options> result = new Parser(s =>
            {
                s.HelpWriter = Console.Error;
                s.CaseInsensitiveEnumValues = true;
            }).ParseArguments<Options>(args);
            result.WithParsed(o => options = o);
            if (options == null)
                return false;

            try
            {
                App.Init(options);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine($"wrong --AppType '{options.AppType}': {e.Message}");
                return false;
            }

            string nlogConfig = Path.Combine(App.DataPath, "NLog.config");
            if (File.Exists(nlogConfig))
                LogManager.Setup().LoadConfigurationFromFile(nlogConfig);

            s_Quit = false;
            SynchronizationContext.SetSynchronizationContext(OneThreadSynchronizationContext.Instance);
            OneThreadSynchronizationContext.Instance.SetMainThread();

            Log.Event($"server start: AppType={App.AppType} AppId={App.AppId} DistId={App.DistId}");

            Game.EventSystem.Add("ETModel", typeof(Game).Assembly);
            Assembly hotfix = Assembly.LoadFrom(HotfixPath);
            Game.EventSystem.Add("ETHotfix", hotfix);
            Log.Event($"loaded ETHotfix.dll from {HotfixPath}");

            try
            {
                AppComponents.AddTo(Game.Scene, App.AppType);
            }
            catch (Exception e)
            {
                Log.Error(e);
                Log.Event("start failed");
                Game.Close();
                LogManager.Flush();
                return false;
            }

            AppProgress progress = new AppProgress();
            Log.Event("publish AppInit");
            ETTask init = AsyncEvent.AppInit.Publish(progress);
            init.UnsafeOnCompleted(() =>
            {
                if (init.IsFaulted)
                {
                    Log.Error(init.Exception);
                    Stop();
                    return;
                }
                Log.Event("AppInit done");
            });
            return true;
        }

        /// <summary>
        /// One turn of the main loop: queued continuations, then due timers.
        /// </summary>
        public static void Update()
        {
            OneThreadSynchronizationContext.Instance.Update();
            Game.Scene.GetComponent<TimerComponent>()?.Update();
        }

        /// <summary>
        /// Publishes AppUnload, runs the loop until its handlers are done and disposes the scene.
        /// </summary>
        public static void Close()
        {
            Log.Event("publish AppUnload");
            ETTask unload = AsyncEvent.AppUnload.Publish();
            while (!unload.IsCompleted)
            {
                Update();
                Thread.Sleep(1);
            }
            if (unload.IsFaulted)
                Log.Error(unload.Exception);
            Game.Close();
            Log.Event("server stopped");
            LogManager.Flush();
        }
    }
}
