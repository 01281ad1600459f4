/*
 * Turns the text of a lambda statement block into a tree of plan nodes, and runs those nodes.
 * LambdaBlockBuilder moves one cursor through the text. It sends if, return and await to their own
 * parsers and gives every other statement to ExpressionParser, which sorts it into a local
 * declaration, a local or member assignment, or a plain expression. Simple right-hand sides and
 * conditions are resolved in advance into prepared forms, so they skip full parsing. The other
 * nodes keep a parser and a character range, and parse that range again whenever they run. The
 * asynchronous paths take the caller's syncRoot lock around parser work and never hold it across
 * an await.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ETModel;

namespace ETModel
{
	public sealed partial class ReplExpressionProvider: AReplCommandProvider
	{
		private sealed partial class LambdaMemberAccessor
		{
			/// <summary>
			/// Converts the value to the member's type first, so a value that cannot be converted
			/// fails with InvalidCastException before the target is touched. Fields are set
			/// directly. Properties go through the setter with one shared argument array, which is
			/// reused on every call.
			/// </summary>
			public void Write(object target, object value)
			{
				object payload;
				int cost;
				if (!ExpressionParser.TryConvertArgument(value, m_ValueType, out payload, out cost))
				{
					throw new InvalidCastException("无法将赋值转换为成员 " + m_TargetType.FullName + "." + m_MemberName + " 的类型 " + m_ValueType.FullName + "。");
				}
				if (m_Field != null)
				{
					m_Field.SetValue(target, payload);
					return;
				}
				// The shared array gets the converted value only for this call. The finally block
				// clears the slot even when the setter throws, so the array never keeps a
				// reference to the last value written.
				m_SetterArguments[0] = payload;
				try
				{
					ExpressionParser.InvokeMember(m_Setter, target, m_SetterArguments);
				}
				finally
				{
					m_SetterArguments[0] = null;
				}
			}
		}

		/// <summary>
		/// Plan node for a return statement. It evaluates the expression in the given range of its
		/// parser's text and always reports that the block has returned.
		/// </summary>
		private sealed class LambdaReturnStatementPlan: LambdaPlanNode
		{
			private readonly ExpressionParser m_Parser;
			private readonly int m_Start;
			private readonly int m_End;
			private readonly Type m_ReturnType;

			/// <summary>
			/// All arguments after the parser are optional. A node built with no parser returns
			/// NoValue when it runs.
			/// </summary>
			public LambdaReturnStatementPlan(ExpressionParser parser, int start = 0, int end = 0, Type returnType = null)
			{
				this.m_Parser = parser;
				this.m_Start = start;
				this.m_End = end;
				this.m_ReturnType = returnType;
			}

			public override bool AlwaysReturns
			{
				get
				{
					return true;
				}
			}

			public override bool Execute(out ExpressionValue returnValue)
			{
				if (this.m_Parser == null)
				{
					returnValue = ExpressionValue.NoValue;
					return true;
				}
				// PrepareForEvaluation must come first, because it points the shared parser at
				// this statement's range before anything is parsed.
				this.m_Parser.PrepareForEvaluation(this.m_Start, this.m_End);
				// The value is parsed against the declared return type only when that type is
				// known and has no open generic parameters. Otherwise the value is parsed without
				// a target type.
				returnValue = this.m_ReturnType != null && !this.m_ReturnType.ContainsGenericParameters
					? this.m_Parser.ParseTargetTypedValue(this.m_ReturnType)
					: this.m_Parser.ParseValueOnly();
				return true;
			}
		}

		/// <summary>
		/// Plan node for a standalone await statement. It can only run on the asynchronous path,
		/// and it never ends the block.
		/// </summary>
		private sealed class LambdaAwaitStatementPlan: LambdaPlanNode
		{
			private readonly ExpressionParser m_Parser;
			private readonly int m_Start;
			private readonly int m_End;

			public LambdaAwaitStatementPlan(ExpressionParser parser, int start, int end)
			{
				this.m_Parser = parser;
				this.m_Start = start;
				this.m_End = end;
			}

			public override bool AlwaysReturns
			{
				get { return false; }
			}

			public override bool ContainsAwait
			{
				get { return true; }
			}

			/// <summary>
			/// The synchronous path has no way to wait for a task, so it always throws. Parents
			/// must check ContainsAwait and call ExecuteAsync instead.
			/// </summary>
			public override bool Execute(out ExpressionValue returnValue)
			{
				throw new System.InvalidOperationException("await语句必须通过异步Lambda执行器运行");
			}

			public override async ETTask<bool> ExecuteAsync(ExpressionBudget budget, object syncRoot)
			{
				ExpressionValue value;
				// The expression is parsed while holding syncRoot, since the parser and the local
				// scope are shared. A null result, or a result that is not an ETTask, throws
				// before any await.
				lock (syncRoot)
				{
					this.m_Parser.PrepareForEvaluation(this.m_Start, this.m_End);
					value = this.m_Parser.ParseValueOnly();
					if (!(value.Value is ETTask))
					{
						throw new System.InvalidOperationException("异步Lambda的await表达式必须返回非null ETTask");
					}
				}
				// The task is awaited after the lock is released, so other work can take syncRoot
				// while this task is pending.
				await AwaitTask(value, budget);
				// Returns false because an await statement never returns from the block, so
				// execution goes on to the next statement.
				return false;
			}
		}

		/// <summary>
		/// Plan node for if/else. It evaluates a bool condition and runs at most one branch. The
		/// else branch may be null.
		/// </summary>
		private sealed class LambdaIfStatementPlan: LambdaPlanNode
		{
			private readonly ExpressionParser m_Condition;
			private readonly LambdaPreparedCondition m_PreparedCondition;
			private readonly LambdaPlanNode m_Then;
			private readonly LambdaPlanNode m_Else;
			private readonly int m_ConditionStart;
			private readonly int m_ConditionEnd;

			public LambdaIfStatementPlan(ExpressionParser condition, LambdaPlanNode thenPlan, LambdaPlanNode elsePlan, int conditionStart, int conditionEnd, LambdaPreparedCondition preparedCondition)
			{
				this.m_Condition = condition;
				this.m_PreparedCondition = preparedCondition;
				this.m_Then = thenPlan;
				this.m_Else = elsePlan;
				this.m_ConditionStart = conditionStart;
				this.m_ConditionEnd = conditionEnd;
			}

			/// <summary>
			/// The if counts as always returning only when an else exists and both branches always
			/// return. An if with no else can fall through.
			/// </summary>
			public override bool AlwaysReturns
			{
				get
				{
					return this.m_Then.AlwaysReturns && this.m_Else != null && this.m_Else.AlwaysReturns;
				}
			}

			public override bool ContainsAwait
			{
				get
				{
					return this.m_Then.ContainsAwait || (this.m_Else != null && this.m_Else.ContainsAwait);
				}
			}

			public override bool Execute(out ExpressionValue returnValue)
			{
				if (this.EvaluateCondition())
				{
					return this.m_Then.Execute(out returnValue);
				}
				if (this.m_Else != null)
				{
					return this.m_Else.Execute(out returnValue);
				}
				returnValue = ExpressionValue.NoValue;
				return false;
			}

			/// <summary>
			/// The condition is evaluated under the lock. The chosen branch runs asynchronously
			/// only if it contains an await. Otherwise it runs synchronously under the same lock. A
			/// false condition with no else returns false and falls through.
			/// </summary>
			public override async ETTask<bool> ExecuteAsync(ExpressionBudget budget, object syncRoot)
			{
				bool condition;
				lock (syncRoot)
				{
					condition = this.EvaluateCondition();
				}
				LambdaPlanNode branch = condition? this.m_Then: this.m_Else;
				if (branch == null)
				{
					return false;
				}
				if (branch.ContainsAwait)
				{
					return await branch.ExecuteAsync(budget, syncRoot);
				}
				lock (syncRoot)
				{
					ExpressionValue returnValue;
					return branch.Execute(out returnValue);
				}
			}

			/// <summary>
			/// Uses the prepared comparison when one was built. Otherwise it parses the condition
			/// range again on every evaluation and requires a bool result. Null or any other type
			/// throws InvalidOperationException.
			/// </summary>
			private bool EvaluateCondition()
			{
				if (this.m_PreparedCondition.IsSupported)
				{
					return this.m_PreparedCondition.Evaluate();
				}

				this.m_Condition.PrepareForEvaluation(this.m_ConditionStart, this.m_ConditionEnd);
				object value = this.m_Condition.ParseValueOnly().Value;
				if (!(value is bool))
				{
					throw new InvalidOperationException("Lambda if条件必须返回bool");
				}
				return (bool)value;
			}

			/// <summary>
			/// Passes ClearValues on to both branches. The else branch is skipped when it is
			/// absent.
			/// </summary>
			public override void ClearValues()
			{
				this.m_Then.ClearValues();
				if (this.m_Else != null)
				{
					this.m_Else.ClearValues();
				}
			}
		}

		private sealed partial class LambdaBlockBuilder
		{
			/// <summary>
			/// Builds the plan tree for one lambda block text. m_Index is the single read cursor,
			/// and it only moves forward. m_Converter is shared by every block plan, and ParseRoot
			/// creates it.
			/// </summary>
			private readonly ReplContext m_Context;
			private readonly string m_Text;
			private readonly bool m_IncludeNonPublic;
			private readonly ExpressionBudget m_Budget;
			private readonly Type m_ReturnType;
			private SmallSequenceBuilder<Type> m_ReturnTypes;
			private ExpressionParser m_Converter;
			private int m_Index;

			public LambdaBlockBuilder(ReplContext context, string text, bool includeNonPublic,
				ExpressionBudget budget, Type returnType)
			{
				this.m_Context = context;
				this.m_Text = text;
				this.m_IncludeNonPublic = includeNonPublic;
				this.m_Budget = budget;
				this.m_ReturnType = returnType;
			}

			/// <summary>
			/// Entry point, and it must be called before anything else, because it creates the
			/// shared m_Converter that ParseBlock passes to every block. The whole text must be
			/// exactly one braced block plus whitespace; anything after the closing brace throws.
			/// </summary>
			public LambdaBlockPlan ParseRoot(LambdaLocalScope rootScope)
			{
				this.m_Converter = new ExpressionParser(this.m_Context, "0",
					this.m_IncludeNonPublic, true, this.m_Budget, rootScope);
				this.SkipWhitespace();
				LambdaBlockPlan rootBlock = this.ParseBlock(rootScope);
				this.SkipWhitespace();
				if (this.m_Index != this.m_Text.Length)
				{
					throw this.Error("Lambda语句块后存在多余内容");
				}
				return rootBlock;
			}

			public Type[] GetReturnTypes()
			{
				return this.m_ReturnTypes.ToArray();
			}

			/// <summary>
			/// Each block gets a child scope of its parent, so locals declared inside are not
			/// visible outside. Statements are read until a closing brace. Reaching the end of the
			/// text first throws.
			/// </summary>
			private LambdaBlockPlan ParseBlock(LambdaLocalScope parentScope)
			{
				this.Expect('{');
				LambdaLocalScope blockScope = new LambdaLocalScope(parentScope);
				SmallSequenceBuilder<LambdaPlanNode> statements = new SmallSequenceBuilder<LambdaPlanNode>();
				while (true)
				{
					this.SkipWhitespace();
					if (this.TryRead('}'))
					{
						break;
					}
					if (this.m_Index >= this.m_Text.Length)
					{
						throw this.Error("Lambda语句块缺少右花括号");
					}
					statements.Add(this.ParseStatement(blockScope));
				}
				return new LambdaBlockPlan(blockScope, statements.ToArray(), this.m_Converter);
			}

			/// <summary>
			/// ParseBlock only calls this when m_Index is inside the text and not at '}', so
			/// reading m_Text[m_Index] is within range. Statements that start with a keyword are
			/// handled first. A bare '{' is rejected, because nested blocks are only allowed as
			/// if/else bodies.
			/// </summary>
			private LambdaPlanNode ParseStatement(LambdaLocalScope scope)
			{
				if (this.TryReadKeyword("if"))
				{
					return this.ParseIf(scope);
				}
				if (this.TryReadKeyword("return"))
				{
					return this.ParseReturn(scope);
				}
				if (this.TryReadKeyword("await"))
				{
					return this.ParseAwait(scope);
				}
				if (this.m_Text[this.m_Index] == '{')
				{
					throw this.Error("Lambda仅允许if/else使用嵌套语句块");
				}

				int start = this.m_Index;
				int semicolon = this.FindStatementEnd();
				int end = semicolon;
				TrimRange(this.m_Text, ref start, ref end);
				// The cursor moves past the semicolon before the statement is checked, so the next
				// statement starts right after it.
				this.m_Index = semicolon + 1;
				if (start == end)
				{
					throw this.Error("Lambda语句不能为空");
				}

				for (int index = 0; index < s_UnsupportedStatements.Length; index++)
				{
					if (StartsWithKeyword(this.m_Text, start, end, s_UnsupportedStatements[index]))
					{
						throw new FormatException("Lambda语句块暂不支持 " + s_UnsupportedStatements[index] + " 语句");
					}
				}

				// await is only accepted as a statement's leading keyword. An await found anywhere
				// inside any other statement is rejected here.
				if (ContainsKeyword(this.m_Text, start, end, "await"))
				{
					throw new FormatException("异步Lambda暂不支持在赋值、调用参数或短路表达式中使用await；请将await拆成独立语句");
				}

				ExpressionParser parser = new ExpressionParser(this.m_Context, this.m_Text, start, end,
					this.m_IncludeNonPublic, true, this.m_Budget, scope);
				// Parsing once here, while the plan is being built, shows what kind of statement
				// this is. The result chooses among declaration, assignment and general expression
				// plans.
				ExecutionResult execution = parser.Parse();
				if (execution.DeconstructionVariables != null)
				{
					throw new FormatException("Lambda语句块暂不支持元组解构声明");
				}
				if (execution.IsVariableDeclaration)
				{
					if (execution.VariableName == null || !execution.Result.HasValue || execution.Result.IsType)
					{
						throw new FormatException("Lambda局部变量声明缺少可用初始值");
					}
					// A declared type takes priority. With no declared type, the local's type is
					// taken from the initializer's result type. An explicit type is also checked:
					// the initializer's value must score as a valid argument for it.
					Type resultDeclaredType = execution.VariableDeclaredType ??
						ExpressionParser.GetExpressionType(execution.Result);
					if (resultDeclaredType == null)
					{
						throw new FormatException("无法推断Lambda局部变量 " + execution.VariableName + " 的类型");
					}
					if (execution.VariableDeclaredType != null)
					{
						int cost;
						if (!parser.TryScoreExpressionArgument(execution.Result, execution.VariableDeclaredType,
							out cost))
						{
							throw new FormatException("Lambda局部变量 " + execution.VariableName + " 的初始值类型不匹配");
						}
					}
					// The local is declared in the scope before the plan is returned, so later
					// statements in the same block can resolve it while they are being built.
					scope.DeclareLocal(execution.VariableName, resultDeclaredType);
					string operation;
					bool isPost;
					// Adding 1 skips a plain '='. For "var n = 5", valueStart lands just after '='
					// and the initializer is " 5".
					int valueStart = ExpressionParser.FindTopLevelAssignment(this.m_Text, start, end,
						out operation, out isPost) + 1;
					LambdaPreparedValue preparedDeclarationValue;
					this.TryCreatePreparedValue(scope, valueStart, end, out preparedDeclarationValue);
					return new LambdaLocalDeclarationPlan(scope, execution.VariableName, resultDeclaredType,
						parser, valueStart, end, preparedDeclarationValue);
				}

				// Assignment to a local is tried first, then assignment to a member of a local.
				// Anything neither accepts runs as a general expression statement.
				LambdaPlanNode assignmentPlan;
				if (this.TryCreateLocalAssignmentPlan(scope, parser, execution, start, end, out assignmentPlan))
				{
					return assignmentPlan;
				}
				LambdaPlanNode memberAssignmentPlan;
				if (this.TryCreateLocalMemberAssignmentPlan(scope, parser, execution, start, end, out memberAssignmentPlan))
				{
					return memberAssignmentPlan;
				}

				return new LambdaExpressionStatementPlan(this.m_Context, parser, scope, start, end);
			}

			/// <summary>
			/// await is only allowed when the block's return type is void. The expression is parsed
			/// once now to confirm its result type is ETTask or derives from it.
			/// </summary>
			private LambdaPlanNode ParseAwait(LambdaLocalScope scope)
			{
				if (m_ReturnType != typeof(void))
				{
					throw new FormatException("await语句仅支持返回ETTask的async Lambda块");
				}
				int start = m_Index;
				int semicolon = FindStatementEnd();
				int end = semicolon;
				TrimRange(m_Text, ref start, ref end);
				m_Index = semicolon + 1;
				if (start == end)
				{
					throw Error("Lambda await表达式不能为空");
				}
				ExpressionParser parser = new ExpressionParser(m_Context, m_Text, start, end,
					m_IncludeNonPublic, true, m_Budget, scope);
				Type type = ExpressionParser.GetExpressionType(parser.ParseValueOnly());
				if (type == null || !typeof(ETTask).IsAssignableFrom(type))
				{
					throw new FormatException("异步Lambda的await表达式仅支持ETTask，实际为 " + (type == null? "null": type.FullName ?? "null"));
				}
				return new LambdaAwaitStatementPlan(parser, start, end);
			}

			/// <summary>
			/// Accepts only "identifier op= value" where the identifier is a local visible in
			/// scope. Returning false makes the caller try the member-assignment path next.
			/// </summary>
			private bool TryCreateLocalAssignmentPlan(
				LambdaLocalScope scope,
				ExpressionParser parser,
				ExecutionResult execution,
				int start,
				int end,
				out LambdaPlanNode plan)
			{
				plan = null;
				string operation;
				bool isPost;
				int equalIndex = ExpressionParser.FindTopLevelAssignment(this.m_Text, start, end,
					out operation, out isPost);
				// A negative index means no top-level assignment. Targets flagged isPost are left
				// to the general expression path.
				if (equalIndex < 0 || isPost)
				{
					return false;
				}
				int targetStart = start;
				int targetEnd = equalIndex;
				ExpressionParser.TrimWindow(this.m_Text, ref targetStart, ref targetEnd);
				if (!ExpressionParser.IsIdentifier(this.m_Text, targetStart, targetEnd))
				{
					return false;
				}
				string targetName;
				ExpressionValue reference;
				if (!scope.TryGetValue(this.m_Text, targetStart, targetEnd, true, out targetName, out reference))
				{
					return false;
				}
				Type targetType = ExpressionParser.GetExpressionType(reference);
				if (targetType == null)
				{
					return false;
				}
				// The index points at the first character of the operator. For "x += 3", operation
				// is "+", the length is 2, and valueStart lands just after '='. For "x <<= 1" the
				// length is 3.
				int operatorLength = operation == null ? 1 : operation.Length + 1;
				int valueStart = equalIndex + operatorLength;
				LambdaPreparedValue preparedValue;
				this.TryCreatePreparedValue(scope, valueStart, end, out preparedValue);
				LambdaPrimitiveCompoundAssignment compoundAssignment =
					new LambdaPrimitiveCompoundAssignment();
				if (operation != null)
				{
					// A compound operation prefers the prepared value's type. Otherwise it falls
					// back to the type of the whole parsed result.
					Type valueType = preparedValue.IsSupported ? preparedValue.ValueType
						: ExpressionParser.GetExpressionType(execution.Result);
					LambdaPrimitiveCompoundAssignment.TryCreate(targetType, valueType,
						operation, out compoundAssignment);
					if (!compoundAssignment.IsSupported)
					{
						// When the compound operator cannot be handled in the primitive form, the
						// prepared value is reset to its default (not supported). A prepared
						// right-hand side is then never paired with an operator the fast path
						// cannot apply.
						preparedValue = new LambdaPreparedValue();
					}
				}
				plan = new LambdaLocalAssignmentPlan(scope, targetName, targetType, parser,
					valueStart, end, operation, preparedValue, compoundAssignment);
				return true;
			}

			/// <summary>
			/// Accepts only "local.member op= value". The object must be a non-type local of a
			/// reference type, and the member must resolve to a field or property accessor.
			/// </summary>
			private bool TryCreateLocalMemberAssignmentPlan(
				LambdaLocalScope scope,
				ExpressionParser parser,
				ExecutionResult execution,
				int start,
				int end,
				out LambdaPlanNode plan)
			{
				plan = null;
				string operation;
				bool isPost;
				int equalIndex = ExpressionParser.FindTopLevelAssignment(this.m_Text, start, end,
					out operation, out isPost);
				if (equalIndex < 0 || isPost)
				{
					return false;
				}
				int targetStart = start;
				int targetEnd = equalIndex;
				ExpressionParser.TrimWindow(this.m_Text, ref targetStart, ref targetEnd);
				int dotIndex = ExpressionParser.FindLastTopLevelDot(this.m_Text, targetStart, targetEnd);
				// A dot at or before the target's start means there is no object part, as in a
				// target with no dot or one starting with '.'.
				if (dotIndex <= targetStart)
				{
					return false;
				}
				int objectStart = targetStart;
				int objectEnd = dotIndex;
				int memberStart = dotIndex + 1;
				int memberEnd = targetEnd;
				ExpressionParser.TrimWindow(this.m_Text, ref objectStart, ref objectEnd);
				ExpressionParser.TrimWindow(this.m_Text, ref memberStart, ref memberEnd);
				if (!ExpressionParser.IsIdentifier(this.m_Text, objectStart, objectEnd)
					|| !ExpressionParser.IsIdentifier(this.m_Text, memberStart, memberEnd))
				{
					return false;
				}
				string objectName = this.m_Text.Substring(objectStart, objectEnd - objectStart);
				ExpressionValue objectValue;
				if (!scope.TryGetValue(objectName, true, out objectValue) || objectValue.IsType)
				{
					return false;
				}
				Type objectType = ExpressionParser.GetExpressionType(objectValue);
				// Locals whose type is a value type are rejected here and go to the general
				// expression path.
				if (objectType == null || objectType.IsValueType)
				{
					return false;
				}
				string memberName = this.m_Text.Substring(memberStart, memberEnd - memberStart);
				LambdaMemberAccessor accessor;
				try
				{
					accessor = LambdaMemberAccessor.Create(objectValue, memberName,
						this.m_IncludeNonPublic, operation != null);
				}
				catch (Exception ex) when (ex is InvalidOperationException
					|| ex is MissingMemberException)
				{
					return false;
				}
				int operatorLength = operation == null ? 1 : operation.Length + 1;
				int valueStart = equalIndex + operatorLength;
				LambdaPreparedValue preparedValue;
				this.TryCreatePreparedValue(scope, valueStart, end, out preparedValue);
				LambdaPrimitiveCompoundAssignment compoundAssignment =
					new LambdaPrimitiveCompoundAssignment();
				if (operation != null)
				{
					Type valueType = preparedValue.IsSupported ? preparedValue.ValueType
						: ExpressionParser.GetExpressionType(execution.Result);
					LambdaPrimitiveCompoundAssignment.TryCreate(
						accessor.ValueType, valueType, operation, out compoundAssignment);
					if (!compoundAssignment.IsSupported)
					{
						preparedValue = new LambdaPreparedValue();
					}
				}
				plan = new LambdaLocalMemberAssignmentPlan(scope, objectName, accessor, parser,
					valueStart, end, operation, compoundAssignment, preparedValue);
				return true;
			}

			/// <summary>
			/// Recognises three right-hand side shapes that can be evaluated without the parser.
			/// The first is a bare local name. The second is a numeric literal. The third is "local
			/// op numericLiteral", as in "n + 1" or "mask &lt;&lt; 2". Anything else yields a
			/// default, unsupported value and returns false.
			/// </summary>
			private bool TryCreatePreparedValue(
				LambdaLocalScope scope,
				int start,
				int end,
				out LambdaPreparedValue preparedValue)
			{
				ExpressionParser.TrimWindow(this.m_Text, ref start, ref end);
				string referenceName;
				ExpressionValue referenceValue;
				if (ExpressionParser.IsIdentifier(this.m_Text, start, end)
					&& scope.TryGetValue(this.m_Text, start, end, true,
						out referenceName, out referenceValue))
				{
					Type referenceType = ExpressionParser.GetExpressionType(referenceValue);
					if (referenceType != null)
					{
						preparedValue = LambdaPreparedValue.FromLocal(referenceName, referenceType);
						return true;
					}
				}
				if (this.TryCreateNumericConstant(scope, start, end, out preparedValue))
				{
					return true;
				}
				int operatorIndex;
				int operatorLength;
				string operation;
				// Only the first operator in the range counts. So "a + b * 2" splits into "a" and
				// "b * 2", and the right side then fails the numeric-literal check.
				if (!this.TryFindSimpleBinaryOperator(start, end, out operatorIndex,
					out operatorLength, out operation))
				{
					preparedValue = new LambdaPreparedValue();
					return false;
				}
				int leftStart = start;
				int leftEnd = operatorIndex;
				int rightStart = operatorIndex + operatorLength;
				int rightEnd = end;
				ExpressionParser.TrimWindow(this.m_Text, ref leftStart, ref leftEnd);
				ExpressionParser.TrimWindow(this.m_Text, ref rightStart, ref rightEnd);
				// The left operand must be a plain identifier. A leading sign such as "-1" leaves
				// an empty left side and is rejected.
				if (!ExpressionParser.IsIdentifier(this.m_Text, leftStart, leftEnd))
				{
					preparedValue = new LambdaPreparedValue();
					return false;
				}
				string localName;
				ExpressionValue localValue;
				LambdaPreparedValue rightValue;
				if (!scope.TryGetValue(this.m_Text, leftStart, leftEnd, true, out localName, out localValue)
					|| !this.TryCreateNumericConstant(scope, rightStart, rightEnd, out rightValue))
				{
					preparedValue = new LambdaPreparedValue();
					return false;
				}
				Type localType = ExpressionParser.GetExpressionType(localValue);
				LambdaPrimitiveCompoundAssignment compoundAssignment;
				if (localType == null || !LambdaPrimitiveCompoundAssignment.TryCreate(
					localType, rightValue.ValueType, operation, out compoundAssignment))
				{
					preparedValue = new LambdaPreparedValue();
					return false;
				}
				// The literal is evaluated once here, while the plan is being built, and stored as
				// a constant in the prepared value.
				ExpressionValue constant = rightValue.Evaluate(scope);
				preparedValue = LambdaPreparedValue.FromBinary(localName, constant.Value,
					localType, compoundAssignment);
				return true;
			}

			/// <summary>
			/// Cheap pre-filter: the first character must be a digit, and every later character
			/// must belong to a small set. That set is digits, '.', '_', hex letters, 'x', the
			/// u/l/m suffixes, and '+' or '-' directly after 'e' or 'E'. So "0x1F", "2.5m" and
			/// "1e-3" pass, while "1 + 2" and "n1" do not.
			/// </summary>
			private bool TryCreateNumericConstant(
				LambdaLocalScope scope,
				int start,
				int end,
				out LambdaPreparedValue preparedValue)
			{
				preparedValue = new LambdaPreparedValue();
				ExpressionParser.TrimWindow(this.m_Text, ref start, ref end);
				if (start >= end || !char.IsDigit(this.m_Text[start]))
				{
					return false;
				}
				for (int index = start; index < end; index++)
				{
					char character = this.m_Text[index];
					if (!char.IsDigit(character) && character != '.' && character != '_'
						&& character != 'a' && character != 'b' && character != 'c'
						&& character != 'd' && character != 'e' && character != 'f'
						&& character != 'A' && character != 'B' && character != 'C'
						&& character != 'D' && character != 'E' && character != 'F'
						&& character != 'x' && character != 'X' && character != 'u'
						&& character != 'U' && character != 'l' && character != 'L'
						&& character != 'm' && character != 'M'
						&& !((character == '+' || character == '-') && index > start
							&& (this.m_Text[index - 1] == 'e' || this.m_Text[index - 1] == 'E')))
					{
						return false;
					}
				}
				try
				{
					// The filtered text is still parsed for real. Its value must be non-null, must
					// not be a type, and its type must be numeric.
					ExpressionParser parser = new ExpressionParser(this.m_Context, this.m_Text,
						start, end, this.m_IncludeNonPublic, false, this.m_Budget, scope);
					ExpressionValue value = parser.ParseValueOnly();
					Type type = ExpressionParser.GetExpressionType(value);
					if (!value.HasValue || value.IsType || value.Value == null
						|| type == null || !Reflection.IsNumeric(type))
					{
						return false;
					}
					preparedValue = LambdaPreparedValue.FromConstant(value.Value, type);
					return true;
				}
				catch (FormatException)
				{
					return false;
				}
			}

			/// <summary>
			/// Scans from the left. Any bracket or brace stops the scan and returns false, so
			/// calls, indexers and grouped expressions are never split. A doubled '&lt;' or '&gt;'
			/// is checked before the single-character operators and reported as a two-character
			/// shift.
			/// </summary>
			private bool TryFindSimpleBinaryOperator(
				int start,
				int end,
				out int operatorIndex,
				out int operatorLength,
				out string operation)
			{
				operatorIndex = -1;
				operatorLength = 0;
				operation = null;
				for (int index = start; index < end; index++)
				{
					char character = this.m_Text[index];
					if (character == '(' || character == ')' || character == '['
						|| character == ']' || character == '{' || character == '}')
					{
						return false;
					}
					if ((character == '<' || character == '>') && index + 1 < end
						&& this.m_Text[index + 1] == character)
					{
						operatorIndex = index;
						operatorLength = 2;
						operation = character == '<' ? "<<" : ">>";
						return true;
					}
					if (character == '+' || character == '-' || character == '*'
						|| character == '/' || character == '%' || character == '&'
						|| character == '|' || character == '^')
					{
						operatorIndex = index;
						operatorLength = 1;
						operation = character.ToString();
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Builds a prepared comparison for "local cmp constant". The constant is a numeric
			/// literal or true/false. The local's type must equal the constant's type exactly, so
			/// an int local compared with "3L" falls back to full parsing.
			/// </summary>
			private bool TryCreatePreparedCondition(LambdaLocalScope scope, int start, int end,
				out LambdaPreparedCondition condition)
			{
				condition = new LambdaPreparedCondition();
				int operatorIndex;
				int operatorLength;
				if (!this.TryFindSimpleComparisonOperator(start, end, out operatorIndex, out operatorLength))
				{
					return false;
				}
				int leftStart = start;
				int leftEnd = operatorIndex;
				int rightStart = operatorIndex + operatorLength;
				int rightEnd = end;
				ExpressionParser.TrimWindow(this.m_Text, ref leftStart, ref leftEnd);
				ExpressionParser.TrimWindow(this.m_Text, ref rightStart, ref rightEnd);
				if (!ExpressionParser.IsIdentifier(this.m_Text, leftStart, leftEnd))
				{
					return false;
				}
				string localName;
				ExpressionValue localValue;
				if (!scope.TryGetValue(this.m_Text, leftStart, leftEnd, true, out localName, out localValue))
				{
					return false;
				}
				Type localType = ExpressionParser.GetExpressionType(localValue);
				object constant;
				Type constantType;
				LambdaPreparedValue preparedConstant;
				if (this.TryCreateNumericConstant(scope, rightStart, rightEnd, out preparedConstant))
				{
					constant = preparedConstant.Evaluate(scope).Value;
					constantType = preparedConstant.ValueType;
				}
				else
				{
					bool booleanConstant;
					if (!this.TryCreateBooleanConstant(rightStart, rightEnd, out booleanConstant))
					{
						return false;
					}
					constant = booleanConstant;
					constantType = typeof(bool);
				}
				if (localType != constantType)
				{
					return false;
				}
				return LambdaPreparedCondition.TryCreate(scope, localName, localType, constant,
					this.m_Text, operatorIndex, operatorLength, out condition);
			}

			/// <summary>
			/// The comparison is ordinal and case-sensitive on the trimmed range. Only the exact
			/// words "true" and "false" match.
			/// </summary>
			private bool TryCreateBooleanConstant(int start, int end, out bool value)
			{
				ExpressionParser.TrimWindow(this.m_Text, ref start, ref end);
				if (end - start == 4 && string.CompareOrdinal(this.m_Text, start, "true", 0, 4) == 0)
				{
					value = true;
					return true;
				}
				if (end - start == 5 && string.CompareOrdinal(this.m_Text, start, "false", 0, 5) == 0)
				{
					value = false;
					return true;
				}
				value = false;
				return false;
			}
		}
	}
}
