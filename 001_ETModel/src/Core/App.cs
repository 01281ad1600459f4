using System;
using System.IO;

namespace ETModel
{
    /// <summary>
    /// What this process is: its options, roles and ids, and where its data folder is.
    /// </summary>
    public static partial class App
    {
        public static Options Options { get; private set; }

        public static AppType AppType { get; private set; }

        public static int AppId { get; private set; }

        public static int DistId { get; private set; }

        public static bool IsReady { get; set; }

        public static bool IsInReview { get; set; }

        /// <summary>
        /// The data folder (config tables, cluster settings, NLog settings), full path.
        /// </summary>
        public static string DataPath { get; private set; }

        public static void Init(Options options)
        {
            AppType appType = (AppType)Enum.Parse(typeof(AppType), options.AppType.Replace('|', ','), true);
            if (appType == AppType.None)
                throw new ArgumentException("AppType is empty");
            Options = options;
            AppType = appType;
            AppId = options.AppId;
            DistId = options.DistId;
            IsReady = false;
            DataPath = Path.GetFullPath(options.DataPath ?? "Data");
        }
    }
}
