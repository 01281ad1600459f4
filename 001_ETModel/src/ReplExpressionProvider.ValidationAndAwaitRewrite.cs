/*
 * Implements the "!" reflection REPL provider's help text, its entry points, and the check every
 * expression must pass before it runs. ValidateExpressionBeforeExecution parses the input once.
 * When the input holds "(await X)" groups, CreateParenthesizedAwaitRewritePlan first replaces each
 * one, innermost first, with a temporary session variable of the awaited result type, so the rest
 * of the member chain can be type-checked; the AwaitRewritePlan keeps each awaited text paired
 * with its variable. Failures of the listed exception kinds are rethrown as one diagnostic, with a
 * stage picked from message text and a reason cut to 300 characters that keeps as many overload
 * candidates as fit. Temporary variables and budget validation state are reset in a finally block
 * on every path. The static part counts assembly loads and can replace the weak reflection caches.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        /// <summary>
        /// Runs once per AppDomain, so the handler is attached a single time however many provider
        /// instances exist.
        /// </summary>
        static ReplExpressionProvider()
        {
            AppDomain.CurrentDomain.AssemblyLoad += OnAssemblyLoad;
        }

        /// <summary>
        /// AssemblyLoad can fire on any loading thread, so the counter is bumped atomically;
        /// anything comparing s_AssemblyGeneration can tell whether an assembly has loaded since it
        /// last looked.
        /// </summary>
        private static void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            Interlocked.Increment(ref s_AssemblyGeneration);
        }

        /// <summary>
        /// Each table is swapped as a whole for a new empty one, so a reader of a field sees either
        /// the old complete table or the new one, never a half-cleared table. ConditionalWeakTable
        /// keys do not keep their assemblies, types or methods alive.
        /// </summary>
        internal static void ResetCollectibleCaches()
        {
            Interlocked.Exchange(ref s_CollectibleExtensionMethodCatalogs, new ConditionalWeakTable<Assembly, ExtensionMethodCatalog>());
            Interlocked.Exchange(ref s_CollectibleMemberCatalogs, new ConditionalWeakTable<Type, MemberCatalog>());
            Interlocked.Exchange(ref s_CollectibleGenericTypeStructures, new ConditionalWeakTable<Type, GenericTypeStructure>());
            Interlocked.Exchange(ref s_CollectibleMethodSignatures, new ConditionalWeakTable<MethodBase, MethodSignature>());
        }

        public override string Name => "!";

        /// <summary>
        /// Appends a fixed, user-facing help block and reads no state. The boundary lines below
        /// describe limits enforced at parse time; the chained-await line matches the
        /// ContainsShortCircuitSyntax rejection in this file.
        /// </summary>
        public override void Collect(StringBuilder builder)
        {
            builder.AppendLine();
            builder.AppendLine("反射REPL指令：");
            builder.AppendLine("  定位：用于内网诊断的单表达式求值，不是完整C#编译器或脚本环境");
            builder.AppendLine("  默认命名空间：System、System.Collections.Generic、System.Linq、ETModel、ETHotfix");
            builder.AppendLine("  #replmode：查看模式；#replmode(0|1|2)：切换Default/Reflection/ReflectionNonPublic");
            builder.AppendLine("  #指令参数：字符串可省略双引号；非字符串参数支持会话变量、typeof及反射表达式");
            builder.AppendLine("  #extensions(目标[, 名称模式[, 是否非公开]])：列出当前导入命名空间中的适用扩展方法");
            builder.AppendLine("  Reflection模式可省略!；ReflectionNonPublic模式还可省略!!；显式前缀始终有效");
            builder.AppendLine("  !Now() / !GetState()（可直接调用当前ReplContext承载的共享全局对象成员）");
            builder.AppendLine("  !类型.静态成员.实例成员.方法(参数)");
            builder.AppendLine("  !var 变量名 = 类型.静态成员.方法(参数)");
            builder.AppendLine("  !类型 变量名 = 表达式（显式保留变量声明类型，支持null值）");
            builder.AppendLine("  !var 变量名 = new 类型(参数)（支持List<int>等泛型类型）");
            builder.AppendLine("  !Comparer<int>.Default（支持构造泛型类型作为静态访问根）");
            builder.AppendLine("  !new int[10] / !new 类型 { 属性 = 值 }（支持定长数组和对象初始化器）");
            builder.AppendLine("  !类型.静态成员.实例成员 = 值");
            builder.AppendLine("  !对象?.成员 ?? 默认值");
            builder.AppendLine("  !变量、成员或索引 ??= 默认值（左侧非null时不执行右侧）");
            builder.AppendLine("  !default(类型)（值类型返回零值，引用类型和Nullable<T>返回null）");
            builder.AppendLine("  !List<int> values = new() / !int count = default（明确目标类型）");
            builder.AppendLine("  !数组或集合[索引].成员");
            builder.AppendLine("  !数组[^1] / !数组[1..^1]（支持System.Index和System.Range）");
            builder.AppendLine("  !new int[2, 3] / !对象[1, 2]（支持多维数组和多参数索引器）");
            builder.AppendLine("  !new int[2, 2] { { 1, 2 }, { 3, 4 } }（支持多维数组初始化器）");
            builder.AppendLine("  ![表达式1, 表达式2]（支持数组及常用泛型集合参数转换）");
            builder.AppendLine("  ![表达式1, ..集合, 表达式2]（支持展开IEnumerable）");
            builder.AppendLine("  !new List<int> { 1, 2, 3 }（支持数组和Add集合初始化器）");
            builder.AppendLine("  !new Dictionary<int, string> { [1] = \"one\" }（支持索引初始化器）");
            builder.AppendLine("  !var 变量名 = 0x3b（支持0x、0b、_和U/L后缀）");
            builder.AppendLine("  !var 变量名 = (数值 + 数值) * 数值");
            builder.AppendLine("  !变量、成员或索引 += 值（支持=、+=、-=、*=、/=、%=、&=、|=、^=、<<=、>>=）");
            builder.AppendLine("  !++变量 / !变量--（独立指令支持变量、成员和索引）");
            builder.AppendLine("  !var 原值 = 变量++ / !var 新值 = ++变量（简单变量可作为有返回值的表达式）");
            builder.AppendLine("  !条件 ? 真值 : 假值（仅执行命中的分支）");
            builder.AppendLine("  !if (条件) 调用或赋值; else if (条件) 调用或赋值; else 调用或赋值;");
            builder.AppendLine("  !if (target is Unit unit) unit.Dump();  // unit仅在命中的if分支可见");
            builder.AppendLine("  !if (target is Unit unit && unit.Id > 0) unit.Dump();  // 单个&&守卫");
            builder.AppendLine("  !(值1, 值2) / !(Id: 值1, Level: 值2)（支持二至七元素元组）");
            builder.AppendLine("  !var (变量1, 变量2) = 元组（支持_丢弃目标）");
            builder.AppendLine("  !值 switch { 模式 => 结果, _ => 默认结果 }");
            builder.AppendLine("  !值 switch { > 0 and < 10 => 值, 模式 when 条件 => 结果, _ => 默认结果 }");
            builder.AppendLine("  !checked(表达式) / !unchecked(表达式)");
            builder.AppendLine("  !(目标类型)表达式（支持数值、枚举、引用及用户定义显式转换）");
            builder.AppendLine("  !'A' / !'\\n'（字符字面量）");
            builder.AppendLine("  !@\"逐字字符串\" / !$\"值：{表达式,对齐:格式}\" / !\"\"\"原始字符串\"\"\"");
            builder.AppendLine("  !$\"\"\"值：{表达式}\"\"\"（插值原始字符串）");
            builder.AppendLine("  !typeof(int?) / !default(int?)（Nullable<T>简写）");
            builder.AppendLine("  !nameof(类型、变量或成员)（验证符号但不读取成员值）");
            builder.AppendLine("  !整数位运算（支持~、&、|、^、<<、>>；枚举支持~、&、|、^）");
            builder.AppendLine("  !表达式 == typeof(类型)（支持 == != < <= > >=）");
            builder.AppendLine("  !对象 is 类型 / !对象 as 类型（支持is not、is null）");
            builder.AppendLine("  !对象 is 类型 变量 / !数值 is >= 目标值（支持声明和关系模式）");
            builder.AppendLine("  !(!条件1) || 条件2（支持!、&&、||及短路执行）");
            builder.AppendLine("  !对象.扩展方法(参数)（实例方法优先）");
            builder.AppendLine("  !集合.Select(x => { var y = x + 1; if (y > 0) { return y; } else { return 0; } })");
            builder.AppendLine("  !Func<int, int> 映射 = (int value) => value + 1（支持显式委托变量及显式参数类型）");
            builder.AppendLine("  !集合.Select((_, _) => 1)（Lambda参数支持重复_丢弃）");
            builder.AppendLine("  !对象.泛型方法<类型>(参数)");
            builder.AppendLine("  !对象.方法(名称: 值)（支持命名参数及可选参数）");
            builder.AppendLine("  !对象.方法(ref 变量, out var 结果, in 变量)（支持成员和索引回写）");
            builder.AppendLine("  !委托变量(参数)（按委托Invoke签名绑定并等待异步结果）");
            builder.AppendLine("  !自定义值 + 自定义值（支持用户定义运算符及隐式转换）");
            builder.AppendLine("  !异步方法(参数)（等待ETTask、Task和ValueTask并提取结果）");
            builder.AppendLine("  !(await 异步方法()).成员（显式等待后可继续成员链）");
            builder.AppendLine("  !Func<int, ETTask> action = async value => { if (value <= 0) return; await ETTask.CompletedTask; }");
            builder.AppendLine("  !RUN(Array.Empty<string>(), async role => { await ETTask.CompletedTask; }, \"REPLAsyncLambdaCheck\")（空目标绑定检查，不加载玩家）");
            builder.AppendLine("  !using 命名空间（导入当前反射REPL会话）");
            builder.AppendLine("  !using static 类型 / !using 别名 = 类型");
            builder.AppendLine("  !using -命名空间（移除当前会话的自定义导入）");
            builder.AppendLine("  !usings（查看当前会话的命名空间）");
            builder.AppendLine("  !!类型.非公开成员（允许读取、赋值和调用）");
            builder.AppendLine("  边界：顶层if仅支持单语句及单层else if；声明模式可带单个&&布尔守卫");
            builder.AppendLine("        模式变量只在守卫和命中分支临时可见，不支持||或多个顶层&&");
            builder.AppendLine("        不支持代码块、局部声明、嵌套if及复杂属性/递归模式");
            builder.AppendLine("  提示：顶层if预检错误会标明条件、&&守卫或具体分支，并附出错片段");
            builder.AppendLine("  边界：Lambda块支持局部变量、赋值、return和块/单语句if/else；async块仅支持Func<..., ETTask>、await ETTask语句和return");
            builder.AppendLine("        暂不支持var独立Lambda、带值await、await条件、Task/ValueTask异步Lambda、循环、switch语句及超过四个参数");
            builder.AppendLine("  提示：async Lambda中的if/else条件必须同步；异步条件先在顶层await并保存结果，再由Lambda读取");
            // These lines describe the diagnostics built by CreateExpressionValidationException
            // and the candidate bounding in TryFormatBoundedOverloadValidationReason.
            builder.AppendLine("  提示：普通预检错误会标明变量、类型、成员、方法、重载、赋值或表达式阶段，并附有界片段");
            builder.AppendLine("        变量、类型别名、字段/属性或方法疑似拼写错误时，最多提示3个同可见性近似名称");
            builder.AppendLine("        普通方法、构造函数、扩展方法或委托绑定失败时，提示候选签名及主要原因");
            builder.AppendLine("        候选按完整条目占用输出空间，空间不足时提示未显示的候选数量");
            builder.AppendLine("        预期预检错误只显示简洁消息；真实业务异常仍显示完整异常栈");
            // The text here matches the FormatException thrown by
            // CreateParenthesizedAwaitRewritePlan when short-circuit syntax appears anywhere in
            // the expression.
            builder.AppendLine("  边界：链式(await 表达式)不能与?:、??、?.、&&、||或switch短路结构组合，请拆为两条指令");
            builder.AppendLine("  边界：超时和取消只能停止异步等待，无法强制中断正在执行的同步反射调用");
            builder.AppendLine("  注意：!!会绕过成员可见性限制，只应在明确诊断需要时使用");
        }

        protected override async ETTask RunCore(ReplContext context, ReplOptions options, string input)
        {
            // The whole line arrives with its prefix; "!!" runs with non-public access.
            await ExecuteIsolatedAsync(input, context, options);
        }

        internal ETTask RunExpression(
            ReplContext context,
            ReplOptions options,
            string expression,
            bool includeNonPublic)
        {
            // The trimmed text is what gets parsed, and the untrimmed input is passed as well, so
            // both reach the overload.
            return RunExpression(context, options, expression.Trim(), includeNonPublic, expression);
        }

        internal static ETTask<EvaluatedValue> EvaluateValue(
            ReplContext context,
            ReplOptions options,
            string expression,
            bool includeNonPublic)
        {
            // Static path that returns the evaluated value to the caller instead of writing
            // output; options and context go straight through.
            return EvaluateInternalAsync(expression, options, context, includeNonPublic);
        }

        /// <summary>
        /// Converts a Stopwatch tick difference to milliseconds through double arithmetic, and the
        /// cast truncates toward zero. For example, a delta of 25,000,000 ticks at a Frequency of
        /// 10,000,000 gives 2500.
        /// </summary>
        private static long GetElapsedMilliseconds(long startTimestamp)
        {
            return (long)((Stopwatch.GetTimestamp() - startTimestamp)
                * 1000.0
                / Stopwatch.Frequency);
        }

        /// <summary>
        /// Parses the expression once without running it. It returns the parser only when no await
        /// rewrite was needed; when a rewrite happened it returns null and sets awaitRewritePlan
        /// instead, so callers must check both. Any exception accepted by
        /// IsExpressionValidationException leaves as a diagnostic that quotes the original,
        /// unrewritten text.
        /// </summary>
        private static ExpressionParser ValidateExpressionBeforeExecution(
            ReplContext context,
            string expression,
            bool includeNonPublic,
            ExpressionBudget budget,
            out AwaitRewritePlan awaitRewritePlan)
        {
            string originalExpression = expression;
            List<string> temporaryVariables = null;
            ExpressionParser parser = null;
            awaitRewritePlan = null;
            try
            {
                // Await conditions inside async lambdas are checked on the raw text before any
                // rewrite, because the rewrite only handles "(await X)" groups.
                if (ExpressionParser.ContainsAsyncLambdaSyntax(expression))
                {
                    ExpressionParser.ValidateAsyncLambdaAwaitConditions(expression);
                }

                // Takes the first, deepest "(await ...)" group. The plan then loops until none are
                // left, so expression becomes text in which every such group is a temporary
                // variable name.
                if (TryFindParenthesizedAwait(expression, out int awaitOpening, out int awaitOperandStart, out int awaitClosing))
                {
                    temporaryVariables = new List<string>();
                    awaitRewritePlan = CreateParenthesizedAwaitRewritePlan(
                        context,
                        expression,
                        includeNonPublic,
                        budget,
                        temporaryVariables,
                        awaitOpening,
                        awaitOperandStart,
                        awaitClosing);
                    expression = awaitRewritePlan.RewrittenExpression;
                }
                else
                {
                    // Token caching starts only on the path where the original text is parsed
                    // directly; after a rewrite the text differs from what a caller would cache.
                    budget.BindingScope.BeginTextTokenCaching(expression);
                    parser = new ExpressionParser(context, expression, includeNonPublic, true, budget);
                }

                // On the rewrite path a fresh parser checks the rewritten text, and it is not
                // returned. The temporary variables it depends on are deleted in finally, so the
                // parser would be stale anyway.
                ExpressionParser validationParser = parser ??
                    new ExpressionParser(context, expression, includeNonPublic, true, budget);
                ExecutionResult execution = validationParser.Parse();
                // Parse only reports what an assignment would do; this step checks that the result
                // fits a declared variable type, which Parse alone does not enforce.
                ValidateVariableAssignmentBeforeExecution(validationParser, execution);
                return parser;
            }
            catch (Exception exception) when (IsExpressionValidationException(exception))
            {
                throw CreateExpressionValidationException(originalExpression, exception);
            }
            finally
            {
                // Temporary await variables are removed even when validation throws, so no
                // "__replAwait_" names stay in the session.
                if (temporaryVariables != null)
                {
                    foreach (string variableName in temporaryVariables)
                    {
                        context.DelVariable(variableName);
                    }
                }

                // Runs on every path, success or failure, so execution starts from a budget that
                // validation has not used up.
                budget.ResetAfterValidation(context);
            }
        }

        /// <summary>
        /// Only plain "Type name = value" assignments are checked. Compound operators, untyped
        /// targets, missing results and type results return early. A declared int given a string
        /// result fails scoring and throws InvalidCastException, whose message prefix
        /// ClassifyExpressionValidationStage maps to the assignment-conversion stage.
        /// </summary>
        private static void ValidateVariableAssignmentBeforeExecution(ExpressionParser parser, ExecutionResult execution)
        {
            if (!execution.ShouldWriteAssignment ||
                execution.CompoundOperator != null ||
                execution.VariableDeclaredType == null ||
                !execution.Result.HasValue ||
                execution.Result.IsType)
            {
                return;
            }

            if (!parser.TryScoreExpressionArgument(execution.Result, execution.VariableDeclaredType, out int score))
            {
                throw new InvalidCastException("无法将赋值转换为变量 " + execution.VariableName +
                    " 的声明类型 " + execution.VariableDeclaredType.FullName + "。");
            }
        }

        /// <summary>
        /// Only these five kinds become validation diagnostics; any other exception passes through
        /// unchanged. Subclasses match too, so MissingMethodException counts as
        /// MissingMemberException.
        /// </summary>
        private static bool IsExpressionValidationException(Exception exception)
        {
            return exception is FormatException ||
                exception is InvalidOperationException ||
                exception is InvalidCastException ||
                exception is MissingMemberException ||
                exception is AmbiguousMatchException;
        }

        /// <summary>
        /// The declared return type is FormatException, so a ReplDiagnosticException is returned as
        /// one. The original exception is kept as the inner exception, and the fragment is built
        /// from the caller's unrewritten expression.
        /// </summary>
        private static FormatException CreateExpressionValidationException(
            string expression,
            Exception exception)
        {
            string stage = ClassifyExpressionValidationStage(exception);
            string reason = FormatExpressionValidationReason(exception.Message);
            return new ReplDiagnosticException(
                "反射REPL预检的" + stage + "失败：" + reason + Environment.NewLine +
                "片段：" + FormatReplDiagnosticFragment(expression),
                exception);
        }

        /// <summary>
        /// Checks run in order and the first match wins, so a message with both a method phrase and
        /// an overload phrase is classed as method resolution. A MissingMemberException that
        /// matched no earlier text lands on member resolution before the overload checks are tried.
        /// </summary>
        private static string ClassifyExpressionValidationStage(Exception exception)
        {
            string message = exception.Message;
            if (message.Contains("无法将赋值转换", StringComparison.Ordinal) ||
                message.Contains("无法将初始值转换", StringComparison.Ordinal))
            {
                return "赋值转换";
            }

            if (message.Contains("找不到变量或类型", StringComparison.Ordinal))
            {
                return "变量/类型解析";
            }

            if (message.Contains("找不到赋值变量", StringComparison.Ordinal) ||
                message.Contains("找不到Lambda局部变量", StringComparison.Ordinal))
            {
                return "变量解析";
            }

            if (message.Contains("找不到类型", StringComparison.Ordinal) ||
                message.Contains("无效的类型别名", StringComparison.Ordinal) ||
                message.StartsWith("类型名称", StringComparison.Ordinal))
            {
                return "类型解析";
            }

            if (message.Contains("不存在方法", StringComparison.Ordinal) ||
                (message.Contains("中不存在名为", StringComparison.Ordinal) && message.Contains("方法", StringComparison.Ordinal)))
            {
                return "方法解析";
            }

            if (exception is MissingMemberException ||
                message.Contains("不存在可赋值的", StringComparison.Ordinal) ||
                message.Contains("不存在公开成员", StringComparison.Ordinal) ||
                message.Contains("中找不到公开成员", StringComparison.Ordinal) ||
                message.Contains("中找不到成员", StringComparison.Ordinal))
            {
                return "成员解析";
            }

            if (message.Contains("重载", StringComparison.Ordinal) ||
                message.Contains("找不到匹配参数", StringComparison.Ordinal) ||
                message.Contains("构造函数", StringComparison.Ordinal) ||
                (message.Contains("委托 ", StringComparison.Ordinal) &&
                 message.Contains("参数不匹配", StringComparison.Ordinal)))
            {
                return "重载绑定";
            }

            return "表达式解析";
        }

        /// <summary>
        /// Newlines are flattened so the reason stays on the diagnostic's first line. Text from the
        /// last "，表达式：" onward is dropped, because the fragment is shown separately. Over 300
        /// characters, overload-candidate bounding is tried first; otherwise the text is cut to 300
        /// characters plus an ellipsis, 301 in all.
        /// </summary>
        private static string FormatExpressionValidationReason(string message)
        {
            const int maximumReasonLength = 300;
            string reason = message.Replace('\r', ' ').Replace('\n', ' ');
            int expressionContextStart = reason.LastIndexOf("，表达式：", StringComparison.Ordinal);
            if (expressionContextStart >= 0)
            {
                reason = reason.Substring(0, expressionContextStart);
            }

            if (reason.Length <= maximumReasonLength)
            {
                return reason;
            }

            string boundedOverloadReason;
            return TryFormatBoundedOverloadValidationReason(
                reason,
                maximumReasonLength,
                out boundedOverloadReason)
                ? boundedOverloadReason
                : reason.Substring(0, maximumReasonLength) + "…";
        }

        /// <summary>
        /// Keeps the head of an overload message and fills the space left with whole candidates.
        /// For example, with a 200-character prefix, the 4-character separator and candidates of
        /// 50, 40 and 30, the first fits (204+50+10 for the hidden note gives 264). The second
        /// needs 254+1+40+10, which is 305 and exceeds 300, so it stops and appends a note that two
        /// candidates are hidden.
        /// </summary>
        private static bool TryFormatBoundedOverloadValidationReason(
            string reason,
            int maximumLength,
            out string boundedReason)
        {
            // The plain candidate separator is preferred; the tied-candidate separator is tried
            // only when the plain one is missing.
            int candidateStart = reason.IndexOf("；候选：", StringComparison.Ordinal);
            string candidateSeparator = "；候选：";
            if (candidateStart < 0)
            {
                candidateStart = reason.IndexOf("；并列候选：", StringComparison.Ordinal);
                candidateSeparator = "；并列候选：";
            }

            if (candidateStart < 0)
            {
                boundedReason = null;
                return false;
            }

            string suffix = string.Empty;
            int candidatesEnd = reason.Length;
            // A position suffix is kept whole only when it comes after the candidate list, so it
            // survives every form of shortening below.
            int diagnosticSuffixStart = reason.LastIndexOf("，位置：", StringComparison.Ordinal);
            if (diagnosticSuffixStart > candidateStart)
            {
                suffix = reason.Substring(diagnosticSuffixStart);
                candidatesEnd = diagnosticSuffixStart;
            }

            int candidatesStart = candidateStart + candidateSeparator.Length;
            string[] candidates = reason.Substring(
                    candidatesStart,
                    candidatesEnd - candidatesStart)
                .Split('；');
            // Split never returns an empty array, so this in effect rejects an empty list right
            // after the separator.
            if (candidates.Length == 0 || candidates[0].Length == 0)
            {
                boundedReason = null;
                return false;
            }

            string prefix = reason.Substring(0, candidateStart);
            StringBuilder boundedBuilder = new StringBuilder(maximumLength);
            boundedBuilder.Append(prefix);
            boundedBuilder.Append(candidateSeparator);
            int candidatesShown = 0;
            // The loop is greedy and stops at the first candidate that does not fit; shorter
            // candidates later in the list are not tried. Each check reserves room for the
            // hidden-count note that would follow if the loop stopped after this candidate.
            for (int i = 0; i < candidates.Length; i++)
            {
                int delimiterLength = candidatesShown == 0 ? 0 : 1;
                int remainingCount = candidates.Length - i - 1;
                string remainingSuffix = remainingCount > 0
                    ? $"；另有{remainingCount}个候选未显示"
                    : string.Empty;
                if (boundedBuilder.Length +
                    delimiterLength +
                    candidates[i].Length +
                    remainingSuffix.Length +
                    suffix.Length >
                    maximumLength)
                {
                    break;
                }

                if (delimiterLength > 0)
                {
                    boundedBuilder.Append('；');
                }

                boundedBuilder.Append(candidates[i]);
                candidatesShown++;
            }

            // Not even the first candidate fit after the full prefix. Here the candidate, its
            // hidden-count note and the suffix get priority, and the prefix is shortened instead.
            if (candidatesShown == 0)
            {
                int firstRemainingCount = candidates.Length - 1;
                string firstRemainingSuffix = firstRemainingCount > 0
                    ? $"；另有{firstRemainingCount}个候选未显示"
                    : string.Empty;
                int requiredCandidateLength = candidateSeparator.Length +
                    candidates[0].Length +
                    firstRemainingSuffix.Length +
                    suffix.Length;
                // If the first candidate cannot fit even with no prefix, a fixed short message is
                // returned with the suffix.
                if (requiredCandidateLength > maximumLength)
                {
                    boundedReason = "重载绑定失败；最相关候选过长未显示" + suffix;
                    return true;
                }

                // Space left for the prefix. For example, with a 280-character prefix, a
                // 100-character first candidate and two more candidates, the requirement is
                // 4+100+10, which is 114. That leaves 186, so 185 prefix characters plus an
                // ellipsis are kept and the total is 300.
                int immutablePrefixLength = maximumLength - requiredCandidateLength;
                boundedBuilder.Clear();
                if (prefix.Length <= immutablePrefixLength)
                {
                    boundedBuilder.Append(prefix);
                }
                else if (immutablePrefixLength > 1)
                {
                    boundedBuilder.Append(prefix, 0, immutablePrefixLength - 1);
                    boundedBuilder.Append('…');
                }

                boundedBuilder.Append(candidateSeparator);
                boundedBuilder.Append(candidates[0]);

                candidatesShown = 1;
            }

            int hiddenCount = candidates.Length - candidatesShown;
            if (hiddenCount > 0)
            {
                boundedBuilder.Append($"；另有{hiddenCount}个候选未显示");
            }

            boundedBuilder.Append(suffix);
            boundedReason = boundedBuilder.ToString();

            return true;
        }

        /// <summary>
        /// Replaces "(await X)" groups one at a time, deepest first, rescanning after each
        /// replacement. For example, "(await (await A()).B()).C" first turns "(await A())" into a
        /// temporary name, making "(await __v1.B()).C". The outer operand then type-checks against
        /// __v1's declared result type, and the text ends as "__v2.C", with steps stored in that
        /// order.
        /// </summary>
        private static AwaitRewritePlan CreateParenthesizedAwaitRewritePlan(
            ReplContext context,
            string expression,
            bool includeNonPublic,
            ExpressionBudget budget,
            List<string> temporaryVariables,
            int opening,
            int operandStart,
            int closing)
        {
            // The whole expression is scanned, not only the awaited part, so any ?, &&, || or
            // switch anywhere rejects the rewrite.
            if (ContainsShortCircuitSyntax(expression))
            {
                throw new FormatException(
                    "可继续成员链的(await 表达式)暂不能与?:、??、?.、&&、||或switch短路结构组合，请拆分为两条指令。");
            }

            // Edits happen in place; capacity starts at no less than 64 characters.
            StringBuilder rewritten = new StringBuilder(
                expression,
                Math.Max(expression.Length, 64));
            SmallSequenceBuilder<AwaitRewriteStep> steps = default(SmallSequenceBuilder<AwaitRewriteStep>);
            // One reusable stack for every rescan of the rewritten text.
            Stack<int> parenthesisStack = new Stack<int>();

            do
            {
                // The operand runs from just after "await" up to, but not including, the matching
                // ')', and whitespace is trimmed from both ends.
                string awaited = GetTrimmedText(rewritten, operandStart, closing);
                if (awaited.Length == 0)
                {
                    throw new FormatException("await运算符缺少待等待表达式。");
                }

                ExpressionParser awaitedParser = new ExpressionParser(context, awaited, includeNonPublic, true, budget);
                ExpressionValue awaitedExpression = awaitedParser.ParseValueOnly();
                // The declared type is preferred over the runtime type, so a variable declared as
                // a Task-returning type is checked by its declaration.
                Type awaitable = awaitedExpression.DeclaredType ?? awaitedExpression.Type;
                if (!IsAwaitableType(awaitable))
                {
                    throw new FormatException("await运算符不支持类型 " +
                        (awaitable?.FullName ?? "null") + "。");
                }

                // Only generic ETTask, Task or ValueTask have a result; a non-generic task gives
                // null and cannot be followed by a member access.
                Type awaitedResultType = GetAwaitedResultType(awaitable);
                if (awaitedResultType == null)
                {
                    throw new InvalidOperationException("无返回值异步任务不能继续参与表达式成员链。");
                }

                // A GUID in "N" format makes the name unique within the session. The variable
                // holds null but carries the awaited result type, so later parsing can resolve
                // members on it without running anything.
                string variableName = "__replAwait_" + Guid.NewGuid().ToString("N");
                context.SetVariable(variableName, null, awaitedResultType, null);
                temporaryVariables.Add(variableName);
                steps.Add(new AwaitRewriteStep(awaited, variableName));

                // Both parentheses and the await keyword are removed along with the operand, so
                // the variable name stands where the whole group was.
                rewritten.Remove(opening, closing - opening + 1);
                rewritten.Insert(opening, variableName);
            }
            while (TryFindParenthesizedAwait(
                rewritten,
                parenthesisStack,
                out opening,
                out operandStart,
                out closing));

            return new AwaitRewritePlan(rewritten.ToString(), steps.ToArray());
        }

        /// <summary>
        /// Trims inside the [start, end) window of the builder and copies out only the trimmed
        /// span; an all-whitespace window gives an empty string.
        /// </summary>
        private static string GetTrimmedText(StringBuilder text, int start, int end)
        {
            while (start < end && char.IsWhiteSpace(text[start]))
            {
                start++;
            }

            while (end > start && char.IsWhiteSpace(text[end - 1]))
            {
                end--;
            }

            return text.ToString(start, end - start);
        }

        /// <summary>
        /// Tries ETTask&lt;&gt;, then Task&lt;&gt;, then ValueTask&lt;&gt;, and returns the first
        /// non-null match.
        /// </summary>
        private static Type GetAwaitedResultType(Type awaitableType)
        {
            return GetGenericResultType(awaitableType, typeof(ETTask<>)) ??
                   GetGenericResultType(awaitableType, typeof(Task<>)) ??
                   GetGenericResultType(awaitableType, typeof(ValueTask<>));
        }

        /// <summary>
        /// Any '?' outside literals counts, which covers ?:, ??, ?., ??= and also a nullable type
        /// suffix such as int?. "switch" matches only as a whole word, bounded by characters that
        /// are not letters, digits or underscores.
        /// </summary>
        private static bool ContainsShortCircuitSyntax(string text)
        {
            for (int index = 0; index < text.Length; index++)
            {
                int end = index;
                // Skipped literals keep characters such as '?' or "switch" inside strings from
                // matching.
                if (ExpressionParser.TrySkipLiteralToken(text, ref end))
                {
                    index = end - 1;
                    continue;
                }

                if (text[index] == '?')
                {
                    return true;
                }

                if (index + 1 < text.Length &&
                    ((text[index] == '&' && text[index + 1] == '&') ||
                     (text[index] == '|' && text[index + 1] == '|')))
                {
                    return true;
                }

                if (index + "switch".Length <= text.Length &&
                    string.CompareOrdinal(text, index, "switch", 0, "switch".Length) == 0 &&
                    (index == 0 || (!char.IsLetterOrDigit(text[index - 1]) && text[index - 1] != '_')) &&
                    (index + "switch".Length == text.Length ||
                     (!char.IsLetterOrDigit(text[index + "switch".Length]) &&
                      text[index + "switch".Length] != '_')))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Picks the "(await" group at the greatest parenthesis depth; a later group at the same
        /// depth does not replace an earlier one, because the test is strictly greater. For
        /// example, in "(await A()).B + (await C()).D" the first group is returned, and the rewrite
        /// loop finds the second on the next scan.
        /// </summary>
        private static bool TryFindParenthesizedAwait(
            string text,
            out int opening,
            out int operandStart,
            out int closing)
        {
            opening = -1;
            operandStart = -1;
            closing = -1;

            int maximumDepth = -1;
            Stack<int> parentheses = new Stack<int>();
            for (int index = 0; index < text.Length; index++)
            {
                int tokenEnd = index;
                if (ExpressionParser.TrySkipLiteralToken(text, ref tokenEnd))
                {
                    // Literals are deliberately inert, including parentheses and
                    // identifiers written inside strings or character constants.
                    index = tokenEnd - 1;
                    continue;
                }

                if (text[index] == '(')
                {
                    parentheses.Push(index);
                    continue;
                }

                if (text[index] == ')')
                {
                    // An unmatched ')' is ignored instead of failing, so scanning carries on past
                    // it.
                    if (parentheses.Count > 0)
                    {
                        parentheses.Pop();
                    }

                    continue;
                }

                if (parentheses.Count == 0 ||
                    index + "await".Length > text.Length ||
                    string.CompareOrdinal(text, index, "await", 0, "await".Length) != 0)
                {
                    continue;
                }

                // Rejects identifiers that merely start with "await", such as awaitable, by
                // checking the character after the keyword.
                if (index + "await".Length < text.Length &&
                    (char.IsLetterOrDigit(text[index + "await".Length]) ||
                     text[index + "await".Length] == '_'))
                {
                    continue;
                }

                // The group only counts when nothing but whitespace lies between the innermost
                // open '(' and "await". This also ensures the keyword is not the tail of a longer
                // identifier.
                int candidateOpening = parentheses.Peek();
                int beforeAwait = index - 1;
                while (beforeAwait > candidateOpening && char.IsWhiteSpace(text[beforeAwait]))
                {
                    beforeAwait--;
                }

                if (beforeAwait != candidateOpening)
                {
                    continue;
                }

                // A lone "(await" with no closing partner is a format error, not a miss.
                if (!TryFindMatchingParenthesis(text, candidateOpening, out int candidateClosing))
                {
                    throw new FormatException("await表达式缺少匹配的右括号。");
                }

                if (parentheses.Count > maximumDepth)
                {
                    maximumDepth = parentheses.Count;
                    opening = candidateOpening;
                    operandStart = index + "await".Length;
                    closing = candidateClosing;
                }
            }

            return opening >= 0;
        }

        /// <summary>
        /// Same search as the string overload, but it reads the StringBuilder in place with a
        /// caller-owned stack that is cleared first. The rewrite loop therefore rescans each edited
        /// text without building a new string or stack.
        /// </summary>
        private static bool TryFindParenthesizedAwait(
            StringBuilder text,
            Stack<int> parentheses,
            out int opening,
            out int operandStart,
            out int closing)
        {
            opening = -1;
            operandStart = -1;
            closing = -1;

            int maximumDepth = -1;
            parentheses.Clear();
            for (int index = 0; index < text.Length; index++)
            {
                int tokenEnd = index;
                // Uses the StringBuilder literal skipper, so string and character contents stay
                // inert here just as in the string overload.
                if (TrySkipAwaitRewriteLiteralToken(text, ref tokenEnd))
                {
                    // Literals are deliberately inert, including parentheses and
                    // identifiers written inside strings or character constants.
                    index = tokenEnd - 1;
                    continue;
                }

                if (text[index] == '(')
                {
                    parentheses.Push(index);
                    continue;
                }

                if (text[index] == ')')
                {
                    if (parentheses.Count > 0)
                    {
                        parentheses.Pop();
                    }

                    continue;
                }

                if (parentheses.Count == 0 || !MatchesOrdinal(text, index, "await"))
                {
                    continue;
                }

                if (index + "await".Length < text.Length &&
                    (char.IsLetterOrDigit(text[index + "await".Length]) ||
                     text[index + "await".Length] == '_'))
                {
                    continue;
                }

                int candidateOpening = parentheses.Peek();
                int beforeAwait = index - 1;
                while (beforeAwait > candidateOpening && char.IsWhiteSpace(text[beforeAwait]))
                {
                    beforeAwait--;
                }

                if (beforeAwait != candidateOpening)
                {
                    continue;
                }

                if (!TryFindMatchingParenthesis(text, candidateOpening, out int candidateClosing))
                {
                    throw new FormatException("await表达式缺少匹配的右括号。");
                }

                // Same deepest-first, first-at-equal-depth choice as the string overload, so the
                // rewrite order stays innermost first.
                if (parentheses.Count > maximumDepth)
                {
                    maximumDepth = parentheses.Count;
                    opening = candidateOpening;
                    operandStart = index + "await".Length;
                    closing = candidateClosing;
                }
            }

            return opening >= 0;
        }

    }
}
