/*
 * Parses one console statement or expression from a window [start, end) of a text, either
 * syntax-only, where values are typed placeholders, or evaluating, where members are actually read
 * and called. Parse tries an increment statement, then a declaration, then a top-level assignment,
 * and finally a plain expression, and each accepted form ends with ExpectEnd. All reading moves
 * one cursor, m_Index, bounded by m_End. Sub-windows get a fresh parser that shares the context,
 * budget and lambda locals. The static scanners build on ScanCode, which skips literals and tracks
 * bracket depth, to find assignments, dots and keywords without parsing. PrepareForEvaluation lets
 * a parser that has passed a syntax check run the same window again for real.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        /// <summary>
        /// The parser's construction, its statement and value entry points, the tokenizer and the
        /// static text scanners the provider uses before parsing.
        /// </summary>
        private sealed partial class ExpressionParser
        {
            /// <summary>
            /// The window given at construction, kept so PrepareForEvaluation() can rewind to it
            /// after the sub-window overload has narrowed m_Index and m_End.
            /// </summary>
            private readonly int m_Start;
            private readonly int m_WindowEnd;

            /// <summary>
            /// A null text gives a window of length 0, and the other constructor then stores an
            /// empty string, so an empty or null input reaches the end at once.
            /// </summary>
            public ExpressionParser(ReplContext context, string text, bool includeNonPublic, bool syntaxOnly, ExpressionBudget budget, LambdaLocalScope lambdaLocals = null)
                : this(context, text, 0, text?.Length ?? 0, includeNonPublic, syntaxOnly, budget, lambdaLocals)
            {
            }

            /// <summary>
            /// Parses the window [start, end) of text. Without a budget (type references parsed
            /// alone) a default one is made for the context.
            /// </summary>
            public ExpressionParser(ReplContext context, string text, int start, int end, bool includeNonPublic, bool syntaxOnly, ExpressionBudget budget, LambdaLocalScope lambdaLocals)
            {
                m_Context = context;
                m_Text = text ?? string.Empty;
                m_IncludeNonPublic = includeNonPublic;
                m_SyntaxOnly = syntaxOnly;
                // Without a budget, a default one is built from ReplOptions(null) and a new
                // binding scope over the context, so its identifier cache is not shared with any
                // other parser.
                m_Budget = budget ?? new ExpressionBudget(new ReplOptions(null), new ExpressionBindingScope(context));
                m_LambdaLocals = lambdaLocals;
                m_Start = start;
                m_WindowEnd = end;
                // The cursor and the working end start at the window. m_End is stored beside
                // m_WindowEnd because m_End can later be moved to a sub-window while m_WindowEnd
                // keeps the full one.
                m_Index = start;
                m_End = end;
            }

            /// <summary>
            /// Turns a parser that has checked its text syntax-only into one that evaluates it, from
            /// the start of its window.
            /// </summary>
            public void PrepareForEvaluation()
            {
                // Rewinds to the constructor's window, not to whatever sub-window was last
                // prepared.
                PrepareForEvaluation(m_Start, m_WindowEnd);
            }

            /// <summary>
            /// The same for the sub-window [start, end) of the text, as lambda plans re-run one
            /// statement or value at a time.
            /// </summary>
            public void PrepareForEvaluation(int start, int end)
            {
                m_SyntaxOnly = false;
                // The checked-arithmetic flag is cleared so that each evaluation pass starts
                // unchecked, whatever the syntax pass left in it.
                m_CheckedArithmetic = false;
                m_Index = start;
                m_End = end;
            }

            #region 语句与值入口

            /// <summary>
            /// One console statement: "var x = e", "T x = e", "var (a, b) = e", "target = e",
            /// "target op= e", "target ??= e", "++target" / "target--", or an expression. A trailing
            /// ';' is allowed.
            /// </summary>
            public ExecutionResult Parse()
            {
                // The order matters. Declarations must come before the assignment search because
                // "int x = 5" has a top-level '=' and would otherwise be taken as an assignment to
                // the target "int x". Increment statements come first so that "i++" is handled as
                // a write.
                SkipWhitespace();
                if (TryParseIncrementStatement(out ExecutionResult increment))
                {
                    return increment;
                }
                if (TryParseDeclaration(out ExecutionResult declaration))
                {
                    return declaration;
                }
                int assignment = FindTopLevelAssignment(m_Text, m_Index, m_End, out string operation, out bool isPost);
                // The operator must have a non-empty target in front of it. A post-increment that
                // TryParseIncrementStatement declined, as in "a + b++" where the target is no
                // member chain, is parsed as an ordinary expression instead.
                if (assignment > m_Index && !isPost)
                {
                    return ParseAssignment(assignment, operation);
                }
                ExpressionValue value = ParseExpression();
                ExpectEnd();
                // No name and no declared type: the result only carries the value of the
                // expression.
                return new ExecutionResult(null, null, value);
            }

            /// <summary>
            /// One expression over the whole window.
            /// </summary>
            public ExpressionValue ParseValueOnly()
            {
                // Unlike Parse, no statement forms are tried, so "x = 1" here fails in ExpectEnd
                // at the '='.
                ExpressionValue value = ParseExpression();
                ExpectEnd();
                return value;
            }

            /// <summary>
            /// A value whose target type is known: "new(...)", a bare "default", a lambda for a
            /// delegate type and a collection literal for an array or collection type take it.
            /// </summary>
            public ExpressionValue ParseTargetTypedValue(Type targetType)
            {
                // ExpectEnd still runs, so a trailing ';' is allowed and any leftover text is an
                // error.
                ExpressionValue value = ParseTargetTypedExpression(targetType);
                ExpectEnd();
                return value;
            }

            private ExpressionValue ParseTargetTypedExpression(Type targetType)
            {
                SkipWhitespace();
                // A null or void target, or an empty window, gives no type to aim at, so the plain
                // expression parser is used.
                if (targetType == null || targetType == typeof(void) || IsEnd)
                {
                    return ParseExpression();
                }
                int start = m_Index;
                // "default" counts as target-typed only when no '(' follows. "default(int)"
                // rewinds to start and is parsed as an ordinary default expression.
                if (TryReadKeyword("default"))
                {
                    SkipWhitespace();
                    if (!IsCurrent("("))
                    {
                        return CreateDefaultValue(targetType);
                    }
                    m_Index = start;
                }
                // Only "new(" is target-typed. "new List<int>()" rewinds so the type named in the
                // text is used.
                if (TryReadKeyword("new"))
                {
                    SkipWhitespace();
                    if (IsCurrent("("))
                    {
                        return CreateObject(targetType);
                    }
                    m_Index = start;
                }
                // The lambda is only tried when the target is a delegate type. The null first
                // argument leaves the lambda without a parameter context.
                if (typeof(Delegate).IsAssignableFrom(targetType) && TryParseLambdaArgument(null, out InvocationArgument lambda))
                {
                    return CreateLambdaValue(lambda.Lambda, targetType);
                }
                // A '[' is only read as a collection literal when the target is an array or a
                // supported collection type. Otherwise it falls through to ParseExpression.
                if (Current == '[' && (targetType.IsArray || IsSupportedCollectionTarget(targetType)))
                {
                    ExpressionValue collection = ParseCollectionExpression();
                    if (m_SyntaxOnly)
                    {
                        // In syntax-only mode a collection that scores against the target becomes
                        // a placeholder of the target type. If it does not score, the parsed
                        // collection value is returned as it is.
                        return TryScoreExpressionArgument(collection, targetType, out _) ? CreateSyntaxValue(targetType) : collection;
                    }
                    // When evaluating, a successful conversion yields a value typed as the target.
                    // On failure the collection is returned unconverted, and the type mismatch is
                    // left to the caller.
                    return TryConvertExpressionArgument(collection, targetType, out object converted, out _)
                        ? ExpressionValue.FromValue(converted, targetType)
                        : collection;
                }
                return ParseExpression();
            }

            private ExpressionValue CreateLambdaValue(LambdaSyntax lambda, Type delegateType)
            {
                // Syntax-only mode only scores the lambda against the delegate, while evaluation
                // builds the delegate. Whichever step fails leads to the throw below.
                if (m_SyntaxOnly && TryScoreLambdaArgument(lambda, delegateType, out _))
                {
                    return CreateSyntaxValue(delegateType);
                }
                if (!m_SyntaxOnly && TryCreateLambdaDelegate(lambda, delegateType, out object created))
                {
                    return ExpressionValue.FromValue(created, delegateType);
                }
                // The failure reason, when the lambda holds one for this delegate type, is
                // appended after a colon to the error.
                lambda.TryGetFailure(delegateType, out string reason);
                throw Error($"Lambda无法转换为委托 {FormatDiagnosticType(delegateType)}" + (reason == null ? "" : "：" + reason));
            }

            /// <summary>
            /// "++target", "--target", "target++" or "target--" as a whole statement; the target
            /// may be a variable, member or index. The write happens through the compound "+= 1".
            /// </summary>
            private bool TryParseIncrementStatement(out ExecutionResult result)
            {
                // Works on local copies of the window bounds, so declining leaves m_Index
                // untouched and needs no rewind.
                result = default;
                int start = m_Index;
                int end = m_End;
                TrimWindow(m_Text, ref start, ref end);
                if (end > start && m_Text[end - 1] == ';')
                {
                    end--;
                    TrimWindow(m_Text, ref start, ref end);
                }
                // At least three characters are needed: a two-character operator plus a target of
                // one character, as in "i++".
                if (end - start < 3)
                {
                    return false;
                }
                string operation;
                int targetStart = start;
                int targetEnd = end;
                // The prefix form is checked before the postfix form. For example, "--count;"
                // loses its ';', matches "--", and gives the operation "-" and the target "count".
                if (string.CompareOrdinal(m_Text, start, "++", 0, 2) == 0 || string.CompareOrdinal(m_Text, start, "--", 0, 2) == 0)
                {
                    operation = m_Text[start] == '+' ? "+" : "-";
                    targetStart += 2;
                }
                else if (string.CompareOrdinal(m_Text, end - 2, "++", 0, 2) == 0 || string.CompareOrdinal(m_Text, end - 2, "--", 0, 2) == 0)
                {
                    operation = m_Text[end - 1] == '+' ? "+" : "-";
                    targetEnd -= 2;
                }
                else
                {
                    return false;
                }
                TrimWindow(m_Text, ref targetStart, ref targetEnd);
                // Declines, rather than throwing, when the target is not a plain chain or no
                // assignment location can be made, so the other statement forms still get a try.
                if (!IsMemberChain(targetStart, targetEnd) || !TryCreateAssignmentLocation(targetStart, targetEnd, out AssignmentLocation location))
                {
                    return false;
                }
                // The current value is read only to check its type. A nullable numeric is accepted
                // because the Nullable wrapper is removed first, and any other type throws instead
                // of declining.
                ExpressionValue current = location.Read();
                Type currentType = GetNonNullableExpressionType(current);
                if (currentType == null || !Reflection.IsNumeric(currentType))
                {
                    throw Error("自增自减运算符不支持 " + FormatDiagnosticType(GetExpressionType(current)));
                }
                // Marks the whole window as consumed. The result pairs the location with the int
                // constant 1 and the operation, so the write is the compound "+= 1" or "-= 1" on
                // the value just read.
                m_Index = m_End;
                ExpressionValue one = ExpressionValue.FromValue(1, typeof(int));
                result = new ExecutionResult(null, null, location, one, operation, current);
                return true;
            }

            /// <summary>
            /// Names, dots, calls and indexes only, as "a.b[i].c": text with an operator outside
            /// brackets ("a.b + c.d") is no single location.
            /// </summary>
            private bool IsMemberChain(int start, int end)
            {
                // Only characters at depth zero are checked, so anything inside brackets is free.
                // For example, "list[i + 1].x" passes while "a.b + c" fails on the '+'. Closers
                // are reported at the depth they return to, so the ')' and ']' at depth zero are
                // allowed here.
                foreach ((int index, int depth) in ScanCode(m_Text, start, end))
                {
                    char current = m_Text[index];
                    if (depth == 0 && !IsIdentifierPart(current) && !char.IsWhiteSpace(current)
                        && current != '.' && current != '@' && current != '(' && current != ')' && current != '[' && current != ']')
                    {
                        return false;
                    }
                }
                // After the trim in the caller, an empty target gives start == end and is refused.
                return start < end;
            }

            /// <summary>
            /// "var name = e", "var (a, b) = e" and "Type name = e". Anything else rewinds.
            /// </summary>
            private bool TryParseDeclaration(out ExecutionResult result)
            {
                result = default;
                int start = m_Index;
                // The keyword check rejects names such as "variable". "var" must then be followed
                // by whitespace or '(', which lets both "var x" and "var(a, b)" through.
                if (TryReadKeyword("var") && (SkipRequiredWhitespace() || IsCurrent("(")))
                {
                    if (TryRead('('))
                    {
                        result = ParseDeconstruction();
                        return true;
                    }
                    if (TryReadIdentifier(out string name))
                    {
                        SkipWhitespace();
                        if (TryReadSingleAssignment())
                        {
                            SkipWhitespace();
                            int valueStart = m_Index;
                            // The lambda is only probed, to give a clearer error. The cursor is
                            // set back to the value start so the error points at the lambda.
                            if (TryParseLambdaArgument(null, out _))
                            {
                                m_Index = valueStart;
                                throw Error("暂不支持var独立Lambda，请声明委托类型，例如 Func<int, int> " + name + " = ...");
                            }
                            ExpressionValue value = ParseExpression();
                            ExpectEnd();
                            result = new ExecutionResult(name, null, null, value, null, ExpressionValue.NoValue, true, null, true);
                            return true;
                        }
                    }
                }
                // Every var form that did not complete, such as "var = 5", rewinds and is tried
                // again below as a typed declaration.
                m_Index = start;

                Type declaredType;
                try
                {
                    // ParseTypeReference signals text that is not a type with a FormatException.
                    // That is caught here as "not a declaration", so the statement falls through
                    // to the assignment and expression forms.
                    declaredType = ParseTypeReference();
                }
                catch (FormatException)
                {
                    m_Index = start;
                    return false;
                }
                SkipWhitespace();
                int nameStart = m_Index;
                // A name followed by '.' or '(' is a member access or call, not a declared
                // variable, so the text is left for the later forms.
                if (!TryReadIdentifier(out string variableName) || IsCurrent(".") || IsCurrent("("))
                {
                    m_Index = start;
                    return false;
                }
                SkipWhitespace();
                // Without '=', a statement that ends right after the name (as in "int count;") is
                // a declaration missing its initializer, and the error points at the name. Any
                // other continuation rewinds.
                if (!TryReadSingleAssignment())
                {
                    SkipWhitespace();
                    TryRead(';');
                    SkipWhitespace();
                    if (IsEnd)
                    {
                        m_Index = nameStart;
                        throw Error($"变量 {variableName} 的声明缺少初始值");
                    }
                    m_Index = start;
                    return false;
                }
                // The initializer is parsed against the declared type, so "List<int> xs = new()"
                // and "Func<int, int> f = x => x" get their type from the declaration.
                ExpressionValue initializer = ParseTargetTypedExpression(declaredType);
                ExpectEnd();
                result = new ExecutionResult(variableName, declaredType, null, initializer, null, ExpressionValue.NoValue, true, null, true);
                return true;
            }

            private ExecutionResult ParseDeconstruction()
            {
                List<string> names = new List<string>();
                do
                {
                    string name = ReadIdentifier();
                    // Names of "_" are discards and may repeat, but every other name must be
                    // unique.
                    if (name != "_" && names.Contains(name))
                    {
                        throw Error($"解构变量 {name} 重复");
                    }
                    names.Add(name);
                    SkipWhitespace();
                }
                while (TryRead(','));
                Expect(')');
                // "var (a) = t" is refused, so a deconstruction needs at least two names.
                if (names.Count < 2)
                {
                    throw Error("解构声明至少需要两个变量");
                }
                SkipWhitespace();
                if (!TryReadSingleAssignment())
                {
                    throw Error("解构声明缺少“=”");
                }
                // The right side is parsed as a plain expression; the names carry no types to aim
                // it at.
                ExpressionValue value = ParseExpression();
                ExpectEnd();
                return ExecutionResult.FromDeconstruction(names.ToArray(), value);
            }

            /// <summary>
            /// A session variable named alone is assigned by name (so the value is converted to
            /// its declared type); any other target goes through an assignment location.
            /// </summary>
            private ExecutionResult ParseAssignment(int operatorIndex, string operation)
            {
                int targetStart = m_Index;
                int targetEnd = operatorIndex;
                TrimWindow(m_Text, ref targetStart, ref targetEnd);
                // Skips past the operator and its '='. For example, in "x += 2" the '+' is at
                // index 2 and valueStart = 2 + 1 + 1 = 4. For "=" alone it is the index + 1, and
                // for "<<=" it is the index + 3.
                int valueStart = operatorIndex + (operation == null ? 1 : operation.Length + 1);
                string variableName = null;
                Type variableType = null;
                AssignmentLocation location = null;
                ExpressionValue current;
                // A lambda local with the same name shadows a session variable, so the assignment
                // goes through an assignment location instead.
                if (IsIdentifier(m_Text, targetStart, targetEnd)
                    && (m_LambdaLocals == null || !m_LambdaLocals.ContainsName(m_Text.Substring(targetStart, targetEnd - targetStart)))
                    && m_Context.TryGetVariable(m_Text.Substring(targetStart, targetEnd - targetStart), out object currentValue, out Type declaredType))
                {
                    variableName = m_Text.Substring(targetStart, targetEnd - targetStart);
                    // The declared type wins. If there is none, the runtime type of the current
                    // value is used, and a null value with no declared type leaves the type null.
                    variableType = declaredType ?? currentValue?.GetType();
                    current = m_SyntaxOnly ? CreateSyntaxValue(variableType) : ExpressionValue.FromValue(currentValue, variableType);
                }
                else
                {
                    location = ParseAssignmentLocation(targetStart, targetEnd);
                    // Plain "=" only needs the target's type, so the target is parsed in a
                    // syntax-only sub-parser and its getter is not run. Compound operators need
                    // the real current value from the location.
                    current = operation != null ? location.Read() : ParseValueWindow(targetStart, targetEnd, true);
                }
                Type targetType = GetExpressionType(current);
                m_Index = valueStart;
                if (operation == "??")
                {
                    // When evaluating with a non-null current value, the right side is checked but
                    // not evaluated, with a trailing ';' left out of the check. The result writes
                    // the current value back with no operation.
                    ValidateNullCoalescingAssignmentTarget(current);
                    if (!m_SyntaxOnly && current.Value != null)
                    {
                        int skipEnd = m_End;
                        TrimWindow(m_Text, ref valueStart, ref skipEnd);
                        if (skipEnd > valueStart && m_Text[skipEnd - 1] == ';')
                        {
                            skipEnd--;
                        }
                        ValidateSkippedExpression(valueStart, skipEnd, "??=右侧");
                        m_Index = m_End;
                        return new ExecutionResult(variableName, variableType, location, current, null, ExpressionValue.NoValue, false);
                    }
                    // A null (or syntax-only) target turns "??=" into a plain assignment, so the
                    // right side below is parsed against the target's type.
                    operation = null;
                }
                // Only plain assignments take target-typed right sides, so "x = new()" works while
                // "x += new()" does not. The current value is passed on only for compound
                // operations.
                ExpressionValue value = operation == null ? ParseTargetTypedExpression(targetType) : ParseExpression();
                ExpectEnd();
                return new ExecutionResult(variableName, variableType, location, value, operation, operation == null ? ExpressionValue.NoValue : current);
            }

            /// <summary>
            /// "target op= value" as C# does it: the binary operation, then an explicit conversion
            /// back to the target's numeric or enum type (byte b += 1 stays a byte). "??" keeps a
            /// non-null current value.
            /// </summary>
            public ExpressionValue ApplyCompoundAssignment(ExpressionValue current, ExpressionValue value, string operation)
            {
                Type targetType = GetExpressionType(current);
                if (operation == "??")
                {
                    // In syntax-only mode the right side is always the result, relabelled with the
                    // target's type. When evaluating, a non-null current value is kept as it is.
                    return !m_SyntaxOnly && current.Value != null ? current : value.WithDeclaredType(targetType);
                }
                ExpressionValue result;
                switch (operation)
                {
                    case "+":
                    case "-":
                    case "*":
                    case "/":
                    case "%":
                        // The first character of the operation string is the binary operator
                        // character. "<<" and ">>" need the whole string and go to the shift
                        // operator instead.
                        result = ApplyBinaryOperator(current, value, operation[0]);
                        break;
                    case "&":
                    case "|":
                    case "^":
                        result = ApplyBitwiseOperator(current, value, operation[0]);
                        break;
                    case "<<":
                    case ">>":
                        result = ApplyShiftOperator(current, value, operation);
                        break;
                    default:
                        throw Error($"不支持复合赋值运算符“{operation}=”");
                }
                // Syntax-only mode returns a placeholder of the target type. With an unknown
                // target type the raw result passes through, with no conversion.
                if (m_SyntaxOnly || targetType == null)
                {
                    return m_SyntaxOnly ? CreateSyntaxValue(targetType) : result;
                }
                // Worked case: for a byte target, adding an int value gives a result whose runtime
                // type is not byte, so it is explicitly converted back to byte. For nullable
                // targets the comparison uses the underlying type, but the conversion uses the
                // nullable type itself. A null result is not converted.
                Type underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
                if (result.Value != null && result.Value.GetType() != underlying && (Reflection.IsNumeric(underlying) || underlying.IsEnum))
                {
                    result = ApplyExplicitConversion(result, targetType);
                }
                return result.WithDeclaredType(targetType);
            }

            /// <summary>
            /// "Type" or "Type name" filling the whole text, as the pattern of a top-level if
            /// condition ("x is Unit unit"). False for anything else.
            /// </summary>
            public bool TryParseTypePattern(string text, out Type type, out string variableName)
            {
                type = null;
                variableName = null;
                // Parses from the start of this parser's own window, not from the argument.
                m_Index = m_Start;
                SkipWhitespace();
                // Patterns that start with "not", "null" or "var" are refused so they are left to
                // other pattern handling.
                if (IsEnd || !IsIdentifierStart(Current) || IsCurrentKeyword("not") || IsCurrentKeyword("null") || IsCurrentKeyword("var"))
                {
                    return false;
                }
                Type parsed;
                try
                {
                    parsed = ParseTypeReference();
                }
                catch (FormatException)
                {
                    return false;
                }
                SkipWhitespace();
                string name = null;
                // The variable name is optional, so "Unit" alone succeeds with a null name.
                // Anything after the name makes the whole pattern fail.
                if (!IsEnd && !TryReadIdentifier(out name))
                {
                    return false;
                }
                SkipWhitespace();
                if (!IsEnd)
                {
                    return false;
                }
                type = parsed;
                variableName = name;
                return true;
            }

            private ExpressionValue ParseValueWindow(int start, int end, bool syntaxOnly)
            {
                // A fresh parser over the same text limited to the sub-window. It shares the
                // context, budget (and so the binding scope's token cache) and lambda locals, and
                // the caller picks the mode.
                return new ExpressionParser(m_Context, m_Text, start, end, m_IncludeNonPublic, syntaxOnly, m_Budget, m_LambdaLocals).ParseValueOnly();
            }

            private ExpressionValue[] ParseIndexArgumentsWindow(int start, int end)
            {
                // Unlike ParseValueWindow, this keeps the current parser's syntax-only mode.
                return new ExpressionParser(m_Context, m_Text, start, end, m_IncludeNonPublic, m_SyntaxOnly, m_Budget, m_LambdaLocals).ParseIndexArgumentsOnly();
            }

            private AssignmentLocation ParseAssignmentLocation(string text)
            {
                if (TryCreateAssignmentLocation(text, out AssignmentLocation location))
                {
                    return location;
                }
                throw Error($"“{text.Trim()}”不能作为赋值或ref/out目标");
            }

            private AssignmentLocation ParseAssignmentLocation(int start, int end)
            {
                if (TryCreateAssignmentLocation(start, end, out AssignmentLocation location))
                {
                    return location;
                }
                TrimWindow(m_Text, ref start, ref end);
                string text = m_Text.Substring(start, end - start);
                // The error tells a bare name that has no variable apart from other text that
                // cannot be assigned.
                if (IsIdentifier(text))
                {
                    throw Error($"找不到赋值变量“{text}”");
                }
                throw Error($"“{text}”不能作为赋值目标");
            }

            /// <summary>
            /// The type placeholder of syntax-only parsing: it carries a type and no value.
            /// </summary>
            internal static ExpressionValue CreateSyntaxValue(Type type, IReadOnlyDictionary<string, int> tupleNames = null)
            {
                // Every placeholder holds the same s_SyntaxOnlyValue in its value slot. Tuple
                // element names are passed on when given.
                return ExpressionValue.FromSyntax(s_SyntaxOnlyValue, type, tupleNames);
            }

            private Type ResolveTypeReference(string name, int genericArity = 0)
            {
                // Resolves against the context, with this parser's non-public setting and the
                // budget's binding scope. An arity of 0 means a non-generic name.
                return ResolveType(m_Context, name, m_IncludeNonPublic, genericArity, m_Budget.BindingScope);
            }

            /// <summary>
            /// Whitespace, at most one ';', whitespace, then the end of the window.
            /// </summary>
            private void ExpectEnd()
            {
                SkipWhitespace();
                TryRead(';');
                SkipWhitespace();
                if (!IsEnd)
                {
                    // The message quotes everything left in the window from the cursor.
                    throw Error($"无法识别的表达式内容“{m_Text.Substring(m_Index, m_End - m_Index)}”");
                }
            }

            #endregion

            #region 词法读取

            private bool TryRead(char value)
            {
                // Does not skip whitespace, so callers skip it first; Expect does that itself.
                if (IsEnd || Current != value)
                {
                    return false;
                }
                m_Index++;
                return true;
            }

            private bool TryRead(string value)
            {
                if (!IsCurrent(value))
                {
                    // Compares at the cursor with IsCurrent and moves past the whole string only
                    // on a match.
                    return false;
                }
                m_Index += value.Length;
                return true;
            }

            private void SkipWhitespace()
            {
                while (!IsEnd && char.IsWhiteSpace(Current))
                {
                    m_Index++;
                }
            }

            /// <summary>
            /// True when at least one whitespace character was skipped.
            /// </summary>
            private bool SkipRequiredWhitespace()
            {
                int start = m_Index;
                SkipWhitespace();
                // Lets "var" count as a keyword only when a separator follows it.
                return m_Index > start;
            }

            private void Expect(char value)
            {
                SkipWhitespace();
                if (!TryRead(value))
                {
                    throw Error($"缺少“{value}”");
                }
            }

            /// <summary>
            /// The keyword at the current position, not followed by an identifier character.
            /// </summary>
            private bool TryReadKeyword(string keyword)
            {
                if (!IsCurrentKeyword(keyword))
                {
                    return false;
                }
                m_Index += keyword.Length;
                return true;
            }

            private bool IsCurrentKeyword(string keyword)
            {
                if (!IsCurrent(keyword))
                {
                    return false;
                }
                int end = m_Index + keyword.Length;
                // A keyword that ends exactly at m_End counts as whole, even if the text goes on
                // beyond the window.
                return end >= m_End || !IsIdentifierPart(m_Text[end]);
            }

            private string ReadIdentifier()
            {
                if (!TryReadIdentifier(out string name))
                {
                    throw Error("缺少标识符");
                }
                return name;
            }

            /// <summary>
            /// Skips whitespace and reads an identifier ("@name" reads name); on failure the
            /// position is left as it was.
            /// </summary>
            private bool TryReadIdentifier(out string name)
            {
                int start = m_Index;
                SkipWhitespace();
                int nameStart = m_Index;
                // '@' is taken as a verbatim prefix only when an identifier start follows it. The
                // returned name leaves out the '@'.
                if (!IsEnd && Current == '@' && m_Index + 1 < m_End && IsIdentifierStart(m_Text[m_Index + 1]))
                {
                    nameStart++;
                }
                if (nameStart >= m_End || !IsIdentifierStart(m_Text[nameStart]))
                {
                    m_Index = start;
                    name = null;
                    return false;
                }
                // The binding scope caches identifiers by text position. A cached end past m_End,
                // from a scan with a wider window, is ignored and the name is scanned again, so a
                // name never crosses the window end.
                if (m_Budget.BindingScope.TryGetTextToken(m_Text, nameStart, ExpressionTextTokenKind.Identifier, out name, out int cachedEnd) && cachedEnd <= m_End)
                {
                    m_Index = cachedEnd;
                    return true;
                }
                int end = nameStart + 1;
                while (end < m_End && IsIdentifierPart(m_Text[end]))
                {
                    end++;
                }
                name = m_Text.Substring(nameStart, end - nameStart);
                m_Budget.BindingScope.CacheTextToken(m_Text, nameStart, end, ExpressionTextTokenKind.Identifier, name);
                m_Index = end;
                return true;
            }

            /// <summary>
            /// A single '=' (not "==" or "=>"), consumed.
            /// </summary>
            private bool TryReadSingleAssignment()
            {
                // Does not skip whitespace. Both "==" and "=>" fail here, so an equality or a
                // lambda arrow is never taken as an assignment.
                if (!IsCurrent("=") || IsCurrent("==") || IsCurrent("=>"))
                {
                    return false;
                }
                m_Index++;
                return true;
            }

            #endregion

            #region 文本扫描

            /// <summary>
            /// At the start of a char or string literal (regular, verbatim, interpolated with its
            /// holes, raw) moves index past its end and returns true; otherwise leaves it.
            /// </summary>
            internal static bool TrySkipLiteralToken(string text, ref int index)
            {
                if (index < 0 || index >= text.Length)
                {
                    return false;
                }
                // A char literal needs no prefix check and is skipped as an escaped literal closed
                // by a quote.
                if (text[index] == '\'')
                {
                    index = SkipEscapedLiteral(text, index + 1, '\'');
                    return true;
                }
                int cursor = index;
                int dollars = 0;
                bool verbatim = false;
                // Reads the prefix: any number of '$' and at most one '@', in either order, as in
                // "$@" or "@$". A second '@' ends the loop, and the check below then fails because
                // no quote follows.
                while (cursor < text.Length && (text[cursor] == '$' || text[cursor] == '@' && !verbatim))
                {
                    if (text[cursor] == '$')
                    {
                        dollars++;
                    }
                    else
                    {
                        verbatim = true;
                    }
                    cursor++;
                }
                if (cursor >= text.Length || text[cursor] != '"')
                {
                    return false;
                }
                int quotes = 0;
                while (cursor + quotes < text.Length && text[cursor + quotes] == '"')
                {
                    quotes++;
                }
                // Three or more quotes without '@' open a raw literal. Two quotes, as in the empty
                // "", take the regular path, which stops at the second quote.
                if (!verbatim && quotes >= 3)
                {
                    index = SkipRawLiteral(text, cursor + quotes, quotes, dollars);
                }
                else if (dollars > 0)
                {
                    index = SkipInterpolatedLiteral(text, cursor + 1, verbatim);
                }
                else
                {
                    index = verbatim ? SkipVerbatimLiteral(text, cursor + 1) : SkipEscapedLiteral(text, cursor + 1, '"');
                }
                return true;
            }

            private static int SkipEscapedLiteral(string text, int index, char delimiter)
            {
                // A backslash consumes the character after it, so an escaped delimiter does not
                // end the literal. Returns the index just past the closing delimiter, or
                // text.Length when the literal is never closed.
                while (index < text.Length)
                {
                    char current = text[index++];
                    if (current == '\\' && index < text.Length)
                    {
                        index++;
                    }
                    else if (current == delimiter)
                    {
                        return index;
                    }
                }
                return text.Length;
            }

            private static int SkipVerbatimLiteral(string text, int index)
            {
                while (index < text.Length)
                {
                    if (text[index++] != '"')
                    {
                        continue;
                    }
                    // A doubled quote is an escaped quote inside a verbatim string; a single one
                    // closes the string.
                    if (index < text.Length && text[index] == '"')
                    {
                        index++;
                        continue;
                    }
                    return index;
                }
                return text.Length;
            }

            private static int SkipInterpolatedLiteral(string text, int index, bool verbatim)
            {
                while (index < text.Length)
                {
                    char current = text[index];
                    if (current == '"')
                    {
                        // In verbatim form a doubled quote is content. Any other quote ends the
                        // literal and the index just past it is returned.
                        if (verbatim && index + 1 < text.Length && text[index + 1] == '"')
                        {
                            index += 2;
                            continue;
                        }
                        return index + 1;
                    }
                    if (!verbatim && current == '\\')
                    {
                        // In regular form, a backslash skips the escaped character so an escaped
                        // quote does not end the literal.
                        index += 2;
                        continue;
                    }
                    if (current == '{' || current == '}')
                    {
                        // Doubled braces are literal braces. A single '{' opens a hole that is
                        // skipped as code, so a quote inside a hole, as in an indexer with a
                        // string key, does not end the string.
                        if (index + 1 < text.Length && text[index + 1] == current)
                        {
                            index += 2;
                            continue;
                        }
                        index = current == '{' ? SkipInterpolationHole(text, index + 1) : index + 1;
                        continue;
                    }
                    index++;
                }
                return text.Length;
            }

            /// <summary>
            /// Returns the index just past the '}' that closes the hole, skipping nested brackets
            /// and literals.
            /// </summary>
            private static int SkipInterpolationHole(string text, int index)
            {
                // The hole starts at depth 0, so the first closer that falls to -1 (any of ')',
                // ']' or '}') ends it, and literals inside are skipped by ScanCode.
                foreach ((int position, int depth) in ScanCode(text, index, text.Length))
                {
                    if (depth < 0)
                    {
                        return position + 1;
                    }
                }
                return text.Length;
            }

            private static int SkipRawLiteral(string text, int index, int quotes, int dollars)
            {
                while (index < text.Length)
                {
                    if (text[index] == '"')
                    {
                        int run = 0;
                        while (index + run < text.Length && text[index + run] == '"')
                        {
                            run++;
                        }
                        // The literal only closes on a run of quotes at least as long as the
                        // opening run; shorter runs are content.
                        if (run >= quotes)
                        {
                            return index + run;
                        }
                        index += run;
                        continue;
                    }
                    if (dollars > 0 && text[index] == '{')
                    {
                        int run = 0;
                        while (index + run < text.Length && text[index + run] == '{')
                        {
                            run++;
                        }
                        // With n dollars, a run of at least n braces opens a hole. For
                        // $$"""{{x}}""" the run of 2 opens a hole at x, the hole skip stops past
                        // the first '}', and the loop below eats the rest of the run. A shorter
                        // run such as "{x}" is content.
                        if (run >= dollars)
                        {
                            index = SkipInterpolationHole(text, index + run);
                            while (index < text.Length && text[index] == '}')
                            {
                                index++;
                            }
                            continue;
                        }
                        index += run;
                        continue;
                    }
                    index++;
                }
                return text.Length;
            }

            /// <summary>
            /// The first assignment operator at bracket depth zero in [start, end), outside
            /// literals: the index of "=" (op null) or of the compound operator's first character
            /// (op "+", "<<", "??"…). "==", "=>", "!=", "<=" and ">=" are skipped. Without one, a
            /// statement ending in "++" or "--" reports that position with isPost; else -1.
            /// </summary>
            internal static int FindTopLevelAssignment(string text, int start, int end, out string operation, out bool isPost)
            {
                operation = null;
                isPost = false;
                foreach ((int index, int depth) in ScanCode(text, start, end))
                {
                    if (depth != 0 || text[index] != '=')
                    {
                        continue;
                    }
                    // Neighbours outside the window read as '\0', so an '=' at either edge is
                    // judged with no character beyond it.
                    char next = index + 1 < end ? text[index + 1] : '\0';
                    char previous = index > start ? text[index - 1] : '\0';
                    char beforePrevious = index - 1 > start ? text[index - 2] : '\0';
                    // Equality, the lambda arrow and inequality are skipped. A '<' or '>' before
                    // the '=' is decided below, so that "<=" and ">=" are skipped while "<<=" and
                    // ">>=" are kept.
                    if (next == '=' || next == '>' || previous == '=' || previous == '!')
                    {
                        continue;
                    }
                    switch (previous)
                    {
                        case '<':
                        case '>':
                            // For "x <<= 2" the two characters before '=' are both '<', so "<<" is
                            // reported at the index of the first '<'. In "a <= b" the character
                            // before '<' is a space, so the search goes on.
                            if (beforePrevious != previous)
                            {
                                continue;
                            }
                            operation = previous == '<' ? "<<" : ">>";
                            return index - 2;
                        // "??=" needs two '?' before the '='. A single '?' is part of a
                        // conditional expression and is skipped.
                        case '?':
                            if (beforePrevious != '?')
                            {
                                continue;
                            }
                            operation = "??";
                            return index - 2;
                        case '+':
                        case '-':
                        case '*':
                        case '/':
                        case '%':
                        case '&':
                        case '|':
                        case '^':
                            operation = previous.ToString();
                            return index - 1;
                        default:
                            // Any other character before it means a plain '=', reported at its own
                            // index with a null operation.
                            return index;
                    }
                }
                // No assignment was found: the window is trimmed, one trailing ';' is dropped, and
                // a trailing "++" or "--" on text of at least three characters is reported with
                // isPost.
                TrimWindow(text, ref start, ref end);
                if (end > start && text[end - 1] == ';')
                {
                    end--;
                    TrimWindow(text, ref start, ref end);
                }
                if (end - start >= 3 && (string.CompareOrdinal(text, end - 2, "++", 0, 2) == 0 || string.CompareOrdinal(text, end - 2, "--", 0, 2) == 0))
                {
                    operation = text[end - 1] == '+' ? "+" : "-";
                    isPost = true;
                    return end - 2;
                }
                return -1;
            }

            internal static int FindLastTopLevelDot(string text)
            {
                return FindLastTopLevelDot(text, 0, text.Length);
            }

            /// <summary>
            /// The last member-access '.' at depth zero in [start, end), outside literals; the dots
            /// of ".." and of number literals do not count. -1 when there is none.
            /// </summary>
            internal static int FindLastTopLevelDot(string text, int start, int end)
            {
                int last = -1;
                foreach ((int index, int depth) in ScanCode(text, start, end))
                {
                    // Both dots of a ".." range are skipped, as are dots inside brackets or
                    // literals. So for "a.b(c.d).e" the result is the dot before "e".
                    if (depth != 0 || text[index] != '.'
                        || index + 1 < end && text[index + 1] == '.' || index > start && text[index - 1] == '.')
                    {
                        continue;
                    }
                    // A dot between digits whose digit run does not follow an identifier
                    // character, as in "1.5", is a decimal point. In "x1.5" the digits belong to
                    // the name, so that dot counts.
                    if (index > start && char.IsDigit(text[index - 1]) && index + 1 < end && char.IsDigit(text[index + 1]) && IsNumberBefore(text, start, index))
                    {
                        continue;
                    }
                    last = index;
                }
                return last;
            }

            private static bool IsNumberBefore(string text, int start, int dot)
            {
                int index = dot - 1;
                // Walks back over the digits just before the dot and checks what stands in front
                // of them.
                while (index >= start && char.IsDigit(text[index]))
                {
                    index--;
                }
                return index < start || !IsIdentifierPart(text[index]);
            }

            /// <summary>
            /// The first whole-word keyword at depth zero outside literals, or -1.
            /// </summary>
            internal static int FindTopLevelPatternKeyword(string text, string keyword)
            {
                foreach ((int index, int depth) in ScanCode(text, 0, text.Length))
                {
                    // Only the first match at depth zero is returned; matches inside brackets or
                    // literals are ignored.
                    if (depth == 0 && IsTopLevelKeywordAt(text, index, keyword))
                    {
                        return index;
                    }
                }
                return -1;
            }

            /// <summary>
            /// Drops parentheses that wrap the whole text: "((a is B b))" gives "a is B b".
            /// </summary>
            internal static string TrimPatternParentheses(string text)
            {
                text = text.Trim();
                // Strips a pair only when the opening parenthesis closes at the last character.
                // "(a) && (b)" is left alone because its first '(' closes early.
                while (text.Length >= 2 && text[0] == '(' && TryFindMatchingParenthesis(text, 0, out int closing) && closing == text.Length - 1)
                {
                    text = text.Substring(1, text.Length - 2).Trim();
                }
                return text;
            }

            /// <summary>
            /// True when the keyword async stands outside literals.
            /// </summary>
            internal static bool ContainsAsyncLambdaSyntax(string text)
            {
                // Literals are skipped, but brackets are not, so an async inside parentheses also
                // counts.
                return ScanCode(text, 0, text.Length).Any(position => IsTopLevelKeywordAt(text, position.Index, "async"));
            }

            /// <summary>
            /// An await inside an async lambda must be a statement of its own: one in an if
            /// condition, after a short-circuit or conditional operator, or on the right of an
            /// assignment is refused before anything is bound.
            /// </summary>
            internal static void ValidateAsyncLambdaAwaitConditions(string text)
            {
                // Holds one entry per open '(' that tells whether it is a condition context. It is
                // true after "if", and true inside a parenthesis that is already a condition.
                // Square and curly brackets do not push.
                Stack<bool> conditions = new Stack<bool>();
                foreach ((int index, int depth) in ScanCode(text, 0, text.Length))
                {
                    char current = text[index];
                    if (current == '(')
                    {
                        conditions.Push(IsAfterKeyword(text, index, "if") || conditions.Count > 0 && conditions.Peek());
                        continue;
                    }
                    if (current == ')' && conditions.Count > 0)
                    {
                        // ')' pops its entry before any await check, so an await after the closing
                        // parenthesis is no longer inside the condition.
                        conditions.Pop();
                    }
                    if (!IsTopLevelKeywordAt(text, index, "await"))
                    {
                        continue;
                    }
                    int previous = index - 1;
                    while (previous >= 0 && char.IsWhiteSpace(text[previous]))
                    {
                        previous--;
                    }
                    char before = previous >= 0 ? text[previous] : '\0';
                    // The previous non-whitespace character decides. For example, "if (await t)"
                    // throws because the parenthesis was marked, and "a && await t" or "c ? await
                    // t : u" throw on '&', '?' or ':'.
                    if (conditions.Count > 0 && conditions.Peek() || before == '&' || before == '|' || before == '?' || before == ':')
                    {
                        throw new FormatException("异步Lambda暂不支持在if条件或短路条件中使用await；请先执行独立await语句，再判断同步状态");
                    }
                    // An '=' that is not part of "==" or "!=" marks an assignment. So "x = await
                    // t" throws, while "a == await b" passes this check.
                    if (before == '=' && previous > 0 && text[previous - 1] != '=' && text[previous - 1] != '!')
                    {
                        throw new FormatException("异步Lambda暂不支持在赋值、调用参数或短路表达式中使用await；请将await拆成独立语句");
                    }
                }
            }

            /// <summary>
            /// Each position of [start, end) outside literals, with the bracket depth it stands at
            /// (a closer stands at the depth it closes to, so an unmatched one is at -1).
            /// </summary>
            private static IEnumerable<(int Index, int Depth)> ScanCode(string text, int start, int end)
            {
                // Yields lazily. A literal starting inside the window is skipped whole, even past
                // end, and none of its characters are yielded. Depth is not clamped, so it stays
                // negative after an unmatched closer.
                int depth = 0;
                for (int index = start; index < end; index++)
                {
                    int literalEnd = index;
                    if (TrySkipLiteralToken(text, ref literalEnd))
                    {
                        index = literalEnd - 1;
                        continue;
                    }
                    char current = text[index];
                    if (current == ')' || current == ']' || current == '}')
                    {
                        depth--;
                    }
                    // For "f(a)[0]" the depths yielded are f 0, '(' 0, a 1, ')' 0, '[' 0, '0' 1,
                    // ']' 0: an opener reports the outer depth and raises it afterwards.
                    yield return (index, depth);
                    if (current == '(' || current == '[' || current == '{')
                    {
                        depth++;
                    }
                }
            }

            private static bool IsAfterKeyword(string text, int index, string keyword)
            {
                int previous = index - 1;
                while (previous >= 0 && char.IsWhiteSpace(text[previous]))
                {
                    previous--;
                }
                // The keyword must end right before the whitespace in front of the parenthesis, as
                // "if" does in "if (". The match starts keyword.Length - 1 characters back.
                int start = previous - keyword.Length + 1;
                return start >= 0 && IsTopLevelKeywordAt(text, start, keyword);
            }

            #endregion
        }
    }
}
