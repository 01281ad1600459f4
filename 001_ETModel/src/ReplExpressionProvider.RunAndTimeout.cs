/*
 * Runs one REPL expression under a time and size budget. It first checks for a namespace command
 * or a top-level if. Otherwise it parses, possibly after running await steps that rewrite the
 * text, then executes. The result is written to an assignment target, a deconstruction, a new
 * variable, or the output. A committed flag set on each successful exit decides in the finally
 * block whether pattern variables bound during the run are kept or rolled back. The await helpers
 * bound each wait by the remaining budget and the cancellation token.
 */
using System;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ETModel
{
	public sealed partial class ReplExpressionProvider: AReplCommandProvider
	{
		private async ETTask RunExpressionCore(ReplContext context, ReplOptions options, IReplWriter writer, string expression, bool includeNonPublic, long startTimestamp)
		{
			if (string.IsNullOrEmpty(expression))
				throw new ReplDiagnosticException("反射REPL表达式不能为空。");
			// A limit of zero or less disables the length check; with a limit of 4096, a
			// 5000-character expression is rejected before any parsing.
			if (options.MaxExpressionLength > 0 && expression.Length > options.MaxExpressionLength)
				throw new ReplDiagnosticException($"反射REPL表达式长度 {expression.Length} 超过限制 {options.MaxExpressionLength}。");
			if (!includeNonPublic && TryRunNamespaceCommand(context, writer, expression))
				return;
			ExpressionBindingScope bindingScope = new ExpressionBindingScope(context);
			ExpressionBudget budget = new ExpressionBudget(options, bindingScope, startTimestamp);
			// Declared outside the try so the finally block can see how far the run got and which
			// temporary await variables to delete.
			bool committed = false;
			AwaitRewritePlan awaitPlan = null;
			try
			{
				bool hasTopLevelIfPlan;
				TopLevelIfPlan topLevelIfPlan;
				try
				{
					hasTopLevelIfPlan = TryCreateTopLevelIfPlan(expression, out topLevelIfPlan);
				}
				catch (Exception ex) when (IsExpressionValidationException(ex))
				{
					throw CreateTopLevelIfValidationException("语法", expression, ex);
				}
				if (hasTopLevelIfPlan)
				{
					ValidateTopLevelIfPlan(context, includeNonPublic, budget, topLevelIfPlan, false);
					await RunExpressionIfStatementAsync(topLevelIfPlan, budget, context, options, writer, includeNonPublic, startTimestamp);
					committed = true;
					return;
				}

				// A null parser means the text holds awaits. The await plan runs first, and the
				// rewritten text is parsed anew against the variables those steps stored.
				ExpressionParser earlyParser = ValidateExpressionBeforeExecution(context, expression, includeNonPublic, budget, out awaitPlan);
				if (earlyParser == null)
				{
					expression = await RewriteAwaitExpressionsAsync(awaitPlan, context, includeNonPublic, budget);
					earlyParser = new ExpressionParser(context, expression, includeNonPublic, false, budget, null);
				}
				else
				{
					earlyParser.PrepareForEvaluation();
				}
				ExecutionResult execution = earlyParser.Parse();
				if (options.MaxExecutionMilliseconds > 0)
					budget.GetRemainingExecutionMilliseconds();
				// Expressions with nothing to assign or print finish here once parsing has
				// executed them.
				if (!execution.ShouldWriteAssignment)
				{
					committed = true;
					return;
				}
				ExpressionValue executionValue = await AwaitTask(execution.Result, budget);
				if (execution.CompoundOperator != null)
					executionValue = earlyParser.ApplyCompoundAssignment(execution.AssignmentValue, executionValue, execution.CompoundOperator);
				if (execution.AssignmentLocation != null)
				{
					if (!executionValue.HasValue || executionValue.IsType)
						throw new InvalidOperationException("赋值表达式右侧没有可用值。");
					execution.AssignmentLocation.Write(executionValue.Value);
					committed = true;
					return;
				}
				if (execution.DeconstructionVariables != null)
				{
					// A tuple of the wrong length, or a non-tuple result, is rejected before any
					// variable is set.
					ITuple executionTuple = executionValue.Value as ITuple;
					if (executionTuple == null || executionTuple.Length != execution.DeconstructionVariables.Length)
						throw new InvalidOperationException($"解构表达式需要包含 {execution.DeconstructionVariables.Length} 个元素的元组结果。");
					// All names are checked for clashes before the loop below writes any of them,
					// so a clash leaves no variable partly assigned; "_" entries are discards and
					// are skipped in both passes.
					foreach (string variableName in execution.DeconstructionVariables)
					{
						if (variableName != "_" && budget.ContainsPatternVariable(variableName))
							throw new FormatException($"变量 {variableName} 与当前表达式的模式变量重名。");
					}
					for (int tupleIndex = 0; tupleIndex < execution.DeconstructionVariables.Length; tupleIndex++)
					{
						string variableName = execution.DeconstructionVariables[tupleIndex];
						if (variableName == "_")
							continue;
						object tupleValue = executionTuple[tupleIndex];
						context.SetVariable(variableName, tupleValue, tupleValue?.GetType(), null);
					}
					committed = true;
					return;
				}
				if (execution.VariableName != null)
				{
					if (budget.ContainsPatternVariable(execution.VariableName))
						throw new FormatException($"变量 {execution.VariableName} 与当前表达式的模式变量重名。");
					if (!executionValue.HasValue || executionValue.IsType)
						throw new InvalidOperationException($"表达式没有可保存到变量 {execution.VariableName} 的返回值。");
					// The variable's type prefers the declared type, then the value's declared
					// type, then its runtime type. With a declared type, the value is also
					// converted to it.
					Type variableType = execution.VariableDeclaredType ?? executionValue.DeclaredType ?? executionValue.Type;
					object variableValue = executionValue.Value;
					if (execution.VariableDeclaredType != null &&
						!ExpressionParser.TryConvertArgument(variableValue, execution.VariableDeclaredType, out variableValue, out _))
						throw new InvalidCastException($"无法将赋值转换为变量 {execution.VariableName} 的声明类型 {execution.VariableDeclaredType.FullName}。");
					context.SetVariable(execution.VariableName, variableValue, variableType, executionValue.TupleNames);
					committed = true;
					return;
				}
				if (executionValue.IsType)
					throw new InvalidOperationException("类型名称不能作为表达式结果，请继续访问其静态成员。");
				// Results with no value or of type ETVoid print nothing; other results are
				// formatted within the output length, element and depth limits.
				if (executionValue.HasValue && !(executionValue.Value is ETVoid))
				{
					string text = PrettyPrinter.Format(executionValue.Value, options.MaxOutputLength, options.MaxOutputCollectionElements, options.MaxOutputDepth);
					if (options.MaxExecutionMilliseconds > 0)
						budget.GetRemainingExecutionMilliseconds();
					context.Print(writer, text);
				}
				committed = true;
			}
			finally
			{
				// The nested try ensures the token cache is released even when deleting await
				// variables or the rollback throws.
				try
				{
					if (awaitPlan != null)
					{
						foreach (AwaitRewriteStep step in awaitPlan.Steps)
							context.DelVariable(step.VariableName);
					}
					if (committed)
						budget.CommitPatternVariables();
					else
						budget.RollbackPatternVariables(context);
				}
				finally
				{
					budget.BindingScope.ReleaseTextTokenCache();
				}
			}
		}

		private async ETTask RunExpression(ReplContext context, ReplOptions options, string expression, bool includeNonPublic, string diagnosticInput)
		{
			long startTimestamp = Stopwatch.GetTimestamp();
			try
			{
				await RunExpressionCore(context, options, options.Writer, expression, includeNonPublic, startTimestamp);
			}
			catch (TimeoutException) when (options.MaxExecutionMilliseconds > 0 && GetElapsedMilliseconds(startTimestamp) >= options.MaxExecutionMilliseconds)
			{
				// This run's own time limit, told apart from a TimeoutException of the called code.
				throw CreateTimeoutException(startTimestamp);
			}
			finally
			{
				// Runs in finally, so a slow run is reported even when it failed. With a 500 ms
				// threshold, a 620 ms run prints a warning with the diagnostic input.
				long elapsedMilliseconds = GetElapsedMilliseconds(startTimestamp);
				if (options.SlowExpressionMilliseconds > 0 && elapsedMilliseconds >= options.SlowExpressionMilliseconds)
					context.Print(options.Writer, $"反射REPL慢指令告警：耗时{elapsedMilliseconds}ms，表达式：{diagnosticInput}");
			}
		}

		internal static TimeoutException CreateTimeoutException(long startTimestamp)
		{
			return new TimeoutException("REPL执行超时（已运行" + GetElapsedMilliseconds(startTimestamp) + "ms）；已停止等待异步结果，无法强制中断同步反射调用。");
		}

		/// <summary>
		/// Picks the wait by the options: time-bounded with the remaining budget, token-only, or
		/// plain. On a timeout or cancellation the abandoned task keeps running, so its later fault
		/// is observed before the exception is rethrown.
		/// </summary>
		private static async ETTask AwaitTask(Task task, ExpressionBudget budget)
		{
			ReplOptions options = budget.Options;
			try
			{
				if (options.MaxExecutionMilliseconds > 0)
					await task.WaitAsync(TimeSpan.FromMilliseconds(budget.GetRemainingExecutionMilliseconds()), options.CancellationToken);
				else if (options.CancellationToken.CanBeCanceled)
					await task.WaitAsync(options.CancellationToken);
				else
					await task;
			}
			catch (Exception ex) when (ex is TimeoutException || ex is OperationCanceledException)
			{
				ObserveLateTaskFault(task);
				throw;
			}
		}

		/// <summary>
		/// Same waiting rules as the non-generic overload, returning the task's result.
		/// </summary>
		private static async ETTask<T> AwaitTask<T>(Task<T> task, ExpressionBudget budget)
		{
			ReplOptions options = budget.Options;
			try
			{
				if (options.MaxExecutionMilliseconds > 0)
					return await task.WaitAsync(TimeSpan.FromMilliseconds(budget.GetRemainingExecutionMilliseconds()), options.CancellationToken);
				if (options.CancellationToken.CanBeCanceled)
					return await task.WaitAsync(options.CancellationToken);
				return await task;
			}
			catch (Exception ex) when (ex is TimeoutException || ex is OperationCanceledException)
			{
				ObserveLateTaskFault(task);
				throw;
			}
		}

		private enum ExpressionTextTokenKind: byte
		{
			Identifier,
			StringLiteral,
			VerbatimStringLiteral
		}

		private enum InvocationArgumentModifier
		{
			None,
			Ref,
			Out,
			In
		}
	}
}
