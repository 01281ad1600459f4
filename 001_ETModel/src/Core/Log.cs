using System;
using System.Diagnostics;
using NLog;

namespace ETModel
{
    /// <summary>
    /// The server's log over NLog; its settings come from Data/NLog.config.
    /// </summary>
    public static class Log
    {
        private static readonly Logger s_Logger = LogManager.GetLogger("Server");

        public static void Trace(string message) => s_Logger.Trace(message);

        public static void Debug(string message) => s_Logger.Debug(message);

        public static void Info(string message) => s_Logger.Info(message);

        public static void Warning(string message) => s_Logger.Warn(message);

        public static void Error(string message) => s_Logger.Error(message);

        public static void Error(Exception e) => s_Logger.Error(e?.ToString());

        /// <summary>
        /// A start-up or life-cycle event of the server.
        /// </summary>
        public static void Event(string message) => s_Logger.Info(message);

        /// <summary>
        /// An event under its kind (区域调查, 跨服活动排行…).
        /// </summary>
        public static void Event(string kind, string message) => s_Logger.Info($"[{kind}] {message}");

        /// <summary>
        /// An event that must stand out in the log.
        /// </summary>
        public static void EventRed(string message) => s_Logger.Warn(message);

        [Conditional("DEBUG")]
        public static void DebugPartExDiag1(string message) => s_Logger.Debug(message);
    }
}
