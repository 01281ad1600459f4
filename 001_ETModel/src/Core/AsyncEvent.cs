/*
 * Defines the argument types of the server's lifecycle events, each with a static Publish that
 * wraps its values and hands them to Game.EventSystem.PublishAsync; AppProgress lets start-up
 * handlers record how far they got.
 */
namespace ETModel
{
    /// <summary>
    /// The async events of the server. Each nested type is the argument its handlers
    /// (AAsyncEvent&lt;T&gt;) receive; Publish awaits every handler in turn.
    /// </summary>
    public static partial class AsyncEvent
    {
        public sealed class AppInit
        {
            /// <summary>
            /// Every handler of one publish gets the same AppProgress instance, so a later Report
            /// overwrites an earlier handler's Value and Step.
            /// </summary>
            public AppProgress Report;

            public static ETTask Publish(AppProgress report) => Game.EventSystem.PublishAsync(new AppInit { Report = report });
        }

        public sealed class AppReady
        {
            public AppProgress Report;

            public static ETTask Publish(AppProgress report) => Game.EventSystem.PublishAsync(new AppReady { Report = report });
        }

        public sealed class AppStart
        {
            public AppProgress Report;

            public static ETTask Publish(AppProgress report) => Game.EventSystem.PublishAsync(new AppStart { Report = report });
        }

        public sealed class AppReload
        {
            public AppProgress Report;

            public static ETTask Publish(AppProgress report) => Game.EventSystem.PublishAsync(new AppReload { Report = report });
        }

        /// <summary>
        /// Carries no data; handlers react to the event itself.
        /// </summary>
        public sealed class AppUnload
        {
            public static ETTask Publish() => Game.EventSystem.PublishAsync(new AppUnload());
        }

        public sealed class AppState
        {
            public ServerState State;

            public static ETTask Publish(ServerState state) => Game.EventSystem.PublishAsync(new AppState { State = state });
        }

        public sealed class AppOpenTime
        {
            public static ETTask Publish() => Game.EventSystem.PublishAsync(new AppOpenTime());
        }
    }

    /// <summary>
    /// Start-up progress from 0 to 1, logged at each step.
    /// </summary>
    public class AppProgress
    {
        public double Value { get; private set; }

        public string Step { get; private set; }

        /// <summary>
        /// Value is not checked against 0..1; the format keeps at most two decimals, so 0.333 logs
        /// as progress 0.33 and 1 as progress 1.
        /// </summary>
        public void Report(double value, string step)
        {
            Value = value;
            Step = step;
            Log.Info($"progress {value:0.##} {step}");
        }
    }
}
