/*
 * Holds the per-evaluation state of the REPL expression provider, and the records that parsing,
 * invocation and assignment pass to each other. A budget counts parse depth and collection
 * elements, enforces the execution deadline and tracks pattern variables. Those variables go into
 * the context as soon as they are declared, and rollback later removes them unless they were
 * committed first. An async lambda call builds a fresh budget. It parses the body and binds the
 * arguments under the shared lock, runs the plan, then clears the plan, the parameters and the
 * pattern variables. The invocation helpers map method parameters back to argument positions so
 * ref/out results reach their sources.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ETModel
{
	/// <summary>
	/// 解释C#表达式的REPL表达式Provider。
	/// </summary>
	/// <remarks>
	/// 支持变量、字段/属性访问、索引器、方法反射调用、
	/// 常量表达式、运算符、条件表达式、数组/集合/字典/元组字面量、接口类型以及显式类型转换，
	/// 并支持基础赋值、复合赋值与自增/自减语句。模式匹配采用零反射 fast path，
	/// generic method 先构造具体 MethodInfo 再走既有优先级和缓存调用链路。
	/// 所有接口调用会在 <paramref name="options"/> 指定的锁内执行，可避免与其他逻辑
	/// 访问相同对象/变量时发生数据竞争，也可用于限制运算与索引开销。
	/// 所有 using 声明均为文件级作用域，仅用于类型名解析，不含 using static。
	/// 单个交互式 REPL 会话和同一个 <paramref name="context"/> 实例内的求值是有意串行的；
	/// 使用 <c>object</c> 作为锁对象以允许调用方通过锁定 runtime 来串行化共享执行栈。
	/// </remarks>
	public sealed partial class ReplExpressionProvider: AReplCommandProvider
	{
		private sealed partial class AsyncLambdaClosure
		{
			private async ETTask StartAsync(object[] values)
			{
				// Parameter values are filled in only after parsing, so the parser sees the names
				// and types but not the argument values.
				LambdaLocalScope lambdaParameters = new LambdaLocalScope(m_Syntax.ParameterNames, m_ParameterTypes);
				ReplOptions lambdaOptions = m_Context.GetLambdaInvocationOptions(m_Options);
				var budget = new ExpressionBudget(lambdaOptions, new ExpressionBindingScope(m_Context));
				LambdaBlockPlan plan;
				lock (m_SyncRoot)
				{
					// Any pattern variables declared while parsing are removed afterwards, even
					// when Parse throws. Names that were already pending before the checkpoint are
					// kept.
					HashSet<string> patternCheckpoint = budget.CapturePatternVariables();
					try
					{
						plan = LambdaBlockPlan.Parse(m_Context, m_Syntax.BodyText, m_IncludeNonPublic, budget, lambdaParameters, typeof(void), out _);
					}
					finally
					{
						budget.RollbackPatternVariables(m_Context, patternCheckpoint);
					}
					// Argument i is bound to parameter i of the lambda scope.
					for (int i = 0; i < values.Length; i++)
						lambdaParameters.SetValue(i, values[i]);
					// Clears the pending pattern variables and counters and restarts the clock, so
					// the execution deadline counts from here rather than from when the budget was
					// built.
					budget.ResetForLambdaInvocation(m_Context);
				}
				try
				{
					// C# cannot await inside a lock, so an awaiting body receives the lock object
					// instead of running under it; a synchronous body runs entirely inside the
					// lock.
					if (plan.ContainsAwait)
					{
						await plan.ExecuteAsync(budget, m_SyncRoot);
					}
					else
					{
						lock (m_SyncRoot)
							plan.ExecuteVoid();
					}
				}
				finally
				{
					// Runs even when execution throws. It removes every pending pattern variable,
					// not only those declared since a checkpoint.
					lock (m_SyncRoot)
					{
						plan.ClearValues();
						lambdaParameters.ClearValues();
						budget.RollbackPatternVariables(m_Context);
					}
				}
			}
		}

		/// <summary>
		/// Per-evaluation limits and bookkeeping. ParseDepth and CollectionElements are plain
		/// public counters that callers increment and check themselves.
		/// </summary>
		private sealed class ExpressionBudget
		{
			public readonly ReplOptions Options;
			public readonly ExpressionBindingScope BindingScope;
			public int ParseDepth;
			public int CollectionElements;
			private long m_StartTimestamp;
			private HashSet<string> m_PendingPatternVariables;
			public ExpressionBudget(ReplOptions options, ExpressionBindingScope bindingScope, long startTimestamp = 0)
			{
				Options = options;
				BindingScope = bindingScope;
				// A startTimestamp of 0 means start the clock now; a nonzero value lets the caller
				// continue an existing clock.
				m_StartTimestamp = startTimestamp == 0 ? Stopwatch.GetTimestamp() : startTimestamp;
			}

			/// <summary>
			/// A limit of zero or less means unlimited and returns 0. Otherwise the result is the
			/// milliseconds left: limit 500 with 200 elapsed returns 300, while 620 elapsed gives
			/// -120 and throws. Elapsed time is clamped to int.MaxValue before the cast.
			/// </summary>
			public int GetRemainingExecutionMilliseconds()
			{
				int limit = Options.MaxExecutionMilliseconds;
				if (limit <= 0)
					return 0;
				int remaining = limit - (int)Math.Min(int.MaxValue, GetElapsedMilliseconds(m_StartTimestamp));
				if (remaining <= 0)
					throw new TimeoutException($"反射REPL表达式执行超过限制 {limit}ms。");
				return remaining;
			}

			/// <summary>
			/// The name is rejected if it already exists in the context or is already pending in
			/// this budget. The value is written to the context at once, and the name is recorded
			/// so a rollback can delete it.
			/// </summary>
			public void DeclarePatternVariable(ReplContext context, string name, object value, Type declaredType)
			{
				m_PendingPatternVariables ??= new HashSet<string>(StringComparer.Ordinal);
				if (context.TryGetVariable(name, out _) || !m_PendingPatternVariables.Add(name))
					throw new FormatException("模式变量 " + name + " 已存在。");
				context.SetVariable(name, value, declaredType);
			}

			/// <summary>
			/// Forgetting the pending names keeps the variables in the context through later
			/// rollbacks.
			/// </summary>
			public void CommitPatternVariables() => m_PendingPatternVariables?.Clear();
			public bool ContainsPatternVariable(string name) => m_PendingPatternVariables?.Contains(name) ?? false;
			/// <summary>
			/// Returns a copy, so names added later do not change the checkpoint.
			/// </summary>
			public HashSet<string> CapturePatternVariables()
			{
				return m_PendingPatternVariables == null
					? new HashSet<string>(StringComparer.Ordinal)
					: new HashSet<string>(m_PendingPatternVariables, StringComparer.Ordinal);
			}

			public void RollbackPatternVariables(ReplContext context, HashSet<string> checkpoint)
			{
				if (m_PendingPatternVariables == null)
					return;
				// ToArray takes a snapshot first, because the loop removes entries from the set it
				// is filtering.
				foreach (string name in m_PendingPatternVariables.Where(name => !checkpoint.Contains(name)).ToArray())
				{
					context.DelVariable(name);
					m_PendingPatternVariables.Remove(name);
				}
			}

			public void RollbackPatternVariables(ReplContext context)
			{
				if (m_PendingPatternVariables == null)
					return;
				foreach (string name in m_PendingPatternVariables)
					context.DelVariable(name);
				m_PendingPatternVariables.Clear();
			}

			/// <summary>
			/// Unlike ResetForLambdaInvocation, this keeps the original start timestamp, so the
			/// deadline still counts from construction.
			/// </summary>
			public void ResetAfterValidation(ReplContext context)
			{
				RollbackPatternVariables(context);
				ParseDepth = 0;
				CollectionElements = 0;
			}

			public void ResetForLambdaInvocation(ReplContext context)
			{
				RollbackPatternVariables(context);
				ParseDepth = 0;
				CollectionElements = 0;
				m_StartTimestamp = Stopwatch.GetTimestamp();
			}
		}

		/// <summary>
		/// Keeps the first four items inline and allocates a list only when a fifth arrives. Being
		/// a mutable struct, it must be used through a variable or field; adding to a copy does not
		/// update the original.
		/// </summary>
		private struct SmallSequenceBuilder<T>
		{
			private T m_Item0;
			private T m_Item1;
			private T m_Item2;
			private T m_Item3;
			private List<T> m_Overflow;
			private int m_Count;
			public int Count => m_Count;

			public void Add(T item)
			{
				switch (m_Count)
				{
					case 0: m_Item0 = item; break;
					case 1: m_Item1 = item; break;
					case 2: m_Item2 = item; break;
					case 3: m_Item3 = item; break;
					case 4:
						// The fifth item moves all four inline items into the list. From then on
						// the list alone holds the sequence, so ToArray reads only it for counts
						// above four.
						m_Overflow = new List<T>(8) { m_Item0, m_Item1, m_Item2, m_Item3, item };
						break;
					default:
						m_Overflow.Add(item);
						break;
				}
				m_Count++;
			}

			public T[] ToArray()
			{
				return m_Count switch
				{
					0 => Array.Empty<T>(),
					1 => new[] { m_Item0 },
					2 => new[] { m_Item0, m_Item1 },
					3 => new[] { m_Item0, m_Item1, m_Item2 },
					4 => new[] { m_Item0, m_Item1, m_Item2, m_Item3 },
					_ => m_Overflow.ToArray(),
				};
			}
		}

		private readonly struct ExecutionResult
		{
			public readonly string VariableName;
			public readonly string[] DeconstructionVariables;
			public readonly Type VariableDeclaredType;
			public readonly AssignmentLocation AssignmentLocation;
			public readonly ExpressionValue Result;
			public readonly string CompoundOperator;
			public readonly ExpressionValue AssignmentValue;
			public readonly bool ShouldWriteAssignment;
			public readonly bool IsVariableDeclaration;
			/// <summary>
			/// Shorthand for a plain assignment: no declared type, no compound operator, no
			/// separate assignment value, and writing enabled.
			/// </summary>
			public ExecutionResult(string variableName, AssignmentLocation assignmentLocation, ExpressionValue result, bool isVariableDeclaration = false)
				: this(variableName, null, assignmentLocation, result, null, ExpressionValue.NoValue, true, null, isVariableDeclaration)
			{
			}
			public ExecutionResult(string variableName, Type variableDeclaredType, AssignmentLocation assignmentLocation, ExpressionValue result, string compoundOperator, ExpressionValue assignmentValue, bool shouldWriteAssignment = true, string[] deconstructionVariables = null, bool isVariableDeclaration = false)
			{
				VariableName = variableName;
				DeconstructionVariables = deconstructionVariables;
				VariableDeclaredType = variableDeclaredType;
				AssignmentLocation = assignmentLocation;
				Result = result;
				CompoundOperator = compoundOperator;
				AssignmentValue = assignmentValue;
				ShouldWriteAssignment = shouldWriteAssignment;
				IsVariableDeclaration = isVariableDeclaration;
			}

			/// <summary>
			/// A deconstruction has no single variable name or location. It carries the target
			/// names and is always flagged as a declaration.
			/// </summary>
			public static ExecutionResult FromDeconstruction(string[] variableNames, ExpressionValue result)
				=> new ExecutionResult(null, null, null, result, null, ExpressionValue.NoValue, true, variableNames, true);
		}

		/// <summary>
		/// Wraps a read and a write delegate. Subclasses that use the protected constructor leave
		/// both delegates null, so they must override Read and Write.
		/// </summary>
		private class AssignmentLocation
		{
			private readonly Func<ExpressionValue> m_Read;
			private readonly Action<object> m_Write;
			protected AssignmentLocation()
			{
			}
			public AssignmentLocation(Func<ExpressionValue> read, Action<object> write)
			{
				m_Read = read;
				m_Write = write;
			}
			public virtual ExpressionValue Read() => m_Read();
			public virtual void Write(object value) => m_Write(value);
		}

		private readonly struct MemberAssignment
		{
			public readonly ExpressionValue Target;
			public readonly string MemberName;
			public MemberAssignment(ExpressionValue target, string memberName)
			{
				Target = target;
				MemberName = memberName;
			}
		}

		private readonly struct IndexAssignment
		{
			public readonly ExpressionValue Target;
			public readonly ExpressionValue[] Indices;
			public IndexAssignment(ExpressionValue target, ExpressionValue[] indices)
			{
				Target = target;
				Indices = indices;
			}
		}

		private readonly struct InvocationArgument
		{
			public readonly string Name;
			public readonly InvocationArgumentModifier Modifier;
			public readonly ExpressionValue Value;
			public readonly AssignmentLocation Location;
			public readonly string DeclaredVariableName;
			public readonly bool Discard;
			public readonly LambdaSyntax Lambda;
			public bool IsLambda => Lambda != null;

			public InvocationArgument(string name, InvocationArgumentModifier modifier, ExpressionValue value, AssignmentLocation location = null, string declaredVariableName = null, bool discard = false, LambdaSyntax lambda = null)
			{
				Name = name;
				Modifier = modifier;
				Value = value;
				Location = location;
				DeclaredVariableName = declaredVariableName;
				Discard = discard;
				Lambda = lambda;
			}

			public static InvocationArgument FromValue(ExpressionValue value) => new InvocationArgument(null, InvocationArgumentModifier.None, value);
			public static InvocationArgument FromLambda(string name, LambdaSyntax lambda) => new InvocationArgument(name, InvocationArgumentModifier.None, ExpressionValue.NoValue, lambda: lambda);

			/// <summary>
			/// Discards and `in` arguments are never written. A location takes precedence over a
			/// declared variable name, and with neither present the value is dropped.
			/// </summary>
			public void WriteBack(ReplContext context, object value, Type declaredType)
			{
				if (Discard || Modifier == InvocationArgumentModifier.In)
					return;
				if (Location != null)
					Location.Write(value);
				else if (DeclaredVariableName != null)
					context.SetVariable(DeclaredVariableName, value, declaredType);
			}
		}

		private sealed class PreparedInvocation
		{
			public readonly object[] Values;
			/// <summary>
			/// Maps each parameter position to the index of the argument that supplied it. A
			/// negative entry means no argument supplied that parameter, so nothing is written back
			/// for it.
			/// </summary>
			public readonly int[] ParameterArgumentIndexes;
			public readonly int Score;
			public PreparedInvocation(object[] values, int[] parameterArgumentIndexes, int score)
			{
				Values = values;
				ParameterArgumentIndexes = parameterArgumentIndexes;
				Score = score;
			}

			public void WriteBack(ReplContext context, MethodBase method, IReadOnlyList<InvocationArgument> arguments)
			{
				if (ParameterArgumentIndexes == null)
					return;
				// Only by-ref parameters are written back, skipping those that are `in` without
				// `out`. GetElementType turns a T& parameter type into T for the variable's
				// declared type.
				ParameterInfo[] parameters = GetMethodSignature(method).Parameters;
				for (int i = 0; i < parameters.Length; i++)
				{
					if (!parameters[i].ParameterType.IsByRef || parameters[i].IsIn && !parameters[i].IsOut)
						continue;
					int argumentIndex = ParameterArgumentIndexes[i];
					if (argumentIndex >= 0)
						arguments[argumentIndex].WriteBack(context, Values[i], parameters[i].ParameterType.GetElementType());
				}
			}
		}

		private readonly struct NameOfSegment
		{
			public readonly string Name;
			public readonly Type[] GenericArguments;
			public readonly bool NullableSuffix;
			public readonly int ArraySuffixCount;
			public NameOfSegment(string name, Type[] genericArguments, bool nullableSuffix, int arraySuffixCount)
			{
				Name = name;
				GenericArguments = genericArguments;
				NullableSuffix = nullableSuffix;
				ArraySuffixCount = arraySuffixCount;
			}
		}

		/// <summary>
		/// Type is the runtime type, while DeclaredType is the static type that binding uses.
		/// HasValue is false only for NoValue.
		/// </summary>
		private readonly struct ExpressionValue
		{
			public readonly object Value;
			public readonly Type Type;
			public readonly Type DeclaredType;
			public readonly bool HasValue;
			public readonly bool IsType;
			public readonly IReadOnlyDictionary<string, int> TupleNames;
			private ExpressionValue(object value, Type type, Type declaredType, bool hasValue, bool isType, IReadOnlyDictionary<string, int> tupleNames = null)
			{
				Value = value;
				Type = type;
				DeclaredType = declaredType;
				HasValue = hasValue;
				IsType = isType;
				TupleNames = tupleNames;
			}
			public static ExpressionValue FromValue(object value, Type declaredType = null, IReadOnlyDictionary<string, int> tupleNames = null)
			{
				// FromValue("a", typeof(object)) gives Type string and DeclaredType object. For a
				// null value, Type falls back to the declared type.
				Type type = value?.GetType() ?? declaredType;
				return new ExpressionValue(value, type, declaredType ?? type, true, false, tupleNames);
			}
			/// <summary>
			/// A type reference carries no value; Value is null and IsType is set.
			/// </summary>
			public static ExpressionValue FromType(Type type) => new ExpressionValue(null, type, type, true, true);
			/// <summary>
			/// The placeholder is not inspected, so Type is the declared type rather than the
			/// placeholder's runtime type.
			/// </summary>
			public static ExpressionValue FromSyntax(object placeholder, Type declaredType = null, IReadOnlyDictionary<string, int> tupleNames = null) => new ExpressionValue(placeholder, declaredType, declaredType, true, false, tupleNames);
			/// <summary>
			/// Passing null keeps the current declared type.
			/// </summary>
			public ExpressionValue WithDeclaredType(Type declaredType) => new ExpressionValue(Value, Type, declaredType ?? DeclaredType, HasValue, IsType, TupleNames);
			/// <summary>
			/// Stands for no result: HasValue is false and both types are void.
			/// </summary>
			public static readonly ExpressionValue NoValue = new ExpressionValue(null, typeof(void), typeof(void), false, false);
		}

		/// <summary>
		/// A reduced form of ExpressionValue without HasValue or tuple names. Unlike the other
		/// records here it is internal, so code outside the provider class can see it.
		/// </summary>
		internal readonly struct EvaluatedValue
		{
			public readonly object Value;
			public readonly Type Type;
			public readonly Type DeclaredType;
			public readonly bool IsType;
			public EvaluatedValue(object value, Type type, Type declaredType, bool isType)
			{
				Value = value;
				Type = type;
				DeclaredType = declaredType;
				IsType = isType;
			}
		}
	}
}
