/*
 * Resolves the type names and nameof member chains that the REPL expression parser reads, and
 * defines the plan nodes that run a parsed lambda statement block. ParseTypeReference reads a
 * dotted name, an optional generic argument list, then any mix of nullable and array suffixes, and
 * ParseTypeReferenceText requires it to consume the whole input. TryParseGenericTypeArguments
 * parses a '<...>' list on trial and rewinds m_Index unless a '(' follows. A LambdaBlockPlan runs
 * its statement nodes in order, and a node that returns true from Execute ends the block with its
 * value. Declaration and assignment nodes use a prepared fast path when it is supported, and
 * otherwise re-evaluate their own text range on a shared parser after PrepareForEvaluation
 * positions it.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider: AReplCommandProvider
    {
		private sealed partial class ExpressionParser
		{
			/// <summary>
			/// Returns the type that the next nameof segment is resolved against. Fields, then
			/// properties, then events are tried only for non-generic segments, before nested types
			/// and finally methods. For example, a segment "Item" with two generic arguments skips
			/// the member lookups and looks for a nested type "Item`2".
			/// </summary>
			private System.Type ResolveNameOfMember(System.Type targetType, NameOfSegment segment, bool isLast)
			{
				// A member name is not a type, so '?' or '[]' after it is rejected.
				if (segment.NullableSuffix || segment.ArraySuffixCount > 0)
				{
					throw Error("nameof成员 " + segment.Name + " 后不能使用类型后缀");
				}

				// FlattenHierarchy lets static members declared on base types be found as well as
				// instance ones.
				BindingFlags fieldPropertyFlags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
				if (m_IncludeNonPublic)
				{
					fieldPropertyFlags |= BindingFlags.NonPublic;
				}

				if (segment.GenericArguments == null)
				{
					FieldInfo field = targetType.GetField(segment.Name, fieldPropertyFlags);
					if (field != null)
					{
						return field.FieldType;
					}

					// Taking the first match from GetProperties avoids the AmbiguousMatchException
					// that GetProperty throws when several properties share one name.
					PropertyInfo property = targetType.GetProperties(fieldPropertyFlags).FirstOrDefault(candidate => candidate.Name == segment.Name);
					if (property != null)
					{
						return property.PropertyType;
					}

					EventInfo eventInfo = targetType.GetEvent(segment.Name, fieldPropertyFlags);
					if (eventInfo != null)
					{
						// An event has only its handler delegate type, so it may appear only as
						// the final segment.
						if (!isLast)
						{
							throw Error("nameof事件 " + targetType.FullName + "." + segment.Name + " 后不能继续访问成员");
						}
						return eventInfo.EventHandlerType;
					}
				}

				// GetNestedType uses only the visibility flags, so Instance and Static are left
				// out here.
				BindingFlags nestedTypeFlags = BindingFlags.Public;
				if (m_IncludeNonPublic)
				{
					nestedTypeFlags |= BindingFlags.NonPublic;
				}

				// Generic nested types carry their arity after a backtick in metadata, so Node
				// with 2 arguments is looked up as "Node`2".
				string nestedTypeName = segment.GenericArguments == null ? segment.Name : segment.Name + '`' + segment.GenericArguments.Length;
				System.Type nestedType = targetType.GetNestedType(nestedTypeName, nestedTypeFlags);
				if (nestedType != null)
				{
					return ConstructNameOfType(nestedType, segment);
				}

				// When type arguments were written, only generic method definitions with that many
				// type parameters count as a match.
				IEnumerable<MethodInfo> methods = targetType.GetMethods(fieldPropertyFlags).Where(method => method.Name == segment.Name);
				if (segment.GenericArguments != null)
				{
					methods = methods.Where(method => method.IsGenericMethodDefinition && GetMethodSignature(method).GenericArguments.Length == segment.GenericArguments.Length);
				}
				if (methods.Any())
				{
					if (!isLast)
					{
						throw Error("nameof方法 " + targetType.FullName + "." + segment.Name + " 后不能继续访问成员");
					}
					// A method group has no single delegate type, so the general Delegate type
					// stands in and no further member access is allowed.
					return typeof(Delegate);
				}

				// The message only says "public" when non-public members were excluded from the
				// search.
				string visibility = m_IncludeNonPublic ? "" : "公开";
				throw Error("nameof在类型 " + targetType.FullName + " 中找不到" + visibility + "成员 " + segment.Name);
			}

			/// <summary>
			/// Decides whether '&lt;' starts a generic method call such as Foo&lt;int&gt;(x). The
			/// list is accepted only when '(' follows; otherwise, or on a FormatException, m_Index
			/// is restored so text like "a &lt; b" can be parsed again as a comparison.
			/// </summary>
			private System.Type[] TryParseGenericTypeArguments()
			{
				int startIndex = m_Index;
				SkipWhitespace();
				if (!TryRead('<'))
				{
					return null;
				}

				try
				{
					System.Type[] arguments = ParseTypeArgumentList();
					SkipWhitespace();
					if (!IsEnd && Current == '(')
					{
						return arguments;
					}
					m_Index = startIndex;
					return null;
				}
				catch (System.FormatException)
				{
					m_Index = startIndex;
					return null;
				}
			}

			private System.Type ParseTypeReference()
			{
				string rootName = ReadIdentifier();
				List<string> qualifiedNames = null;
				// The list of dotted names is allocated only once a '.' appears, so a plain
				// identifier needs no list.
				while (true)
				{
					SkipWhitespace();
					if (!TryRead('.'))
					{
						break;
					}
					if (qualifiedNames == null)
					{
						qualifiedNames = new List<string>(4) { rootName };
					}
					qualifiedNames.Add(ReadIdentifier());
				}
				// Type arguments are read only after the last dotted segment, so they bind to the
				// innermost named type.
				System.Type[] typeArguments = ParseConstructedTypeArguments();
				int typeParameterCount = typeArguments == null ? 0 : typeArguments.Length;

				System.Type type = null;
				string displayName;
				if (qualifiedNames == null)
				{
					displayName = rootName;
					type = ResolveTypeReference(rootName, typeParameterCount);
				}
				else
				{
					string[] names = qualifiedNames.ToArray();
					displayName = string.Join(".", names);

					// Prefer explicit assembly/namespace qualification. The longest prefix accepted
					// by the resolver wins, and the remaining segments are parsed as nested types.
					// Metadata arity is only attached to the fully qualified type.
					for (int qualifierCount = names.Length; qualifierCount > 0 && type == null; --qualifierCount)
					{
						// Trace for "A.B.C<int>": first "A.B.C" is tried with arity 1; if that
						// fails, "A.B" with arity 0 and then nested "C`1"; then "A" with nested
						// "B" and "C`1".
						int qualifierArity = qualifierCount == names.Length ? typeParameterCount : 0;
						System.Type candidate = ResolveTypeReference(string.Join(".", names, 0, qualifierCount), qualifierArity);
						if (candidate == null)
						{
							continue;
						}

						BindingFlags nestedFlags = BindingFlags.Public;
						if (m_IncludeNonPublic)
						{
							nestedFlags |= BindingFlags.NonPublic;
						}
						// A null nested lookup ends this inner loop with a null candidate, so the
						// outer loop goes on to a shorter prefix.
						for (int nestedIndex = qualifierCount; nestedIndex < names.Length && candidate != null; ++nestedIndex)
						{
							string nestedName = nestedIndex == names.Length - 1 && typeParameterCount > 0
								? names[nestedIndex] + "`" + typeParameterCount
								: names[nestedIndex];
							candidate = candidate.GetNestedType(nestedName, nestedFlags);
						}
						type = candidate;
					}
				}

				if (type == null)
				{
					throw Error("找不到类型“" + displayName + "”");
				}
				if (typeArguments != null)
				{
					// The arity is checked here so that a non-generic or wrongly sized type gives
					// a clear message. MakeGenericType itself throws ArgumentException when a
					// constraint is violated, and that error is reported instead.
					if (!type.IsGenericTypeDefinition || type.GetGenericArguments().Length != typeArguments.Length)
					{
						throw Error("类型 " + type.FullName + " 不是包含" + typeArguments.Length + "个类型参数的泛型类型");
					}

					try
					{
						type = type.MakeGenericType(typeArguments);
					}
					catch (ArgumentException error)
					{
						throw Error("无法构造泛型类型 " + type.FullName + "：" + error.Message);
					}
				}

				// Suffixes may be mixed: "int?[]" becomes Nullable<int>[]. A '?' on a reference
				// type only sets the flag and keeps the type. An array suffix clears the flag, so
				// "int?[]?" is accepted while "int??" is not.
				bool hasNullableSuffix = false;
				while (true)
				{
					SkipWhitespace();
					if (TryRead('?'))
					{
						if (hasNullableSuffix || Nullable.GetUnderlyingType(type) != null)
						{
							throw Error("类型 " + type.FullName + " 不能重复添加Nullable后缀");
						}

						if (type.IsValueType)
						{
							// System.Void is a value type in reflection, so it must be excluded
							// before wrapping in Nullable<>.
							if (type == typeof(void))
							{
								throw Error("void类型不能添加Nullable后缀");
							}
							type = typeof(Nullable<>).MakeGenericType(type);
						}
						hasNullableSuffix = true;
						continue;
					}

					// When '[' is not closed by ']' after optional commas, the position goes back
					// to before '[', so text such as an indexer "[0]" is left for the caller.
					int arraySuffixStart = m_Index;
					if (!TryRead('['))
					{
						break;
					}
					SkipWhitespace();
					int rank = 1;
					while (TryRead(','))
					{
						++rank;
						SkipWhitespace();
					}
					if (!TryRead(']'))
					{
						m_Index = arraySuffixStart;
						break;
					}
					// Each comma adds a rank, so "[,]" gives rank 2. Rank 1 uses MakeArrayType()
					// because MakeArrayType(1) yields a multidimensional rank-1 type that differs
					// from a plain T[].
					type = rank == 1 ? type.MakeArrayType() : type.MakeArrayType(rank);
					hasNullableSuffix = false;
				}

				return type;
			}

			/// <summary>
			/// Parses text that is declared as a type rather than an expression.
			///
			/// The entire input must be consumed so trailing text cannot be silently ignored.
			/// This intentionally shares the expression parser's assembly, namespace, nested-type,
			/// nullable and multidimensional-array resolution paths.
			/// </summary>
			public static System.Type ParseTypeReferenceText(ReplContext context, string text, bool includeNonPublic)
			{
				// The parser is created over the whole text so that its shared resolution paths
				// and error reporting apply to a standalone type name.
				ExpressionParser parser = new ExpressionParser(context, text, includeNonPublic, true, null, null);
				System.Type type = parser.ParseTypeReference();
				parser.SkipWhitespace();
				if (!parser.IsEnd)
				{
					throw parser.Error("无法识别的类型内容“" + parser.m_Text.Substring(parser.m_Index) + "”");
				}
				return type;
			}

			/// <summary>
			/// Returns null when no '&lt;' follows, which the caller treats as zero type arguments.
			/// </summary>
			private System.Type[] ParseConstructedTypeArguments()
			{
				SkipWhitespace();
				if (!TryRead('<'))
				{
					return null;
				}
				return ParseTypeArgumentList();
			}

			/// <summary>
			/// Expects the '&lt;' to have been consumed and reads comma-separated type references
			/// up to '&gt;'. A single argument is returned directly without using the sequence
			/// builder.
			/// </summary>
			private System.Type[] ParseTypeArgumentList()
			{
				System.Type first = ParseTypeReference();
				SkipWhitespace();
				if (TryRead('>'))
				{
					return new[] { first };
				}
				// After an argument, anything other than '>' must be a comma.
				Expect(',');

				SmallSequenceBuilder<System.Type> arguments = default(SmallSequenceBuilder<System.Type>);
				arguments.Add(first);
				while (true)
				{
					arguments.Add(ParseTypeReference());
					SkipWhitespace();
					if (TryRead('>'))
					{
						return arguments.ToArray();
					}
					Expect(',');
				}
			}

			/// <summary>
			/// These closure method tables are built once when the type initializes and are shared
			/// by every parser instance.
			/// </summary>
			private static readonly MethodInfo[] s_LambdaValueClosureMethods = CreateLambdaClosureMethods("Invoke", true);
			private static readonly MethodInfo[] s_LambdaVoidClosureMethods = CreateLambdaClosureMethods("InvokeVoid", false);
			private static readonly MethodInfo[] s_LambdaAsyncClosureMethods = CreateAsyncLambdaClosureMethods();
			private static readonly object s_SyntaxOnlyValue = new object();

			/// <summary>
			/// An immutable bundle of per-overload measurements for reporting a failed call; the
			/// struct only stores them and defines no ordering of its own.
			/// </summary>
			private readonly struct OverloadDiagnosticScore
			{
				public readonly int GenericPenalty;
				public readonly int NamedMismatchCount;
				public readonly int ArgumentRangeDistance;
				public readonly int ParameterCountDistance;
				public readonly int ParamsPenalty;
				public readonly int MappingPenalty;
				public readonly int MissingRequiredCount;
				public readonly int ModifierMismatchCount;
				public readonly int FirstFailureArgumentIndex;
				public readonly int MatchedArgumentCount;
				public readonly int ConversionCost;

				public OverloadDiagnosticScore(int genericPenalty, int namedMismatchCount, int argumentRangeDistance, int parameterCountDistance, int paramsPenalty, int mappingPenalty, int missingRequiredCount, int modifierMismatchCount, int firstFailureArgumentIndex, int matchedArgumentCount, int conversionCost)
				{
					GenericPenalty = genericPenalty;
					NamedMismatchCount = namedMismatchCount;
					ArgumentRangeDistance = argumentRangeDistance;
					ParameterCountDistance = parameterCountDistance;
					ParamsPenalty = paramsPenalty;
					MappingPenalty = mappingPenalty;
					MissingRequiredCount = missingRequiredCount;
					ModifierMismatchCount = modifierMismatchCount;
					FirstFailureArgumentIndex = firstFailureArgumentIndex;
					MatchedArgumentCount = matchedArgumentCount;
					ConversionCost = conversionCost;
				}
			}

			/// <summary>
			/// Pairs a candidate method with the arguments supplied to it, its score, its display
			/// text and its sort key. GenericArguments stays null unless type arguments are passed.
			/// </summary>
			private readonly struct OverloadDiagnosticCandidate
			{
				public readonly MethodBase Method;
				public readonly InvocationArgument[] Supplied;
				public readonly System.Type[] GenericArguments;
				public readonly bool ExtensionMethod;
				public readonly OverloadDiagnosticScore Score;
				public readonly string Display;
				public readonly string SortKey;

				public OverloadDiagnosticCandidate(MethodBase method, InvocationArgument[] supplied, bool extensionMethod, OverloadDiagnosticScore score, string display, string sortKey, System.Type[] genericArguments = null)
				{
					Method = method;
					Supplied = supplied;
					GenericArguments = genericArguments;
					ExtensionMethod = extensionMethod;
					Score = score;
					Display = display;
					SortKey = sortKey;
				}
			}

			/// <summary>
			/// Makes a member reached through a lambda-local target assignable. For a value-type
			/// target, the updated struct copy must be written back to the parent location.
			/// </summary>
			private sealed class LambdaMemberAssignmentLocation : AssignmentLocation
			{
				private readonly ExpressionParser m_Parser;
				private readonly MemberAssignment m_Assignment;
				private readonly AssignmentLocation m_Parent;

				public LambdaMemberAssignmentLocation(ExpressionParser parser, MemberAssignment assignment, AssignmentLocation parent)
				{
					m_Parser = parser;
					m_Assignment = assignment;
					m_Parent = parent;
				}

				public override ExpressionValue Read()
				{
					return m_Parser.GetMember(m_Assignment.Target, m_Assignment.MemberName, true);
				}

				public override void Write(object value)
				{
					// Whether a write-back is needed is computed before SetMember runs, and then
					// the modified Target.Value is pushed up through the parent.
					bool requiresWriteBack = m_Parser.RequiresValueTypeWriteBack(m_Assignment.Target, m_Parent);
					ReplExpressionProvider.SetMember(m_Assignment, value, m_Parser.m_IncludeNonPublic);
					if (requiresWriteBack)
					{
						m_Parent.Write(m_Assignment.Target.Value);
					}
				}
			}
		}

		/// <summary>
		/// An if/else-if chain where ElseIf links to the next plan. The pattern fields are the only
		/// mutable ones and can be filled in after construction.
		/// </summary>
		private sealed class TopLevelIfPlan
		{
			public readonly string Condition;
			public readonly string ThenStatement;
			public readonly TopLevelIfPlan ElseIf;
			public readonly string ElseStatement;
			public string PatternCondition;
			public string PatternGuard;

			public TopLevelIfPlan(string condition, string thenStatement, TopLevelIfPlan elseIf, string elseStatement)
			{
				Condition = condition;
				ThenStatement = thenStatement;
				ElseIf = elseIf;
				ElseStatement = elseStatement;
			}
		}

		/// <summary>
		/// Pairs the rewritten expression text with the steps, each of which binds an awaited
		/// operand's text to a variable name.
		/// </summary>
		private sealed class AwaitRewritePlan
		{
			public readonly string RewrittenExpression;
			public readonly AwaitRewriteStep[] Steps;

			public AwaitRewritePlan(string rewrittenExpression, AwaitRewriteStep[] steps)
			{
				RewrittenExpression = rewrittenExpression;
				Steps = steps;
			}
		}

		private readonly struct AwaitRewriteStep
		{
			public readonly string OperandText;
			public readonly string VariableName;

			public AwaitRewriteStep(string operandText, string variableName)
			{
				OperandText = operandText;
				VariableName = variableName;
			}
		}

		/// <summary>
		/// Extension methods are declared in static classes. Building this catalog once turns
		/// each visibility mode into a dictionary lookup rather than rescanning every type and
		/// member of the assembly.
		/// </summary>
		private sealed class ExtensionMethodCatalog
		{
			public readonly Dictionary<string, MethodInfo[]> All;
			public readonly Dictionary<string, MethodInfo[]> Public;

			public ExtensionMethodCatalog(Assembly assembly)
			{
				// Static classes are both abstract and sealed in metadata, so this filter keeps
				// only static classes. The ExtensionAttribute check then keeps only extension
				// methods.
				MethodInfo[] methods = GetLoadableTypes(assembly)
					.Where(type => type.IsAbstract && type.IsSealed)
					.SelectMany(type => type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					.Where(method => method.IsDefined(typeof(ExtensionAttribute), false))
					.ToArray();
				// All groups every extension method by name, including non-public ones. Public
				// keeps only public methods whose declaring type is visible outside its assembly.
				All = methods.GroupBy(method => method.Name).ToDictionary(group => group.Key, group => group.ToArray());
				Public = methods.Where(method => method.IsPublic && method.DeclaringType != null && method.DeclaringType.IsVisible)
					.GroupBy(method => method.Name).ToDictionary(group => group.Key, group => group.ToArray());
			}

			/// <summary>
			/// When some types fail to load, ReflectionTypeLoadException still carries the ones
			/// that loaded, with nulls for the failures, so the catalog is built from the non-null
			/// entries.
			/// </summary>
			private static IEnumerable<System.Type> GetLoadableTypes(Assembly assembly)
			{
				try
				{
					return assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException exception)
				{
					return exception.Types.Where(type => type != null);
				}
			}
		}

		/// <summary>
		/// Execute returns true only when a return ran, with returnValue holding its result.
		/// AlwaysReturns is a static property used to check that every path returns. The default
		/// ExecuteAsync throws, so it should be called only on nodes whose ContainsAwait is true.
		/// </summary>
		private abstract class LambdaPlanNode
		{
			public abstract bool AlwaysReturns { get; }
			public virtual bool ContainsAwait { get { return false; } }
			public abstract bool Execute(out ExpressionValue returnValue);

			/// <summary>Asynchronous evaluation for lambdas containing await.</summary>
			public virtual ETTask<bool> ExecuteAsync(ExpressionBudget budget, object syncRoot)
			{
				throw new InvalidOperationException("当前Lambda节点不包含await语句");
			}

			public virtual void ClearValues()
			{
			}
		}

		/// <summary>
		/// A lambda is a callable function, not an immediately evaluated statement list.
		/// Its block owns one compiled scope and reads from it on each invocation.
		/// </summary>
		private sealed class LambdaBlockPlan : LambdaPlanNode
		{
			private readonly LambdaLocalScope m_Scope;
			private readonly LambdaPlanNode[] m_Statements;

			public ExpressionParser Converter { get; private set; }
			public override bool AlwaysReturns { get; }
			public override bool ContainsAwait { get; }

			/// <summary>
			/// AlwaysReturns is set as soon as one statement always returns, and the scan stops
			/// there. ContainsAwait reflects only the statements up to and including that one.
			/// </summary>
			internal LambdaBlockPlan(LambdaLocalScope scope, LambdaPlanNode[] statements, ExpressionParser converter)
			{
				m_Scope = scope;
				m_Statements = statements;
				Converter = converter;
				for (int index = 0; index < statements.Length; ++index)
				{
					if (statements[index].ContainsAwait)
					{
						ContainsAwait = true;
					}
					if (statements[index].AlwaysReturns)
					{
						AlwaysReturns = true;
						break;
					}
				}
			}

			/// <summary>
			/// A void lambda is accepted as parsed. A lambda with a return type must always return
			/// and must have recorded at least one return type, otherwise a FormatException is
			/// thrown.
			/// </summary>
			public static LambdaBlockPlan Parse(ReplContext context, string text, bool includeNonPublic, ExpressionBudget budget, LambdaLocalScope rootScope, System.Type returnType, out System.Type[] returnTypes)
			{
				LambdaBlockBuilder builder = new LambdaBlockBuilder(context, text, includeNonPublic, budget, returnType);
				LambdaBlockPlan plan = builder.ParseRoot(rootScope);
				returnTypes = builder.GetReturnTypes();
				if (returnType == typeof(void))
				{
					return plan;
				}
				if (!plan.AlwaysReturns || returnTypes.Length == 0)
				{
					throw new FormatException("有返回值Lambda语句块并非所有路径都返回结果");
				}
				return plan;
			}

			/// <summary>
			/// Statements run in order, and the first one that returns ends the block and passes
			/// its value up. Falling off the end yields NoValue and false.
			/// </summary>
			public override bool Execute(out ExpressionValue returnValue)
			{
				for (int index = 0; index < m_Statements.Length; ++index)
				{
					if (m_Statements[index].Execute(out returnValue))
					{
						return true;
					}
				}
				returnValue = ExpressionValue.NoValue;
				return false;
			}

			/// <summary>
			/// Statements containing await are awaited with no lock held. Other statements run
			/// under syncRoot one at a time, and their return value is discarded, so only the
			/// returned flag is reported.
			/// </summary>
			public override async ETTask<bool> ExecuteAsync(ExpressionBudget budget, object syncRoot)
			{
				for (int index = 0; index < m_Statements.Length; ++index)
				{
					LambdaPlanNode statement = m_Statements[index];
					bool returned;
					if (statement.ContainsAwait)
					{
						returned = await statement.ExecuteAsync(budget, syncRoot);
					}
					else
					{
						lock (syncRoot)
						{
							returned = statement.Execute(out _);
						}
					}

					if (returned)
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Used where a value is required: falling off the end without a return throws instead
			/// of yielding NoValue.
			/// </summary>
			public ExpressionValue ExecuteRequiredReturn()
			{
				ExpressionValue result;
				if (!Execute(out result))
				{
					throw new InvalidOperationException("Lambda语句块未返回结果");
				}
				return result;
			}

			public void ExecuteVoid()
			{
				ExpressionValue ignoredResult;
				Execute(out ignoredResult);
			}

			/// <summary>
			/// Clears this block's local values, then asks each child statement to clear its own,
			/// so nested blocks are reset as well.
			/// </summary>
			public override void ClearValues()
			{
				m_Scope.ClearLocalValues();
				for (int index = 0; index < m_Statements.Length; ++index)
				{
					m_Statements[index].ClearValues();
				}
			}
		}

		/// <summary>
		/// Evaluates its stored text range afresh on each execution and never counts as a return.
		/// </summary>
		private sealed class LambdaExpressionStatementPlan : LambdaPlanNode
		{
			private readonly ReplContext m_Context;
			private readonly ExpressionParser m_Parser;
			private readonly LambdaLocalScope m_Scope;
			private readonly int m_Start;
			private readonly int m_End;

			public LambdaExpressionStatementPlan(ReplContext context, ExpressionParser parser, LambdaLocalScope scope, int start, int end)
			{
				m_Context = context;
				m_Parser = parser;
				m_Scope = scope;
				m_Start = start;
				m_End = end;
			}

			public override bool AlwaysReturns { get { return false; } }
			public override bool Execute(out ExpressionValue returnValue)
			{
				// The parser is shared, so it must be repositioned to this statement's range
				// before every parse.
				m_Parser.PrepareForEvaluation(m_Start, m_End);
				ApplyStatementResult(m_Context, m_Parser, m_Scope, m_Parser.Parse());
				returnValue = ExpressionValue.NoValue;
				return false;
			}
		}

		private sealed class LambdaLocalDeclarationPlan : LambdaPlanNode
		{
			private readonly LambdaLocalScope m_Scope;
			private readonly string m_Name;
			private readonly System.Type m_DeclaredType;
			private readonly ExpressionParser m_Parser;
			private readonly int m_Start;
			private readonly int m_End;
			private readonly LambdaPreparedValue m_PreparedValue;

			public LambdaLocalDeclarationPlan(LambdaLocalScope scope, string name, System.Type declaredType, ExpressionParser parser, int start, int end, LambdaPreparedValue preparedValue)
			{
				m_Scope = scope;
				m_Name = name;
				m_DeclaredType = declaredType;
				m_Parser = parser;
				m_Start = start;
				m_End = end;
				m_PreparedValue = preparedValue;
			}

			public override bool AlwaysReturns { get { return false; } }
			/// <summary>
			/// The prepared value is used when supported; otherwise the range is parsed with the
			/// declared type as the target. A missing value, a type name, or a failed conversion
			/// throws InvalidCastException.
			/// </summary>
			public override bool Execute(out ExpressionValue returnValue)
			{
				ExpressionValue value = m_PreparedValue.IsSupported ? m_PreparedValue.Evaluate(m_Scope) : ParseValue();
				object convertedValue = value.Value;
				if (!value.HasValue || value.IsType || !ExpressionParser.TryConvertArgument(convertedValue, m_DeclaredType, out convertedValue, out _))
				{
					throw new System.InvalidCastException("无法将初始值转换为Lambda局部变量 " + m_Name + " 的声明类型 " + m_DeclaredType.FullName + "。");
				}
				// TrySetValue fails when the name is not in this scope, which is reported as a
				// missing local.
				if (!m_Scope.TrySetValue(m_Name, convertedValue))
				{
					throw new InvalidOperationException("找不到Lambda局部变量“" + m_Name + "”");
				}
				returnValue = ExpressionValue.NoValue;
				return false;
			}

			private ExpressionValue ParseValue()
			{
				m_Parser.PrepareForEvaluation(m_Start, m_End);
				return m_Parser.ParseTargetTypedValue(m_DeclaredType);
			}
		}

		private sealed class LambdaLocalAssignmentPlan : LambdaPlanNode
		{
			private readonly LambdaLocalScope m_Scope;
			private readonly string m_Name;
			private readonly System.Type m_DeclaredType;
			private readonly ExpressionParser m_Parser;
			private readonly int m_Start;
			private readonly int m_End;
			private readonly string m_CompoundOperator;
			private readonly LambdaPreparedValue m_PreparedValue;
			private readonly LambdaPrimitiveCompoundAssignment m_PrimitiveCompoundAssignment;

			public LambdaLocalAssignmentPlan(LambdaLocalScope scope, string name, System.Type declaredType, ExpressionParser parser, int start, int end, string compoundOperator, LambdaPreparedValue preparedValue, LambdaPrimitiveCompoundAssignment primitiveCompoundAssignment)
			{
				m_Scope = scope;
				m_Name = name;
				m_DeclaredType = declaredType;
				m_Parser = parser;
				m_Start = start;
				m_End = end;
				m_CompoundOperator = compoundOperator;
				m_PreparedValue = preparedValue;
				m_PrimitiveCompoundAssignment = primitiveCompoundAssignment;
			}

			public override bool AlwaysReturns { get { return false; } }
			/// <summary>
			/// Reading the current value first also checks that the local exists. For a compound
			/// operator with x = 3 and "x += 2", current holds 3 and value holds 2, and the
			/// combined 5 is converted to the declared type and stored.
			/// </summary>
			public override bool Execute(out ExpressionValue returnValue)
			{
				ExpressionValue current;
				if (!m_Scope.TryGetValue(m_Name, false, out current))
				{
					throw new InvalidOperationException("找不到Lambda局部变量“" + m_Name + "”");
				}

				ExpressionValue value = m_PreparedValue.IsSupported ? m_PreparedValue.Evaluate(m_Scope) : ParseValue();
				if (m_CompoundOperator != null)
				{
					// The primitive helper is tried first, and its result is tagged with the
					// declared type; otherwise the parser's general compound operator handling is
					// used.
					value = m_PrimitiveCompoundAssignment.IsSupported
						? ExpressionValue.FromValue(m_PrimitiveCompoundAssignment.Apply(current.Value, value.Value), m_DeclaredType)
						: m_Parser.ApplyCompoundAssignment(current, value, m_CompoundOperator);
				}

				object convertedValue = value.Value;
				if (!value.HasValue || value.IsType || !ExpressionParser.TryConvertArgument(convertedValue, m_DeclaredType, out convertedValue, out _))
				{
					throw new System.InvalidCastException("无法将赋值转换为Lambda局部变量 " + m_Name + " 的声明类型 " + m_DeclaredType.FullName + "。");
				}
				if (!m_Scope.TrySetValue(m_Name, convertedValue))
				{
					throw new InvalidOperationException("找不到Lambda局部变量“" + m_Name + "”");
				}
				returnValue = ExpressionValue.NoValue;
				return false;
			}

			/// <summary>
			/// A compound right-hand side is parsed without target typing because it is combined
			/// with the current value before conversion; a plain assignment is parsed with the
			/// declared type as the target.
			/// </summary>
			private ExpressionValue ParseValue()
			{
				m_Parser.PrepareForEvaluation(m_Start, m_End);
				return m_CompoundOperator != null
					? m_Parser.ParseValueOnly()
					: m_Parser.ParseTargetTypedValue(m_DeclaredType);
			}
		}

		/// <summary>
		/// Evaluates a prepared value against the scope and always returns it.
		/// </summary>
		private sealed class LambdaPreparedReturnPlan : LambdaPlanNode
		{
			private readonly LambdaLocalScope m_Scope;
			private readonly LambdaPreparedValue m_Value;

			public LambdaPreparedReturnPlan(LambdaLocalScope scope, LambdaPreparedValue value)
			{
				m_Scope = scope;
				m_Value = value;
			}

			public override bool AlwaysReturns { get { return true; } }
			public override bool Execute(out ExpressionValue returnValue)
			{
				returnValue = m_Value.Evaluate(m_Scope);
				return true;
			}
		}

		private sealed partial class LambdaLocalMemberAssignmentPlan : LambdaPlanNode
		{
			/// <summary>
			/// Holds the target local's name, a member accessor, the right-hand text range on its
			/// parser, an optional compound operator, and the primitive compound and prepared-value
			/// fast paths.
			/// </summary>
			private readonly LambdaLocalScope m_Scope;
			private readonly string m_TargetName;
			private readonly LambdaMemberAccessor m_Accessor;
			private readonly ExpressionParser m_RightParser;
			private readonly int m_RightStart;
			private readonly int m_RightEnd;
			private readonly string m_CompoundOperator;
			private readonly LambdaPrimitiveCompoundAssignment m_PrimitiveCompoundAssignment;
			private readonly LambdaPreparedValue m_PreparedValue;
		}
	}
}
