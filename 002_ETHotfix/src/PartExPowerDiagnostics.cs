/*
 * Rate-limits diagnostic log messages about PartEx power. Write logs at info level and
 * WriteFailure at warning level, and both go through WriteCore. Under a single lock, each role
 * keeps separate success and failure timing state, and a shared 60-second window allows at most 20
 * messages of each kind. The message text is built after the lock is released, with reason, error
 * and details each truncated to a fixed maximum length.
 */
using ETModel;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public static class PartExPowerDiagnostics
    {
        /// <summary>
        /// Stamp is the Stopwatch tick of the last message that was let through, where zero means
        /// none yet. ResultId is the result that message reported.
        /// </summary>
        private sealed class LogState
        {
            public long Stamp;
            public long ResultId;
        }

        /// <summary>
        /// ConditionalWeakTable does not keep roles alive, so a role's timing state is discarded
        /// together with the role.
        /// </summary>
        private static readonly ConditionalWeakTable<Role, LogState> s_States =
            new ConditionalWeakTable<Role, LogState>();
        private static readonly ConditionalWeakTable<Role, LogState> s_FailureStates =
            new ConditionalWeakTable<Role, LogState>();
        /// <summary>
        /// A single shared state is used for every failure reported without a role.
        /// </summary>
        private static readonly LogState s_MissingRoleState = new LogState();
        private static readonly object s_Lock = new object();
        private static long s_WindowStart;
        private static int s_WindowCount;
        private static int s_FailureWindowCount;

        public static void Write(
            Role role,
            long resultId,
            string reason,
            Func<DData> buildDetails)
        {
            WriteCore(role, resultId, reason, null, buildDetails, false);
        }

        public static void WriteFailure(
            Role role,
            long resultId,
            string reason,
            string error,
            Func<DData> buildDetails)
        {
            WriteCore(role, resultId, reason, error, buildDetails, true);
        }

        private static void WriteCore(
            Role role,
            long resultId,
            string reason,
            string error,
            Func<DData> buildDetails,
            bool failure)
        {
            // Success messages without a role are dropped. Failures without a role are still
            // logged, using the shared missing-role state.
            if (role == null && !failure)
            {
                return;
            }

            long nowTicks = Stopwatch.GetTimestamp();
            string prefix;
            lock (s_Lock)
            {
                LogState state = role == null ? s_MissingRoleState : (failure ? s_FailureStates : s_States).GetValue(
                    role,
                    _ => new LogState());
                // Repeating the same resultId must wait 30 seconds, while a different resultId
                // waits only 5. For example, if result 7 is logged at t=0, a second report of 7 is
                // dropped until t=30s, but result 8 is accepted from t=5s.
                long interval = Stopwatch.Frequency
                    * (state.ResultId == resultId ? 30L : 5L);
                if (state.Stamp != 0 && nowTicks - state.Stamp < interval)
                {
                    return;
                }

                // The counters reset once 60 seconds have passed since the window started, or on
                // the very first call.
                if (s_WindowStart == 0 || nowTicks - s_WindowStart
                    >= Stopwatch.Frequency * 60L)
                {
                    s_WindowStart = nowTicks;
                    s_WindowCount = 0;
                    s_FailureWindowCount = 0;
                }
                if ((failure ? s_FailureWindowCount : s_WindowCount) >= 20)
                {
                    return;
                }

                state.Stamp = nowTicks;
                state.ResultId = resultId;
                if (failure)
                {
                    s_FailureWindowCount++;
                }
                else
                {
                    s_WindowCount++;
                }
            }

            if (reason?.Length > 512)
            {
                reason = reason.Substring(0, 512);
            }
            if (error?.Length > 1024)
            {
                error = error.Substring(0, 1024);
            }
            prefix = $"PartEx战力诊断 role={role?.Guid}, "
                + $"result={resultId}, reason={reason}, error={error}";
            try
            {
                // buildDetails runs only after a message has passed the limits. A null delegate or
                // a null result is logged as "null".
                string details = buildDetails?.Invoke()?.ToString() ?? "null";
                if (details.Length > 32768)
                {
                    details = details.Substring(0, 32768) + " [truncated]";
                }
                if (failure)
                {
                    Log.Warning(prefix + ", details=" + details);
                }
                else
                {
                    Log.Info(prefix + ", details=" + details);
                }
            }
            catch (Exception ex)
            {
                // If building the details throws, a success message is dropped without output. A
                // failure message is still logged with only the exception type name, and any error
                // from that logging call is ignored.
                if (failure)
                {
                    try
                    {
                        Log.Warning(prefix + ", details_build_failed=" + ex.GetType().Name);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
