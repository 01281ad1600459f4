/*
 * Parses and runs lambda bodies that are typed as source text. A builder scans the text with a
 * shared cursor (m_Index) and turns if/else and return statements into plan nodes, checking
 * conditions and return values with ExpressionParser. LambdaSyntax holds the lambda's parameter
 * and body text and caches analysis results per delegate type. LambdaLocalScope stores parameter
 * values and declared locals in a chain of scopes. LambdaClosure parses a block body once, or
 * re-evaluates an expression body on each call, under a lock; AsyncLambdaClosure parses a fresh
 * plan with a fresh scope and budget on every call.
 */
using System;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        private sealed partial class LambdaBlockBuilder
        {
            private static readonly string[] s_UnsupportedStatements =
            {
                "for", "foreach", "while", "do", "switch", "try", "catch", "finally",
                "break", "continue", "goto", "throw", "using", "lock", "yield"
            };

            /// <summary>
            /// Scans [start, end) for exactly one comparison operator and reports its position and
            /// length. It returns false as soon as it meets any bracket or brace, or when it finds
            /// a second operator. Two-character forms ==, !=, &lt;= and &gt;= are tested before a
            /// lone &lt; or &gt;; a lone = or ! is not an operator here. Examples: "a &lt;= b"
            /// gives the index of '&lt;' with length 2; "a &lt;&lt; b" fails because each '&lt;'
            /// counts as an operator; "f(x) == 1" fails at '('.
            /// </summary>
            private bool TryFindSimpleComparisonOperator(int start, int end,
                out int operatorIndex, out int operatorLength)
            {
                operatorIndex = -1;
                operatorLength = 0;
                for (int index = start; index < end; index++)
                {
                    char current = m_Text[index];
                    if (current == '(' || current == ')' || current == '[' ||
                        current == ']' || current == '{' || current == '}')
                    {
                        return false;
                    }

                    int length = 0;
                    if (index + 1 < end && ((current == '=' && m_Text[index + 1] == '=') ||
                                            (current == '!' && m_Text[index + 1] == '=') ||
                                            (current == '<' && m_Text[index + 1] == '=') ||
                                            (current == '>' && m_Text[index + 1] == '=')))
                    {
                        length = 2;
                    }
                    else if (current == '<' || current == '>')
                    {
                        length = 1;
                    }

                    if (length == 0) continue;
                    if (operatorIndex >= 0) return false;
                    operatorIndex = index;
                    operatorLength = length;
                    // Moves past the second character of a two-character operator, so the loop's
                    // increment lands on the next unread character and the '=' is not scanned
                    // again.
                    index += length - 1;
                }

                return operatorIndex >= 0;
            }

            /// <summary>
            /// Parses an if statement once the "if" keyword has been read. It expects '(' and finds
            /// the matching ')', then requires a non-empty condition that contains no standalone
            /// await. The condition must parse in the current scope and be convertible to bool. It
            /// then parses the true branch and an optional else branch. The condition's parser and
            /// trimmed range go into the resulting plan.
            /// </summary>
            private LambdaIfStatementPlan ParseIf(LambdaLocalScope scope)
            {
                SkipWhitespace();
                Expect('(');
                int conditionStart = m_Index;
                // The '(' has already been consumed by Expect, so the search starts at depth 1 and
                // returns the index of the closing ')'.
                int conditionEnd = FindMatchingRoundParenthesis();
                int trimmedEnd = conditionEnd;
                TrimRange(m_Text, ref conditionStart, ref trimmedEnd);
                if (conditionStart == trimmedEnd) throw Error("Lambda if条件不能为空");
                // ContainsKeyword ignores literal tokens and partial words, so only a real await
                // word in the condition is rejected here.
                if (ContainsKeyword(m_Text, conditionStart, trimmedEnd, "await"))
                {
                    throw new FormatException(
                        "异步Lambda暂不支持在if条件或短路条件中使用await；请先执行独立await语句，再判断同步状态");
                }
                var conditionParser = new ExpressionParser(m_Context, m_Text, conditionStart, trimmedEnd,
                    m_IncludeNonPublic, true, m_Budget, scope);
                var condition = conditionParser.ParseValueOnly();
                int conditionScore;
                // Only convertibility to bool matters here; the score itself is thrown away.
                if (!conditionParser.TryScoreExpressionArgument(condition, typeof(bool), out conditionScore))
                    throw new FormatException("Lambda if条件必须返回bool");
                // The return value is not checked; whatever preparedCondition holds is passed to
                // the plan along with the parser and the range.
                TryCreatePreparedCondition(scope, conditionStart, trimmedEnd, out var preparedCondition);
                // Step past ')' so that branch parsing starts at the statement that follows.
                m_Index = conditionEnd + 1;
                var whenTrue = ParseEmbeddedStatement(scope, "if");
                SkipWhitespace();
                LambdaPlanNode whenFalse = null;
                // TryReadKeyword needs a word boundary after "else", so an identifier such as
                // "elsewhere" is not read as the keyword.
                if (TryReadKeyword("else"))
                {
                    SkipWhitespace();
                    // An "else if" recurses into ParseIf, so a chain of else-ifs becomes if plans
                    // nested in each false branch.
                    whenFalse = TryReadKeyword("if") ? ParseIf(scope) : ParseEmbeddedStatement(scope, "else");
                }

                return new LambdaIfStatementPlan(conditionParser, whenTrue, whenFalse,
                    conditionStart, trimmedEnd, preparedCondition);
            }

            /// <summary>
            /// Parses the body of an if or else branch. A leading '{' gives a block; otherwise one
            /// statement is parsed. A bare local declaration is rejected, as C# does for embedded
            /// statements. branchName is used only in error text.
            /// </summary>
            private LambdaPlanNode ParseEmbeddedStatement(LambdaLocalScope scope, string branchName)
            {
                SkipWhitespace();
                if (m_Index >= m_Text.Length) throw Error($"Lambda {branchName}分支缺少语句");
                if (m_Text[m_Index] == '{') return ParseBlock(scope);
                var statement = ParseStatement(scope);
                if (statement is LambdaLocalDeclarationPlan)
                    throw Error($"Lambda {branchName}分支的局部变量声明必须使用花括号");
                return statement;
            }

            /// <summary>
            /// Parses a return statement whose expression runs from the cursor to the next
            /// top-level ';'. The cursor is moved past ';' before any check. A bare return is valid
            /// only when the lambda returns void. A valued return must not contain await, must not
            /// be in a void lambda, and must produce a value that is not a type name. When the
            /// return type is known and closed, the value is parsed against that type and must be
            /// convertible to it. A prepared plan is used when TryCreatePreparedValue succeeds;
            /// otherwise a plan holding the parser is returned.
            /// </summary>
            private LambdaPlanNode ParseReturn(LambdaLocalScope scope)
            {
                int expressionStart = m_Index;
                int expressionEnd = FindStatementEnd();
                int expressionTrimEnd = expressionEnd;
                TrimRange(m_Text, ref expressionStart, ref expressionTrimEnd);
                m_Index = expressionEnd + 1;
                if (expressionStart == expressionTrimEnd)
                {
                    if (m_ReturnType != typeof(void)) throw new FormatException("有返回值Lambda的return必须提供结果");
                    // A bare return carries no parser and an empty range.
                    return new LambdaReturnStatementPlan(null, 0, 0, null);
                }

                if (ContainsKeyword(m_Text, expressionStart, expressionTrimEnd, "await"))
                    throw new FormatException("异步Lambda暂不支持return await；请先执行独立await语句，再使用return;");
                if (m_ReturnType == typeof(void))
                    throw new FormatException("无返回值Lambda的return不能提供结果");
                var parser = new ExpressionParser(m_Context, m_Text, expressionStart, expressionTrimEnd,
                    m_IncludeNonPublic, true, m_Budget, scope);
                // When m_ReturnType is null or still has generic parameters, the value is parsed
                // with no target type, and the conversion check below is skipped.
                var value = m_ReturnType != null && !m_ReturnType.ContainsGenericParameters
                    ? parser.ParseTargetTypedValue(m_ReturnType)
                    : parser.ParseValueOnly();
                if (!value.HasValue || value.IsType) throw new FormatException("Lambda return表达式没有可用结果");
                Type actualType = ExpressionParser.GetExpressionType(value);
                if (m_ReturnType != null && !m_ReturnType.ContainsGenericParameters &&
                    !parser.TryScoreExpressionArgument(value, m_ReturnType, out _))
                    throw new FormatException(
                        $"Lambda return结果无法转换为 {m_ReturnType.FullName}");
                // The actual type of every valued return is collected, even when a declared return
                // type exists.
                m_ReturnTypes.Add(actualType);
                if (TryCreatePreparedValue(scope, expressionStart, expressionTrimEnd, out var prepared))
                    return new LambdaPreparedReturnPlan(scope, prepared);
                return new LambdaReturnStatementPlan(parser, expressionStart, expressionTrimEnd, m_ReturnType);
            }

            /// <summary>
            /// Returns the index of the first ';' that is outside every (), [] and {} pair,
            /// starting at the cursor. Tokens recognised by TrySkipLiteralToken are skipped whole,
            /// so brackets or semicolons inside them are not counted. A '}' at depth zero means the
            /// enclosing block ended before a ';' was found. Example: in "g(x =&gt; { y; });" the
            /// inner ';' is at brace depth 1 and is ignored, and the final ';' is returned. Errors
            /// report m_Index, which is still the statement start because only the local index
            /// moves.
            /// </summary>
            private int FindStatementEnd()
            {
                int rounds = 0, squares = 0, blocks = 0;
                for (int index = m_Index; index < m_Text.Length; index++)
                {
                    int literalEnd = index;
                    if (ExpressionParser.TrySkipLiteralToken(m_Text, ref literalEnd))
                    {
                        // The loop's increment then resumes scanning at literalEnd, just past the
                        // skipped token.
                        index = literalEnd - 1;
                        continue;
                    }

                    switch (m_Text[index])
                    {
                        case '(': rounds++; break;
                        case ')': rounds--; break;
                        case '[': squares++; break;
                        case ']': squares--; break;
                        case '{': blocks++; break;
                        case '}':
                            if (blocks == 0 && rounds == 0 && squares == 0)
                                throw Error("Lambda语句缺少分号");
                            blocks--;
                            break;
                        // A ';' inside any bracket pair does not match this guarded case and has
                        // no effect.
                        case ';' when rounds == 0 && squares == 0 && blocks == 0:
                            return index;
                    }

                    // A closer with no opener makes its depth negative, which is reported here at
                    // once.
                    if (rounds < 0 || squares < 0 || blocks < 0)
                        throw Error("Lambda语句括号不匹配");
                }

                throw Error("Lambda语句缺少分号");
            }

            /// <summary>
            /// Returns the index of the ')' that closes a '(' already consumed at the cursor. Only
            /// round parentheses are counted, and literal tokens are skipped. The cursor itself is
            /// not moved.
            /// </summary>
            private int FindMatchingRoundParenthesis()
            {
                int depth = 1;
                for (int index = m_Index; index < m_Text.Length; index++)
                {
                    int literalEnd = index;
                    if (ExpressionParser.TrySkipLiteralToken(m_Text, ref literalEnd))
                    {
                        index = literalEnd - 1;
                    }
                    else if (m_Text[index] == '(') depth++;
                    else if (m_Text[index] == ')' && --depth == 0) return index;
                }

                throw Error("Lambda if条件缺少右括号");
            }

            /// <summary>
            /// Matches keyword ordinally at the cursor and moves the cursor past it only on
            /// success. The next character must not be a letter, digit or '_', so "if" does not
            /// match "iff". No whitespace is skipped, so callers run SkipWhitespace first.
            /// </summary>
            private bool TryReadKeyword(string keyword)
            {
                if (m_Index + keyword.Length > m_Text.Length ||
                    !string.Equals(m_Text.Substring(m_Index, keyword.Length), keyword, StringComparison.Ordinal))
                {
                    return false;
                }

                int end = m_Index + keyword.Length;
                if (end < m_Text.Length && (char.IsLetterOrDigit(m_Text[end]) || m_Text[end] == '_')) return false;
                m_Index = end;
                return true;
            }

            /// <summary>
            /// True when [start, end) begins with keyword followed by the range end or a
            /// non-identifier character. Example: "if(x)" starts with "if" because '(' follows;
            /// "iffy" does not.
            /// </summary>
            private static bool StartsWithKeyword(string text, int start, int end, string keyword)
            {
                if (end - start < keyword.Length ||
                    string.CompareOrdinal(text, start, keyword, 0, keyword.Length) != 0)
                {
                    return false;
                }

                int next = start + keyword.Length;
                return next == end || (!char.IsLetterOrDigit(text[next]) && text[next] != '_');
            }

            /// <summary>
            /// Looks for keyword as a standalone word anywhere in [start, end), skipping literal
            /// tokens so that text inside them never matches. The range start counts as a word
            /// boundary even if an identifier character sits just before it. Example: "x.awaited"
            /// does not match "await", but "(await y)" does.
            /// </summary>
            private static bool ContainsKeyword(string text, int start, int end, string keyword)
            {
                for (int index = start; index + keyword.Length <= end; index++)
                {
                    int literalEnd = index;
                    if (ExpressionParser.TrySkipLiteralToken(text, ref literalEnd))
                    {
                        index = literalEnd - 1;
                        continue;
                    }

                    if (string.CompareOrdinal(text, index, keyword, 0, keyword.Length) != 0) continue;
                    int after = index + keyword.Length;
                    bool beforeWord = index > start && (char.IsLetterOrDigit(text[index - 1]) || text[index - 1] == '_');
                    bool afterWord = after < end && (char.IsLetterOrDigit(text[after]) || text[after] == '_');
                    if (!beforeWord && !afterWord) return true;
                }

                return false;
            }

            /// <summary>
            /// Narrows the range to its non-whitespace part. A blank range ends with start == end,
            /// which callers use as their emptiness test.
            /// </summary>
            private static void TrimRange(string text, ref int start, ref int end)
            {
                while (start < end && char.IsWhiteSpace(text[start])) start++;
                while (end > start && char.IsWhiteSpace(text[end - 1])) end--;
            }

            /// <summary>
            /// Consumes one character only when it equals value; it never skips whitespace.
            /// </summary>
            private bool TryRead(char value)
            {
                if (m_Index >= m_Text.Length || m_Text[m_Index] != value) return false;
                m_Index++;
                return true;
            }

            private void Expect(char value)
            {
                if (!TryRead(value)) throw Error($"缺少字符“{value}”");
            }

            private void SkipWhitespace()
            {
                while (m_Index < m_Text.Length && char.IsWhiteSpace(m_Text[m_Index])) m_Index++;
            }

            /// <summary>
            /// Appends the cursor position at the time the error is created, which may be the start
            /// of the statement rather than the failing character.
            /// </summary>
            private FormatException Error(string message)
            {
                return new FormatException($"{message}，位置 {m_Index}");
            }
        }

        /// <summary>
        /// Parsed pieces of one lambda: parameter names, optional explicit parameter types, raw
        /// parameter and body text, and an async flag. It also caches analyses keyed by delegate
        /// type. One primary record and one secondary record are kept, plus the most recent failure
        /// for a single delegate type.
        /// </summary>
        private sealed class LambdaSyntax
        {
            public readonly string[] ParameterNames;
            public readonly Type[] ExplicitParameterTypes;
            public readonly string ParameterText;
            public readonly string BodyText;
            public readonly bool IsAsync;
            /// <summary>
            /// The primary cached analysis: the delegate type it belongs to and its parameter,
            /// return and body types.
            /// </summary>
            private Type m_AnalyzedDelegateType;
            private Type[] m_AnalyzedParameterTypes;
            private Type m_AnalyzedReturnType;
            private Type m_AnalyzedBodyType;
            /// <summary>
            /// Holds the analysis that was displaced from the primary slot by the latest new
            /// delegate type.
            /// </summary>
            private SecondaryAnalysis m_SecondaryAnalysis;
            /// <summary>
            /// Only one failure is remembered; a new SetFailure overwrites it.
            /// </summary>
            private Type m_FailedDelegateType;
            private string m_FailureReason;
            /// <summary>
            /// Tests only the first and last characters, so "{a;}" counts as a block but text with
            /// surrounding whitespace would not.
            /// </summary>
            public bool IsBlockBody =>
                BodyText.Length >= 2 && BodyText[0] == '{' && BodyText[BodyText.Length - 1] == '}';

            public LambdaSyntax(string[] parameterNames, Type[] explicitParameterTypes,
                string parameterText, string bodyText, bool isAsync = false)
            {
                ParameterNames = parameterNames;
                ExplicitParameterTypes = explicitParameterTypes;
                ParameterText = parameterText;
                BodyText = bodyText;
                IsAsync = isAsync;
            }

            /// <summary>
            /// Shorthand for a lambda with no explicit parameter types that is not async.
            /// </summary>
            public LambdaSyntax(string[] parameterNames, string parameterText, string bodyText)
                : this(parameterNames, null, parameterText, bodyText, false)
            {
            }

            private sealed class SecondaryAnalysis
            {
                public Type DelegateType;
                public Type[] ParameterTypes;
                public Type ReturnType;
                public Type BodyType;

                public void Set(Type delegateType, Type[] parameterTypes, Type returnType, Type bodyType)
                {
                    DelegateType = delegateType;
                    ParameterTypes = parameterTypes;
                    ReturnType = returnType;
                    BodyType = bodyType;
                }
            }

            /// <summary>
            /// Returns the cached analysis for delegateType, checking the primary record first and
            /// then the secondary. A null delegateType never hits the cache.
            /// </summary>
            public bool TryGetAnalysis(
                Type delegateType, out Type[] parameterTypes, out Type returnType, out Type bodyType)
            {
                if (delegateType != null && m_AnalyzedDelegateType == delegateType)
                {
                    parameterTypes = m_AnalyzedParameterTypes;
                    returnType = m_AnalyzedReturnType;
                    bodyType = m_AnalyzedBodyType;
                    return true;
                }

                // 同一个候选方法可能在综合比较中分析同一 Lambda 多次。两个记录足以
                // 覆盖不同候选的合法 shape，同时让渐近预算保持常数。
                if (delegateType != null && m_SecondaryAnalysis?.DelegateType == delegateType)
                {
                    parameterTypes = m_SecondaryAnalysis.ParameterTypes;
                    returnType = m_SecondaryAnalysis.ReturnType;
                    bodyType = m_SecondaryAnalysis.BodyType;
                    return true;
                }

                parameterTypes = null;
                returnType = null;
                bodyType = null;
                return false;
            }

            /// <summary>
            /// Stores an analysis and clears any failure recorded for the same delegate type. A
            /// type already in the primary or secondary slot is updated in place. Otherwise the
            /// current primary moves to the secondary slot, replacing what was there, and the new
            /// analysis becomes primary. Example: storing A, then B, then C leaves C as primary and
            /// B as secondary, and A is gone.
            /// </summary>
            public void SetAnalysis(
                Type delegateType, Type[] parameterTypes, Type returnType, Type bodyType)
            {
                if (m_FailedDelegateType == delegateType)
                {
                    m_FailedDelegateType = null;
                    m_FailureReason = null;
                }

                if (m_AnalyzedDelegateType == delegateType)
                {
                    m_AnalyzedParameterTypes = parameterTypes;
                    m_AnalyzedReturnType = returnType;
                    m_AnalyzedBodyType = bodyType;
                    return;
                }

                if (m_SecondaryAnalysis?.DelegateType == delegateType)
                {
                    m_SecondaryAnalysis.Set(delegateType, parameterTypes, returnType, bodyType);
                    return;
                }

                if (m_AnalyzedDelegateType != null)
                {
                    m_SecondaryAnalysis ??= new SecondaryAnalysis();
                    m_SecondaryAnalysis.Set(m_AnalyzedDelegateType, m_AnalyzedParameterTypes,
                        m_AnalyzedReturnType, m_AnalyzedBodyType);
                }

                m_AnalyzedDelegateType = delegateType;
                m_AnalyzedParameterTypes = parameterTypes;
                m_AnalyzedReturnType = returnType;
                m_AnalyzedBodyType = bodyType;
            }

            public void SetFailure(Type delegateType, string reason)
            {
                m_FailedDelegateType = delegateType;
                m_FailureReason = reason;
            }

            /// <summary>
            /// Reports a failure only for the exact delegate type last passed to SetFailure, and
            /// only when its reason is non-empty.
            /// </summary>
            public bool TryGetFailure(Type delegateType, out string reason)
            {
                if (m_FailedDelegateType == delegateType && !string.IsNullOrEmpty(m_FailureReason))
                {
                    reason = m_FailureReason;
                    return true;
                }

                reason = null;
                return false;
            }
        }

        /// <summary>
        /// Variable storage for lambda evaluation, chained to an optional parent scope. A root
        /// scope holds the parameters by position; a child scope holds only locals. Lookups search
        /// this scope's locals, then its parameters, then the parent, all by ordinal name
        /// comparison. A parameter named "_" is a discard: it never matches a name, and reading "_"
        /// throws when this scope has such a parameter.
        /// </summary>
        private sealed class LambdaLocalScope
        {
            private readonly LambdaLocalScope m_Parent;
            private readonly string[] m_Names;
            private readonly Type[] m_Types;
            /// <summary>
            /// Parameter values kept in the same positions as m_Names and m_Types, written by
            /// SetValue.
            /// </summary>
            private readonly object[] m_Values;
            private readonly bool m_HasDiscardParameter;
            /// <summary>
            /// Declared locals in declaration order. Only the first m_LocalCount entries are in
            /// use; the array starts at 2 and doubles when full (2, 4, 8…).
            /// </summary>
            private LocalSlot[] m_LocalSlots;
            private int m_LocalCount;

            public LambdaLocalScope(string[] names, Type[] types)
            {
                m_Names = names;
                m_Types = types;
                m_Values = new object[names.Length];
                for (int index = 0; index < names.Length; index++)
                {
                    if (names[index] != "_") continue;
                    m_HasDiscardParameter = true;
                    break;
                }
            }

            /// <summary>
            /// A nested scope with no parameters; names not found here are resolved through parent.
            /// </summary>
            public LambdaLocalScope(LambdaLocalScope parent)
            {
                m_Parent = parent;
                m_Names = Array.Empty<string>();
                m_Types = Type.EmptyTypes;
                m_Values = Array.Empty<object>();
            }

            /// <summary>
            /// Writes a parameter by position. index must be below the parameter count, so child
            /// scopes, which have no parameters, cannot use it.
            /// </summary>
            public void SetValue(int index, object value)
            {
                m_Values[index] = value;
            }

            /// <summary>
            /// Nulls all parameter and local values but keeps the local declarations, so a plan
            /// parsed once can be run again with the same slots.
            /// </summary>
            public void ClearValues()
            {
                Array.Clear(m_Values, 0, m_Values.Length);
                ClearLocalValues();
            }

            public void ClearLocalValues()
            {
                if (m_LocalSlots == null) return;
                for (int index = 0; index < m_LocalCount; index++)
                    m_LocalSlots[index].Value = null;
            }

            /// <summary>
            /// Adds a local to this scope. ContainsName also searches parent scopes, so a local
            /// that reuses an outer local or parameter name is rejected as a duplicate. The
            /// exception is thrown before any slot is allocated.
            /// </summary>
            public void DeclareLocal(string name, Type type)
            {
                if (ContainsName(name)) throw new FormatException($"Lambda局部变量 {name} 重复");
                if (m_LocalSlots == null) m_LocalSlots = new LocalSlot[2];
                else if (m_LocalCount == m_LocalSlots.Length)
                    Array.Resize(ref m_LocalSlots, m_LocalSlots.Length * 2);
                m_LocalSlots[m_LocalCount++] = new LocalSlot(name, type);
            }

            /// <summary>
            /// A discard parameter "_" never matches, so it does not block a local of the same
            /// name.
            /// </summary>
            public bool ContainsName(string name)
            {
                if (TryFindCurrentLocal(name, out _)) return true;
                for (int index = 0; index < m_Names.Length; index++)
                {
                    if (m_Names[index] != "_" && string.Equals(m_Names[index], name, StringComparison.Ordinal))
                        return true;
                }

                return m_Parent?.ContainsName(name) == true;
            }

            /// <summary>
            /// Writes the first match in the order locals, parameters, parent. It returns false
            /// when the name is found nowhere in the chain.
            /// </summary>
            public bool TrySetValue(string name, object value)
            {
                if (TryFindCurrentLocal(name, out int localIndex))
                {
                    m_LocalSlots[localIndex].Value = value;
                    return true;
                }

                for (int index = 0; index < m_Names.Length; index++)
                {
                    if (m_Names[index] == "_" || !string.Equals(m_Names[index], name, StringComparison.Ordinal))
                        continue;
                    m_Values[index] = value;
                    return true;
                }

                return m_Parent?.TrySetValue(name, value) == true;
            }

            /// <summary>
            /// Resolves a name to an ExpressionValue. With syntaxOnly it returns a value that
            /// carries only the declared type, for parse-time checks; otherwise it returns the
            /// stored value with the declared type. Reading "_" from a nested scope reaches the
            /// parent and throws there if the parent has a discard parameter, unless a local named
            /// "_" is found first.
            /// </summary>
            public bool TryGetValue(string name, bool syntaxOnly, out ExpressionValue value)
            {
                if (TryFindCurrentLocal(name, out int localIndex))
                {
                    var local = m_LocalSlots[localIndex];
                    value = syntaxOnly
                        ? ExpressionParser.CreateSyntaxValue(local.Type, null)
                        : ExpressionValue.FromValue(local.Value, local.Type, null);
                    return true;
                }

                if (name == "_" && m_HasDiscardParameter)
                    throw new FormatException("Lambda丢弃参数_不能在表达式体中读取");
                for (int index = 0; index < m_Names.Length; index++)
                {
                    if (m_Names[index] == "_" || !string.Equals(m_Names[index], name, StringComparison.Ordinal))
                        continue;
                    value = syntaxOnly
                        ? ExpressionParser.CreateSyntaxValue(m_Types[index], null)
                        : ExpressionValue.FromValue(m_Values[index], m_Types[index], null);
                    return true;
                }

                if (m_Parent != null && m_Parent.TryGetValue(name, syntaxOnly, out value))
                    return true;

                // A miss returns NoValue and false rather than throwing.
                value = ExpressionValue.NoValue;
                return false;
            }

            /// <summary>
            /// Same lookup as the name-based overload, but it matches the substring text[start,
            /// end) without creating a string and returns the matched name.
            /// </summary>
            public bool TryGetValue(string text, int start, int end, bool syntaxOnly,
                out string name, out ExpressionValue value)
            {
                for (int index = 0; index < m_LocalCount; index++)
                {
                    var local = m_LocalSlots[index];
                    if (!MatchesName(text, start, end, local.Name)) continue;
                    name = local.Name;
                    value = syntaxOnly
                        ? ExpressionParser.CreateSyntaxValue(local.Type, null)
                        : ExpressionValue.FromValue(local.Value, local.Type, null);
                    return true;
                }

                if (end - start == 1 && text[start] == '_' && m_HasDiscardParameter)
                    throw new FormatException("Lambda丢弃参数_不能在表达式体中读取");
                for (int index = 0; index < m_Names.Length; index++)
                {
                    if (m_Names[index] == "_" || !MatchesName(text, start, end, m_Names[index])) continue;
                    name = m_Names[index];
                    value = syntaxOnly
                        ? ExpressionParser.CreateSyntaxValue(m_Types[index], null)
                        : ExpressionValue.FromValue(m_Values[index], m_Types[index], null);
                    return true;
                }

                if (m_Parent != null && m_Parent.TryGetValue(text, start, end, syntaxOnly, out name, out value))
                    return true;
                name = null;
                value = ExpressionValue.NoValue;
                return false;
            }

            /// <summary>
            /// Ordinal match that also requires equal length, so "ab" in the text does not match a
            /// name "abc".
            /// </summary>
            private static bool MatchesName(string text, int start, int end, string name)
            {
                return end - start == name.Length &&
                       string.CompareOrdinal(text, start, name, 0, name.Length) == 0;
            }

            private bool TryFindCurrentLocal(string name, out int localIndex)
            {
                for (int index = 0; index < m_LocalCount; index++)
                {
                    if (!string.Equals(m_LocalSlots[index].Name, name, StringComparison.Ordinal)) continue;
                    localIndex = index;
                    return true;
                }

                localIndex = -1;
                return false;
            }

            /// <summary>
            /// Builds a write target for an existing variable. TryGetValue confirms that the name
            /// exists and supplies its type, which becomes the conversion target for later writes.
            /// The location keeps this scope, so writes still resolve through the chain to the
            /// scope that owns the name.
            /// </summary>
            public bool TryCreateAssignmentLocation(string name, bool syntaxOnly,
                out AssignmentLocation location)
            {
                if (TryGetValue(name, syntaxOnly, out var currentValue))
                {
                    var declaredType = ExpressionParser.GetExpressionType(currentValue);
                    location = new LocalAssignmentLocation(this, name, syntaxOnly, declaredType);
                    return true;
                }

                location = null;
                return false;
            }

            /// <summary>
            /// Converts value to declaredType when one is known, then stores it through
            /// TrySetValue. Despite its name it throws instead of returning false:
            /// InvalidCastException when the conversion fails, InvalidOperationException when the
            /// name has disappeared.
            /// </summary>
            private void TrySetConvertedValue(string name, object value, Type declaredType)
            {
                if (declaredType != null &&
                    !ExpressionParser.TryConvertArgument(value, declaredType, out value, out _))
                {
                    throw new InvalidCastException(
                        $"无法将赋值转换为Lambda局部变量 {name} 的声明类型 {declaredType.FullName}。");
                }

                if (!TrySetValue(name, value))
                    throw new InvalidOperationException("找不到Lambda局部变量“" + name + "”");
            }

            /// <summary>
            /// Assignment target for a lambda local or parameter. Read looks the name up again each
            /// time, so it sees values written since the location was made.
            /// </summary>
            private sealed class LocalAssignmentLocation : AssignmentLocation
            {
                private readonly LambdaLocalScope m_Scope;
                private readonly string m_Name;
                private readonly bool m_SyntaxOnly;
                private readonly Type m_DeclaredType;

                public LocalAssignmentLocation(LambdaLocalScope scope, string name, bool syntaxOnly,
                    Type declaredType)
                {
                    m_Scope = scope;
                    m_Name = name;
                    m_SyntaxOnly = syntaxOnly;
                    m_DeclaredType = declaredType;
                }

                public override ExpressionValue Read()
                {
                    if (!m_Scope.TryGetValue(m_Name, m_SyntaxOnly, out var value))
                        throw new InvalidOperationException("找不到Lambda局部变量“" + m_Name + "”");
                    return value;
                }

                public override void Write(object value)
                {
                    m_Scope.TrySetConvertedValue(m_Name, value, m_DeclaredType);
                }
            }

            /// <summary>
            /// A mutable struct held in an array. Writes go through m_LocalSlots[index].Value
            /// directly on the array element; copying a slot into a variable and changing the copy
            /// would not update the scope.
            /// </summary>
            private struct LocalSlot
            {
                public string Name;
                public Type Type;
                public object Value;

                public LocalSlot(string name, Type type)
                {
                    Name = name;
                    Type = type;
                    Value = null;
                }
            }
        }

        /// <summary>
        /// Lambda 体穿过委托边界保留源代码。宿主委托可能从另一个线程调用；
        /// lock 保证同一个 closure 的局部变量与表达式游标不会交错污染。每次调用都会重置
        /// 预算计数并清空局部变量，错误也不能把失败调用的状态带入下一次调用。
        /// </summary>
        private sealed class LambdaClosure
        {
            private readonly ReplContext m_Context;
            private readonly ExpressionBudget m_Budget;
            /// <summary>
            /// Set only for expression bodies; m_BlockPlan is set only for block bodies.
            /// </summary>
            private readonly ExpressionParser m_Parser;
            private readonly LambdaBlockPlan m_BlockPlan;
            /// <summary>
            /// Root scope holding the parameters. It is reused for every call and cleared after
            /// each one.
            /// </summary>
            private readonly LambdaLocalScope m_Locals;
            private readonly Type m_ReturnType;
            private readonly object m_SyncRoot = new object();

            /// <summary>
            /// Builds the scope from the syntax's parameter names and the given types, and creates
            /// one budget that is reused by every call. A block body is parsed once here into
            /// m_BlockPlan. An expression body is kept as a parser over the body text and evaluated
            /// again on each call.
            /// </summary>
            public LambdaClosure(ReplContext context, ReplOptions options, bool includeNonPublic,
                LambdaSyntax syntax, Type[] parameterTypes, Type returnType)
            {
                m_Context = context;
                m_Locals = new LambdaLocalScope(syntax.ParameterNames, parameterTypes);
                m_Budget = new ExpressionBudget(options, new ExpressionBindingScope(context));
                m_ReturnType = returnType;
                if (syntax.IsBlockBody)
                {
                    // 解析结束后回退解析期间产生的模式变量绑定，
                    // 避免把委托定义处的模式变量借给稍后的表达式。
                    var patternBoundary = m_Budget.CapturePatternVariables();
                    try
                    {
                        m_BlockPlan = LambdaBlockPlan.Parse(context, syntax.BodyText,
                            includeNonPublic, m_Budget, m_Locals, returnType,
                            out _);
                    }
                    finally
                    {
                        m_Budget.RollbackPatternVariables(context, patternBoundary);
                    }
                }
                else
                {
                    m_Parser = new ExpressionParser(context, syntax.BodyText,
                        includeNonPublic, false, m_Budget, m_Locals);
                }
            }

            /// <summary>
            /// Zero-argument calls need no parameter writes, so the lock taken inside InvokeCore is
            /// enough.
            /// </summary>
            public TResult Invoke<TResult>()
            {
                return InvokeCore<TResult>();
            }

            public TResult Invoke<T, TResult>(T value)
            {
                // The lock covers both the parameter writes and the run, so another thread cannot
                // overwrite parameters between them. InvokeCore locks again on the same object,
                // which Monitor allows on the same thread.
                lock (m_SyncRoot)
                {
                    // Arguments are stored by position, so their order must match ParameterNames;
                    // these overloads cover up to four parameters.
                    m_Locals.SetValue(0, value);
                    return InvokeCore<TResult>();
                }
            }

            public TResult Invoke<T1, T2, TResult>(T1 value1, T2 value2)
            {
                lock (m_SyncRoot)
                {
                    m_Locals.SetValue(0, value1);
                    m_Locals.SetValue(1, value2);
                    return InvokeCore<TResult>();
                }
            }

            public TResult Invoke<T1, T2, T3, TResult>(T1 value1, T2 value2, T3 value3)
            {
                lock (m_SyncRoot)
                {
                    m_Locals.SetValue(0, value1);
                    m_Locals.SetValue(1, value2);
                    m_Locals.SetValue(2, value3);
                    return InvokeCore<TResult>();
                }
            }

            public TResult Invoke<T1, T2, T3, T4, TResult>(T1 value1, T2 value2, T3 value3, T4 value4)
            {
                lock (m_SyncRoot)
                {
                    m_Locals.SetValue(0, value1);
                    m_Locals.SetValue(1, value2);
                    m_Locals.SetValue(2, value3);
                    m_Locals.SetValue(3, value4);
                    return InvokeCore<TResult>();
                }
            }

            public void InvokeVoid()
            {
                InvokeCoreVoid();
            }

            public void InvokeVoid<T>(T value)
            {
                lock (m_SyncRoot)
                {
                    m_Locals.SetValue(0, value);
                    InvokeCoreVoid();
                }
            }

            public void InvokeVoid<T1, T2>(T1 value1, T2 value2)
            {
                lock (m_SyncRoot)
                {
                    m_Locals.SetValue(0, value1);
                    m_Locals.SetValue(1, value2);
                    InvokeCoreVoid();
                }
            }

            public void InvokeVoid<T1, T2, T3>(T1 value1, T2 value2, T3 value3)
            {
                lock (m_SyncRoot)
                {
                    m_Locals.SetValue(0, value1);
                    m_Locals.SetValue(1, value2);
                    m_Locals.SetValue(2, value3);
                    InvokeCoreVoid();
                }
            }

            public void InvokeVoid<T1, T2, T3, T4>(T1 value1, T2 value2, T3 value3, T4 value4)
            {
                lock (m_SyncRoot)
                {
                    m_Locals.SetValue(0, value1);
                    m_Locals.SetValue(1, value2);
                    m_Locals.SetValue(2, value3);
                    m_Locals.SetValue(3, value4);
                    InvokeCoreVoid();
                }
            }

            /// <summary>
            /// Resets the budget, then either runs the block plan, which must produce a return
            /// value, or evaluates the expression body. The result is converted to TResult by
            /// whichever of the parser or the block's Converter exists. The finally block clears
            /// plan values, parameters and locals and rolls back pattern variables even when
            /// evaluation or conversion throws, so a failed call leaves nothing for the next one.
            /// </summary>
            private TResult InvokeCore<TResult>()
            {
                lock (m_SyncRoot)
                {
                    m_Budget.ResetForLambdaInvocation(m_Context);
                    try
                    {
                        var result = m_BlockPlan != null
                            ? m_BlockPlan.ExecuteRequiredReturn()
                            : ParseExpressionBody();
                        // Exactly one of m_Parser and m_BlockPlan is non-null, so this picks the
                        // converter that matches the body kind.
                        if (!(m_Parser ?? m_BlockPlan.Converter)
                            .TryConvertExpressionArgument(result, typeof(TResult), out object converted, out _))
                        {
                            throw new FormatException("Lambda表达式结果无法转换为 " + typeof(TResult).FullName);
                        }

                        return (TResult)converted;
                    }
                    finally
                    {
                        m_BlockPlan?.ClearValues();
                        m_Locals.ClearValues();
                        m_Budget.RollbackPatternVariables(m_Context);
                    }
                }
            }

            /// <summary>
            /// Void counterpart of InvokeCore: a block body runs with ExecuteVoid, and an
            /// expression body is evaluated only for its side effects, with the result discarded.
            /// Cleanup is the same as in InvokeCore.
            /// </summary>
            private void InvokeCoreVoid()
            {
                lock (m_SyncRoot)
                {
                    m_Budget.ResetForLambdaInvocation(m_Context);
                    try
                    {
                        if (m_BlockPlan != null)
                        {
                            m_BlockPlan.ExecuteVoid();
                            return;
                        }

                        // PrepareForEvaluation is called before every evaluation of the expression
                        // body, as in ParseExpressionBody.
                        m_Parser.PrepareForEvaluation();
                        m_Parser.ParseValueOnly();
                    }
                    finally
                    {
                        m_BlockPlan?.ClearValues();
                        m_Locals.ClearValues();
                        m_Budget.RollbackPatternVariables(m_Context);
                    }
                }
            }

            /// <summary>
            /// Evaluates the expression body against the closure's declared return type; InvokeCore
            /// then converts the result to the caller's TResult.
            /// </summary>
            private ExpressionValue ParseExpressionBody()
            {
                m_Parser.PrepareForEvaluation();
                return m_Parser.ParseTargetTypedValue(m_ReturnType);
            }
        }

        /// <summary>
        /// 异步 Lambda 闭包。语句体保留源文本，每次调用都从头解析，
        /// 并创建独立的局部变量与预算。
        /// </summary>
        private sealed partial class AsyncLambdaClosure
        {
            /// <summary>
            /// Only the inputs needed to parse are stored; no parsed plan, scope or budget lives
            /// between calls.
            /// </summary>
            private readonly ReplContext m_Context;
            private readonly ReplOptions m_Options;
            private readonly bool m_IncludeNonPublic;
            private readonly LambdaSyntax m_Syntax;
            private readonly Type[] m_ParameterTypes;
            /// <summary>
            /// Shared by every invocation of this closure and passed to each plan's ExecuteAsync;
            /// scope and budget are still created per call.
            /// </summary>
            private readonly object m_SyncRoot = new object();

            public AsyncLambdaClosure(ReplContext context, ReplOptions options, bool includeNonPublic,
                LambdaSyntax syntax, Type[] parameterTypes)
            {
                m_Context = context;
                m_Options = options;
                m_IncludeNonPublic = includeNonPublic;
                m_Syntax = syntax;
                m_ParameterTypes = parameterTypes;
            }

            public ETTask InvokeAsync()
            {
                return InvokeCoreAsync(Array.Empty<object>());
            }

            /// <summary>
            /// Arguments are boxed into an array in parameter order and copied into a fresh scope
            /// by InvokeCoreAsync.
            /// </summary>
            public ETTask InvokeAsync<T>(T value)
            {
                return InvokeCoreAsync(new object[] { value });
            }

            public ETTask InvokeAsync<T1, T2>(T1 value1, T2 value2)
            {
                return InvokeCoreAsync(new object[] { value1, value2 });
            }

            public ETTask InvokeAsync<T1, T2, T3>(T1 value1, T2 value2, T3 value3)
            {
                return InvokeCoreAsync(new object[] { value1, value2, value3 });
            }

            public ETTask InvokeAsync<T1, T2, T3, T4>(T1 value1, T2 value2, T3 value3, T4 value4)
            {
                return InvokeCoreAsync(new object[] { value1, value2, value3, value4 });
            }

            /// <summary>
            /// Each call creates its own parameter scope and budget and parses the body text again.
            /// Parsing uses typeof(void) as the return type, so ParseReturn rejects any return with
            /// a value. Pattern variables bound during parsing are rolled back before the budget is
            /// reset and the plan is awaited. After the plan finishes or throws, scope values, plan
            /// values and pattern variables are cleared.
            /// </summary>
            private async ETTask InvokeCoreAsync(object[] values)
            {
                var locals = new LambdaLocalScope(m_Syntax.ParameterNames, m_ParameterTypes);
                // values.Length must not exceed the number of parameter names, or SetValue indexes
                // past the end of the values array.
                for (int index = 0; index < values.Length; index++) locals.SetValue(index, values[index]);
                var budget = new ExpressionBudget(m_Options,
                    new ExpressionBindingScope(m_Context));
                LambdaBlockPlan plan;
                var patternBoundary = budget.CapturePatternVariables();
                try
                {
                    plan = LambdaBlockPlan.Parse(m_Context, m_Syntax.BodyText,
                        m_IncludeNonPublic, budget, locals, typeof(void), out _);
                }
                finally
                {
                    budget.RollbackPatternVariables(m_Context, patternBoundary);
                }

                // The reset comes after parsing, so budget used while parsing is not charged to
                // execution.
                budget.ResetForLambdaInvocation(m_Context);
                try
                {
                    await plan.ExecuteAsync(budget, m_SyncRoot);
                }
                finally
                {
                    locals.ClearValues();
                    plan.ClearValues();
                    budget.RollbackPatternVariables(m_Context);
                }
            }
        }
    }
}
