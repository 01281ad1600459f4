/*
 * Runs the server's interactive console. Start prints the prompt, waits for a line read on a
 * separate thread, and awaits Dispatch before reading again, so lines from the input never
 * overlap. Dispatch tries "help", then "#" directives, then the command providers (longest Name
 * first), and with a non-zero m_Mode retries the line with a "!" or "!!" prefix. Anything left
 * goes to the script runtime, which is created once, kept in Context and given a time limit for
 * each line. Every error from a line is printed instead of thrown, and IsDiagnostic chooses
 * between the message and the full stack.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.CodeAnalysis.Scripting;

namespace ETModel
{
    /// <summary>
    /// The server console. It owns standard input: lines are read off the main thread and run on
    /// the main loop one after another; the end of input stops the server. A line goes to the
    /// command provider whose Name prefixes it ("!" reflection expressions, "!!" the same ignoring
    /// visibility), "#name(args)" runs a console directive, "help" prints the help, and in the
    /// default mode any other line is a C# script run by the script runtime, which keeps its state
    /// between lines. #replmode(1) sends lines without a prefix to "!", #replmode(2) to "!!".
    /// </summary>
    public class ConsoleComponent : Component
    {
        /// <summary>
        /// Indexed by m_Mode; its length also bounds the values #replmode accepts (0 to 2).
        /// </summary>
        private static readonly string[] s_ModeNames = { "Default", "Reflection", "ReflectionNonPublic" };

        /// <summary>
        /// Shared with the providers and the script runtime; it holds ScriptRuntime between lines,
        /// so script variables survive from one line to the next.
        /// </summary>
        public ReplContext Context;

        /// <summary>
        /// Passed to every provider and to the script runtime; Dispatch sets its CancellationToken
        /// only while a script runs.
        /// </summary>
        public ReplOptions Options;

        public string Prompt;

        private TextReader m_Input;
        /// <summary>
        /// Built on first use by FindProvider and ordered by Name length, longest first, so "!!" is
        /// matched before "!".
        /// </summary>
        private List<AReplCommandProvider> m_Providers;
        /// <summary>
        /// 0 runs unprefixed lines as scripts, 1 prefixes them with "!", 2 prefixes them with "!!".
        /// </summary>
        private int m_Mode;

        /// <summary>
        /// Reads and runs lines until the input ends or the console is disposed.
        /// </summary>
        public async ETTask Start()
        {
            Program.ReadsStandardInput = false;
            m_Input = Console.In;
            while (!IsDisposed)
            {
                Console.Out.Write(Prompt + "> ");
                Console.Out.Flush();
                string line = await ReadLineAsync();
                // The component may have been disposed while the read waited; the line is then
                // dropped unrun.
                if (IsDisposed)
                {
                    return;
                }
                // ReadLine gives null at the end of the input, and ReadLineAsync also gives null
                // when the read throws, so either case stops the server.
                if (line == null)
                {
                    Program.Stop();
                    return;
                }
                await Dispatch(line);
            }
        }

        private ETTask<string> ReadLineAsync()
        {
            ETTask<string> task = ETTask<string>.Create();
            TextReader input = m_Input;
            // A thread of its own, so a read that waits long holds no pool thread.
            new Thread(() =>
            {
                string line = null;
                try
                {
                    // An exception is swallowed here, leaving line null for Start to treat as end
                    // of input.
                    line = input.ReadLine();
                }
                catch (Exception)
                {
                }
                // Completing the task through the one-thread context makes Start resume on the
                // main loop rather than on this reader thread.
                OneThreadSynchronizationContext.Instance.Post(() => task.SetResult(line));
            }) { IsBackground = true, Name = "ConsoleInput" }.Start();
            return task;
        }

        /// <summary>
        /// Runs one console line and prints its output; an expected diagnostic prints its
        /// message, any other exception its stack.
        /// </summary>
        public async ETTask Dispatch(string line)
        {
            // A line of only whitespace trims to empty and is ignored.
            string text = line.Trim();
            if (text.Length == 0)
            {
                return;
            }
            try
            {
                if (text == "help")
                {
                    Context.Print(Options.Writer, GetHelp());
                    return;
                }
                if (text[0] == '#')
                {
                    await RunDirective(text);
                    return;
                }
                AReplCommandProvider provider = FindProvider(text);
                // In mode 1, "Game.Scene" becomes "!Game.Scene" and is looked up again; a line
                // that already matched a provider keeps its own prefix.
                if (provider == null && m_Mode != 0)
                {
                    text = (m_Mode == 1 ? "!" : "!!") + text;
                    provider = FindProvider(text);
                }
                if (provider != null)
                {
                    await provider.Run(Context, Options, text);
                    return;
                }
                // A limit of zero or less means no length check.
                if (Options.MaxExpressionLength > 0 && text.Length > Options.MaxExpressionLength)
                {
                    throw new ReplDiagnosticException($"脚本长度 {text.Length} 超过限制 {Options.MaxExpressionLength}。");
                }
                // Created only once; the same runtime and its state serve every later line until
                // the component is disposed.
                Context.ScriptRuntime ??= new RoslynReplScriptRuntime(Context, Context.Global, typeof(Game).Assembly,
                    Game.EventSystem.Get("ETHotfix"), Program.HotfixPath);
                // The script runtime stops its wait when the token of this line's time limit fires.
                long start = Stopwatch.GetTimestamp();
                // A limit of zero or less becomes Timeout.Infinite, so the token never fires.
                using (CancellationTokenSource limit = new CancellationTokenSource(Options.MaxExecutionMilliseconds > 0 ? Options.MaxExecutionMilliseconds : Timeout.Infinite))
                {
                    Options.CancellationToken = limit.Token;
                    try
                    {
                        await Context.ScriptRuntime.Run(Options, text);
                    }
                    catch (OperationCanceledException) when (limit.IsCancellationRequested)
                    {
                        // Only a cancellation caused by this line's own limit becomes the timeout
                        // message; any other OperationCanceledException reaches the outer catch
                        // and prints its stack.
                        throw ReplExpressionProvider.CreateTimeoutException(start);
                    }
                    finally
                    {
                        // Cleared so later uses of Options do not hold the token of a source that
                        // the using block disposes.
                        Options.CancellationToken = default;
                    }
                }
            }
            catch (Exception exception)
            {
                // Printing instead of rethrowing keeps the Start loop reading after a failed line.
                Context.Print(Options.Writer, IsDiagnostic(exception) ? exception.Message : exception.ToString());
            }
        }

        /// <summary>
        /// The console's own refusals (a diagnostic, a script that does not compile, or an
        /// exception the evaluator throws itself) print as a message; an exception from the
        /// called server code prints with its stack.
        /// </summary>
        private static bool IsDiagnostic(Exception exception)
        {
            Type thrower = exception.TargetSite?.DeclaringType;
            // Walks out to the outermost declaring type, so a throw from a type nested in
            // ReplExpressionProvider or this class still counts as the console's own.
            while (thrower?.DeclaringType != null)
            {
                thrower = thrower.DeclaringType;
            }
            return exception is ReplDiagnosticException || exception is CompilationErrorException
                || thrower == typeof(ReplExpressionProvider) || thrower == typeof(ConsoleComponent);
        }

        private AReplCommandProvider FindProvider(string text)
        {
            if (m_Providers == null)
            {
                // Creates one instance of each AReplCommandProvider subclass the event system
                // lists, using its parameterless constructor.
                m_Providers = Game.EventSystem.GetSubclass(typeof(AReplCommandProvider))
                    .Select(type => (AReplCommandProvider)Activator.CreateInstance(type))
                    .OrderByDescending(provider => provider.Name.Length)
                    .ToList();
            }
            // Ordinal prefix match; because of the ordering, the first hit is the longest matching
            // Name.
            return m_Providers.FirstOrDefault(provider => text.StartsWith(provider.Name, StringComparison.Ordinal));
        }

        private string GetHelp()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("控制台指令：");
            builder.AppendLine("  help：显示本帮助");
            builder.AppendLine("  Default模式（#replmode(0)）下，不带前缀的行作为C#脚本执行，脚本变量在多次执行间保留");
            builder.AppendLine("  空输入行被忽略；输入结束时服务器停止");
            // Called only to make sure m_Providers is built; the result is not used.
            FindProvider(string.Empty);
            foreach (AReplCommandProvider provider in m_Providers)
            {
                provider.Collect(builder);
            }
            return builder.ToString().TrimEnd();
        }

        /// <summary>
        /// "#name" or "#name(arg, …)". A string argument may leave out its quotes; the other
        /// arguments are console expressions.
        /// </summary>
        private async ETTask RunDirective(string text)
        {
            // For "#replmode(1)", open is 9, name is "replmode" and the argument text is "1";
            // without "(" the whole rest is the name.
            int open = text.IndexOf('(');
            string name = (open < 0 ? text.Substring(1) : text.Substring(1, open - 1)).Trim();
            List<string> arguments = new List<string>();
            if (open >= 0)
            {
                // The closing parenthesis must be the last character of the trimmed line.
                if (text[text.Length - 1] != ')')
                {
                    throw new ReplDiagnosticException($"指令 #{name} 的参数缺少右括号。");
                }
                arguments = SplitArguments(text.Substring(open + 1, text.Length - open - 2));
            }
            switch (name)
            {
                case "replmode":
                    if (arguments.Count == 0)
                    {
                        Context.Print(Options.Writer, $"当前模式：{m_Mode}（{s_ModeNames[m_Mode]}）");
                        return;
                    }
                    // The argument is evaluated as a console expression and must give a boxed int
                    // from 0 to 2; "1.0" or "true" is refused.
                    object mode = (await ReplExpressionProvider.EvaluateValue(Context, Options, arguments[0], false)).Value;
                    if (!(mode is int index) || index < 0 || index >= s_ModeNames.Length)
                    {
                        throw new ReplDiagnosticException("#replmode的参数必须是0、1或2。");
                    }
                    m_Mode = index;
                    Context.Print(Options.Writer, $"已切换到模式：{m_Mode}（{s_ModeNames[m_Mode]}）");
                    return;
                case "extensions":
                    if (arguments.Count < 1 || arguments.Count > 3)
                    {
                        throw new ReplDiagnosticException("用法：#extensions(目标[, 名称模式[, 是否非公开]])");
                    }
                    // The third argument is evaluated only when given, and nonPublic is true only
                    // for a bool true result.
                    bool nonPublic = arguments.Count > 2
                        && (await ReplExpressionProvider.EvaluateValue(Context, Options, arguments[2], false)).Value is bool flag && flag;
                    ReplExpressionProvider.EvaluatedValue target = await ReplExpressionProvider.EvaluateValue(Context, Options, arguments[0], nonPublic);
                    string pattern = arguments.Count > 1 ? await EvaluateString(arguments[1]) : null;
                    // A type expression uses that type, a value that is a Type object uses that
                    // Type, and otherwise the declared type is preferred over the runtime type.
                    PrintExtensions(target.IsType ? target.Type : target.Value as Type ?? target.DeclaredType ?? target.Type, pattern, nonPublic);
                    return;
                default:
                    throw new ReplDiagnosticException($"未知指令 #{name}，输入help查看指令。");
            }
        }

        private async ETTask<string> EvaluateString(string argument)
        {
            // An argument not starting with '"', '@' or '$' is taken literally, so #extensions(x,
            // Where*) gets the pattern "Where*" without quotes.
            if (argument.Length == 0 || argument[0] != '"' && argument[0] != '@' && argument[0] != '$')
            {
                return argument;
            }
            return (await ReplExpressionProvider.EvaluateValue(Context, Options, argument, false)).Value?.ToString();
        }

        /// <summary>
        /// The extension methods of the imported namespaces that take the type as receiver; the
        /// name pattern may use * and ?. For a plain name the binding cache counts follow.
        /// </summary>
        private void PrintExtensions(Type targetType, string pattern, bool nonPublic)
        {
            // Escapes the pattern and then turns the escaped * into ".*" and ? into ".", anchored
            // and case-insensitive; "Sel*" becomes "^Sel.*$".
            Regex filter = pattern == null ? null
                : new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            MethodInfo[] methods = ReplExpressionProvider.GetApplicableExtensionMethods(Context, targetType, nonPublic)
                .Where(method => filter == null || filter.IsMatch(method.Name))
                .OrderBy(method => method.Name, StringComparer.Ordinal)
                .ToArray();
            StringBuilder builder = new StringBuilder($"类型 {PrettyPrinter.FormatType(targetType)} 的适用扩展方法（{methods.Length}个）：");
            foreach (MethodInfo method in methods)
            {
                // The first parameter is the receiver, so it is printed with "this ".
                builder.AppendLine().Append("  ").Append(PrettyPrinter.FormatType(method.DeclaringType)).Append('.').Append(method.Name).Append('(')
                    .Append(string.Join(", ", method.GetParameters().Select((parameter, index) =>
                        (index == 0 ? "this " : "") + PrettyPrinter.FormatType(parameter.ParameterType) + " " + parameter.Name)))
                    .Append(')');
            }
            // The binding-cache counts are printed only for an exact name, that is, a pattern with
            // no * or ?.
            if (pattern != null && pattern.IndexOfAny(new[] { '*', '?' }) < 0)
            {
                ReplExpressionProvider.ExtensionBindingCacheDiagnostic diagnostic =
                    ReplExpressionProvider.GetExtensionBindingCacheDiagnostic(Context, pattern, targetType, nonPublic);
                int cached = ReplExpressionProvider.GetCachedReceiverClosedExtensionMethodCount(Context, pattern, targetType, nonPublic);
                builder.AppendLine().Append($"绑定缓存：候选{diagnostic.CandidateCount}个，泛型定义{diagnostic.GenericDefinitionCount}个，"
                    + $"按接收者闭合{diagnostic.ReceiverClosedCount}个，已缓存闭合{cached}个");
            }
            Context.Print(Options.Writer, builder.ToString());
        }

        /// <summary>
        /// Splits at the commas outside brackets and quotes.
        /// </summary>
        private static List<string> SplitArguments(string text)
        {
            List<string> arguments = new List<string>();
            // Depth counts (, [, { and < against their closers; a comma counts as a separator only
            // at depth 0 outside quotes.
            int depth = 0;
            int start = 0;
            char quote = '\0';
            for (int index = 0; index < text.Length; index++)
            {
                char current = text[index];
                if (quote != '\0')
                {
                    if (current == '\\')
                    {
                        // Skips the escaped character, so \" inside a string does not end the
                        // quote.
                        index++;
                    }
                    else if (current == quote)
                    {
                        quote = '\0';
                    }
                    continue;
                }
                if (current == '"' || current == '\'')
                {
                    quote = current;
                }
                else if (current == '(' || current == '[' || current == '{' || current == '<')
                {
                    depth++;
                }
                else if (current == ')' || current == ']' || current == '}' || current == '>')
                {
                    depth--;
                }
                else if (current == ',' && depth == 0)
                {
                    arguments.Add(text.Substring(start, index - start).Trim());
                    start = index + 1;
                }
            }
            string last = text.Substring(start).Trim();
            // Empty text gives no arguments, so "#x()" has none; "a," still gives two arguments,
            // "a" and "".
            if (last.Length > 0 || arguments.Count > 0)
            {
                arguments.Add(last);
            }
            return arguments;
        }

        protected override void OnDisposed()
        {
            // Disposes the runtime and clears it from the shared Context, so a later console
            // creates a fresh one.
            Context?.ScriptRuntime?.Dispose();
            if (Context != null)
            {
                Context.ScriptRuntime = null;
            }
            base.OnDisposed();
        }
    }
}
