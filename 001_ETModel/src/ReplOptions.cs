using System.Threading;

namespace ETModel
{
    /// <summary>
    /// Where one console command writes and the limits it runs under. A limit of 0 or less turns
    /// that check off.
    /// </summary>
    public sealed class ReplOptions
    {
        public const int DefaultMaxOutputLength = 4096;
        public const int DefaultMaxOutputCollectionElements = 100;
        public const int DefaultMaxOutputDepth = 3;

        public ReplOptions(IReplWriter writer)
        {
            Writer = writer;
        }

        public IReplWriter Writer { get; }

        /// <summary>
        /// Stops the waits for asynchronous results of a command when cancelled.
        /// </summary>
        public CancellationToken CancellationToken { get; set; }

        /// <summary>
        /// Time one command may take before its waits stop with a TimeoutException.
        /// </summary>
        public int MaxExecutionMilliseconds { get; set; } = 30000;

        public int MaxExpressionLength { get; set; } = 8192;

        /// <summary>
        /// Nesting depth of sub-expressions the parser accepts.
        /// </summary>
        public int MaxParseDepth { get; set; } = 128;

        /// <summary>
        /// Elements one command may build in collection literals, initializers and spreads.
        /// </summary>
        public int MaxCollectionElements { get; set; } = 100000;

        public int MaxOutputLength { get; set; } = DefaultMaxOutputLength;

        public int MaxOutputCollectionElements { get; set; } = DefaultMaxOutputCollectionElements;

        public int MaxOutputDepth { get; set; } = DefaultMaxOutputDepth;

        /// <summary>
        /// A command taking at least this long prints a slow-command warning.
        /// </summary>
        public int SlowExpressionMilliseconds { get; set; } = 1000;
    }
}
