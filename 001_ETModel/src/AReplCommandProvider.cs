using System.Text;

namespace ETModel
{
    /// <summary>
    /// A command family of the server console, chosen by the prefix Name of the input line (for
    /// example "!" for reflection expressions). RunCore receives the whole line, prefix included.
    /// </summary>
    public abstract class AReplCommandProvider
    {
        public abstract string Name { get; }

        /// <summary>
        /// Appends this provider's help text.
        /// </summary>
        public abstract void Collect(StringBuilder builder);

        public ETTask Run(ReplContext context, ReplOptions options, string input)
        {
            return RunCore(context, options, input);
        }

        protected abstract ETTask RunCore(ReplContext context, ReplOptions options, string input);
    }
}
