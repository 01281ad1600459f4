/*
 * Evaluates REPL expressions whose results may be asynchronous and unwraps them into plain values.
 * AwaitTask recognises ETTask, Task, ValueTask and ValueTask<T> results. It waits on each one
 * through WaitSystemTask under the expression budget and returns the inner value, typed by its
 * generic argument. EvaluateInternalAsync validates the text, builds a binding scope and budget,
 * and parses and awaits the value. It then commits or rolls back pattern variables and releases
 * the token cache. The top-level if runner and the await rewriter reuse AwaitTask on each
 * condition, guard or awaited operand, sharing the same ReplContext and budget.
 */
#pragma warning disable CS0219, CS1591, CS8981
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using ETModel;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using InvalidOperationException = System.InvalidOperationException;
using ArgumentException = System.ArgumentException;
using ArgumentNullException = System.ArgumentNullException;
using FormatException = System.FormatException;
using NotSupportedException = System.NotSupportedException;
using MissingMemberException = System.MissingMemberException;
using OverflowException = System.OverflowException;
using Type = System.Type;
using StringComparison = System.StringComparison;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider
    {
        /// <summary>
        /// Checks ETTask first, then Task, then non-generic ValueTask, then ValueTask&lt;T&gt;; any
        /// other value is returned unchanged, so callers may pass every parse result through here.
        /// </summary>
        private static async ETTask<ExpressionValue> AwaitTask(ExpressionValue result, ExpressionBudget budget)
        {
            ETTask eTTask = result.Value as ETTask;
            if (eTTask != null)
            {
                // The declared type is used only when it is itself an ETTask type, so the result
                // is typed by the static type; otherwise the runtime type decides.
                Type type3 = (result.DeclaredType != null && typeof(ETTask).IsAssignableFrom(result.DeclaredType)) ? result.DeclaredType : result.Type;
                Type etResultType = ReplExpressionProvider.GetGenericResultType(type3, typeof(ETTask<>));
                // Finding no ETTask<> argument means a non-generic ETTask, which is waited for
                // completion and yields NoValue.
                if (etResultType == null)
                {
                    await ReplExpressionProvider.WaitSystemTask(ReplExpressionProvider.ObserveETTask(eTTask), budget);
                    return ReplExpressionProvider.ExpressionValue.NoValue;
                }
                // The result type is only known at runtime, so the method held in
                // s_AwaitETTaskResultMethod is closed over etResultType by reflection and invoked;
                // the ETTask<object> it returns carries the boxed result into WaitSystemTask.
                object etResult = await ReplExpressionProvider.WaitSystemTask<object>(ReplExpressionProvider.ObserveETTask((ETTask<object>)ReplExpressionProvider.s_AwaitETTaskResultMethod.MakeGenericMethod(new Type[]
                {
                    etResultType
                }).Invoke(null, new object[]
                {
                    eTTask
                })), budget);
                return ReplExpressionProvider.ExpressionValue.FromValue(etResult, etResultType, null);
            }
            Task task = result.Value as Task;
            if (task != null)
            {
                Type type4 = (result.DeclaredType != null && typeof(Task).IsAssignableFrom(result.DeclaredType)) ? result.DeclaredType : result.Type;
                Type taskResultType = ReplExpressionProvider.GetGenericResultType(type4, typeof(Task<>));
                if (taskResultType == null)
                {
                    // A non-generic Task is waited directly, with no reflection step.
                    await ReplExpressionProvider.WaitSystemTask(task, budget);
                    return ReplExpressionProvider.ExpressionValue.NoValue;
                }
                // Same reflection route as the ETTask branch, closed over taskResultType;
                // AwaitTaskResult<T> below has the matching Task<T> to ETTask<object> shape.
                object taskResult = await ReplExpressionProvider.WaitSystemTask<object>(ReplExpressionProvider.ObserveETTask((ETTask<object>)ReplExpressionProvider.s_AwaitTaskResultMethod.MakeGenericMethod(new Type[]
                {
                    taskResultType
                }).Invoke(null, new object[]
                {
                    task
                })), budget);
                return ReplExpressionProvider.ExpressionValue.FromValue(taskResult, taskResultType, null);
            }
            object value = result.Value;
            if (value is ValueTask)
            {
                ValueTask valueTask = (ValueTask)value;
                // AsTask turns the ValueTask into a Task that WaitSystemTask can wait on.
                await ReplExpressionProvider.WaitSystemTask(valueTask.AsTask(), budget);
                return ReplExpressionProvider.ExpressionValue.NoValue;
            }
            // Unlike the branches above, the declared type wins only when it is itself a closed
            // ValueTask<>.
            Type type = ((ReplExpressionProvider.GetGenericResultType(result.DeclaredType, typeof(ValueTask<>)) != null) ? result.DeclaredType : result.Type);
            Type valueTaskResultType = ReplExpressionProvider.GetGenericResultType(type, typeof(ValueTask<>));
            if (valueTaskResultType != null)
            {
                object valueTaskResult = await ReplExpressionProvider.WaitSystemTask<object>(ReplExpressionProvider.ObserveETTask((ETTask<object>)ReplExpressionProvider.s_AwaitValueTaskResultMethod.MakeGenericMethod(new Type[]
                {
                    valueTaskResultType
                }).Invoke(null, new object[]
                {
                    result.Value
                })), budget);
                return ReplExpressionProvider.ExpressionValue.FromValue(valueTaskResult, valueTaskResultType, null);
            }
            return result;
        }

        /// <summary>
        /// Boxes the Task&lt;T&gt; result into object so one ETTask&lt;object&gt; signature serves
        /// every T; a faulted task rethrows at the await.
        /// </summary>
        private static async ETTask<object> AwaitTaskResult<T>(Task<T> task)
        {
            return await task;
        }

        private static async ETTask<object> AwaitValueTaskResult<T>(ValueTask<T> task)
        {
            return await task;
        }

        private static async ETTask<EvaluatedValue> EvaluateInternalAsync(string expression, ReplOptions options, ReplContext context, bool includeNonPublic)
        {
            // Trimming happens before the length check, so surrounding spaces do not count; for
            // example, with a limit of 10, "  abcdefghijk " trims to 11 characters and throws. A
            // limit of zero or less disables the check.
            expression = expression?.Trim();
            if (string.IsNullOrEmpty(expression))
            {
                throw new ReplDiagnosticException("反射REPL表达式不能为空。");
            }
            if (options.MaxExpressionLength > 0 && expression.Length > options.MaxExpressionLength)
            {
                throw new ReplDiagnosticException(string.Format("反射REPL表达式长度 {0} 超过限制 {1}。", expression.Length, options.MaxExpressionLength));
            }
            long startTimestamp = Stopwatch.GetTimestamp();
            ExpressionBindingScope bindingScope = new ExpressionBindingScope(context);
            ExpressionBudget budget = new ExpressionBudget(options, bindingScope, startTimestamp);
            bool succeeded = false;
            try
            {
                AwaitRewritePlan rewritePlan;
                // Validation may hand back a parser that can be reused, or null; the rewrite plan
                // it outputs is not used on this path.
                ExpressionParser expressionParser = ReplExpressionProvider.ValidateExpressionBeforeExecution(context, expression, includeNonPublic, budget, out rewritePlan);
                if (expressionParser == null)
                {
                    expressionParser = new ExpressionParser(context, expression, includeNonPublic, false, budget, null);
                }
                else
                {
                    // A reused parser must be prepared again before ParseValueOnly runs.
                    expressionParser.PrepareForEvaluation();
                }
                ExpressionValue result2 = await ReplExpressionProvider.AwaitTask(expressionParser.ParseValueOnly(), budget);
                // Results with no value, or an ETVoid value, are rejected because the caller needs
                // an argument value.
                if (!result2.HasValue || result2.Value is ETVoid)
                {
                    throw new InvalidOperationException("表达式没有可用作指令参数的返回值。");
                }
                // The flag is set only after every check passes, so an exception anywhere above,
                // including inside the await, rolls the pattern variables back.
                succeeded = true;
                return new EvaluatedValue(result2.Value, result2.Type, result2.DeclaredType, result2.IsType);
            }
            finally
            {
                // The nested finally releases the token cache even if the commit or rollback
                // throws.
                try
                {
                    if (succeeded)
                    {
                        budget.CommitPatternVariables();
                    }
                    else
                    {
                        budget.RollbackPatternVariables(context);
                    }
                }
                finally
                {
                    budget.BindingScope.ReleaseTextTokenCache();
                }
            }
        }

        /// <summary>
        /// Walks the if / else-if chain iteratively; the first branch whose condition holds runs,
        /// and the else statement runs only when none do.
        /// </summary>
        private async ETTask RunExpressionIfStatementAsync(TopLevelIfPlan plan, ExpressionBudget budget, ReplContext context, ReplOptions options, IReplWriter writer, bool includeNonPublic, long startTimestamp)
        {
            TopLevelIfPlan current = plan;
            while (current != null)
            {
                // Each branch snapshots the pattern variables. The finally block restores that
                // snapshot even after the then-statement has run, so variables bound by the
                // condition are visible inside the branch but discarded afterwards.
                HashSet<string> capturedVariables = budget.CapturePatternVariables();
                try
                {
                    // A pattern form of the condition, when present, is evaluated in place of the
                    // plain condition.
                    object value = (await ReplExpressionProvider.AwaitTask(new ExpressionParser(context, current.PatternCondition ?? current.Condition, includeNonPublic, false, budget, null).ParseValueOnly(), budget)).Value;
                    bool flag;
                    if (value is bool)
                    {
                        flag = (bool)value;
                    }
                    else
                    {
                        throw new InvalidOperationException("顶层if条件必须返回bool。");
                    }
                    // The guard is evaluated only when the condition is true, mirroring &&
                    // short-circuiting.
                    if (flag && current.PatternGuard != null)
                    {
                        value = (await ReplExpressionProvider.AwaitTask(new ExpressionParser(context, current.PatternGuard, includeNonPublic, false, budget, null).ParseValueOnly(), budget)).Value;
                        bool flag2;
                        if (value is bool)
                        {
                            flag2 = (bool)value;
                        }
                        else
                        {
                            throw new InvalidOperationException("顶层if声明模式的&&守卫必须返回bool。");
                        }
                        flag = flag2;
                    }
                    if (flag)
                    {
                        await this.RunExpressionCore(context, options, writer, current.ThenStatement, includeNonPublic, startTimestamp);
                        return;
                    }
                }
                finally
                {
                    budget.RollbackPatternVariables(context, capturedVariables);
                }
                // Reached only when this branch's condition or guard was false, after its pattern
                // variables were rolled back.
                if (current.ElseIf != null)
                {
                    current = current.ElseIf;
                    continue;
                }
                if (current.ElseStatement != null)
                {
                    await this.RunExpressionCore(context, options, writer, current.ElseStatement, includeNonPublic, startTimestamp);
                }
                return;
            }
        }

        /// <summary>
        /// Runs the steps in order. Each operand is evaluated, checked to be awaitable, awaited,
        /// and then stored as a context variable under the step's name. This lets the rewritten
        /// expression, and later steps, refer to earlier awaited results by that name.
        /// </summary>
        private static async ETTask<string> RewriteAwaitExpressionsAsync(AwaitRewritePlan rewritePlan, ReplContext context, bool includeNonPublic, ExpressionBudget budget)
        {
            foreach (AwaitRewriteStep step in rewritePlan.Steps)
            {
                ExpressionValue expressionValue = new ExpressionParser(context, step.OperandText, includeNonPublic, false, budget, null).ParseValueOnly();
                if (!ReplExpressionProvider.IsAwaitableType(expressionValue.DeclaredType ?? expressionValue.Type))
                {
                    throw new FormatException("await运算符不支持类型 " + (expressionValue.DeclaredType?.FullName ?? expressionValue.Type?.FullName ?? "null") + "。");
                }
                ExpressionValue result2 = await ReplExpressionProvider.AwaitTask(expressionValue, budget);
                // Awaits with no value, and results that denote a type, cannot continue a member
                // chain.
                if (!result2.HasValue || result2.IsType)
                {
                    throw new InvalidOperationException("无返回值异步任务不能继续参与表达式成员链。");
                }
                // The declared type is preferred so the variable keeps its static type, along with
                // any tuple element names.
                context.SetVariable(step.VariableName, result2.Value, result2.DeclaredType ?? result2.Type, result2.TupleNames);
            }
            return rewritePlan.RewrittenExpression;
        }

        private async ETTask ExecuteIsolatedAsync(string input, ReplContext context, ReplOptions options)
        {
            // A leading "!!" marks isolated execution and strips two characters; otherwise as many
            // characters as this command's Name are skipped. For example, with Name "eval", the
            // input "eval x+1" gives "x+1".
            bool isolated = input.StartsWith("!!", StringComparison.Ordinal);
            string expression = input.Substring(isolated ? 2 : this.Name.Length).Trim();
            await this.RunExpression(context, options, expression, isolated, input);
        }
    }
}
