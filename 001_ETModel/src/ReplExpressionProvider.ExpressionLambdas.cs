/*
 * Turns lambda text in a console call's argument list into a LambdaSyntax, then decides for a
 * given delegate type whether the lambda fits, what conversion its result costs, which generic
 * method type arguments it fixes, and finally builds a delegate for it. Parsing only records
 * parameter names, optional explicit types and the raw body text. The body gets its type later,
 * when it is parsed again in a separate parser that sees the parameters through a
 * LambdaLocalScope. Scoring and delegate creation both go through TryAnalyzeLambda, which stores
 * each success or failure on the LambdaSyntax under the delegate type so later calls can read it
 * back. Delegates are bound to LambdaClosure or AsyncLambdaClosure methods picked from tables
 * indexed by parameter count.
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
        /// Console lambdas: their syntax in an argument list, whether and at what cost they fit a
        /// delegate type, the type arguments they fix for a generic method, and the delegates that
        /// run them later through LambdaClosure / AsyncLambdaClosure.
        /// </summary>
        private sealed partial class ExpressionParser
        {
            /// <summary>
            /// Caps the parameter count a lambda may have, and sizes the closure method tables,
            /// which have one slot per count from 0 to this value.
            /// </summary>
            private const int MaxLambdaParameters = 4;

            /// <summary>
            /// "x => body", "(x, y) => body", "(int x) => body", "() => body" and their async forms.
            /// An expression body ends at the argument's ',' or ')' (or the window's end), a block
            /// body at its matching '}'. Anything else rewinds and returns false.
            /// </summary>
            private bool TryParseLambdaArgument(string name, out InvocationArgument argument)
            {
                argument = default;
                // Every failure path resets to this position, so the caller can try another
                // argument form from the same place.
                int start = m_Index;
                SkipWhitespace();
                bool isAsync = false;
                int asyncStart = m_Index;
                if (TryReadKeyword("async"))
                {
                    // "async" only counts as the modifier when whitespace or '(' follows it.
                    // Otherwise the index goes back, so an identifier that begins with or equals
                    // "async" can be read as the parameter name.
                    if (!SkipRequiredWhitespace() && !IsCurrent("("))
                    {
                        m_Index = asyncStart;
                    }
                    else
                    {
                        isAsync = true;
                    }
                }
                // This is taken after the async modifier, so parameterText holds only the
                // parameter part, for example "(x, y)" or "x".
                int parameterStart = m_Index;
                string[] names;
                Type[] explicitTypes = null;
                if (!IsEnd && Current == '(')
                {
                    // The closing parenthesis must lie inside this parser's window. A match beyond
                    // m_End belongs to the enclosing text, not to this argument.
                    if (!TryFindMatchingParenthesis(m_Text, m_Index, out int closing) || closing >= m_End)
                    {
                        m_Index = start;
                        return false;
                    }
                    int afterParameters = closing + 1;
                    while (afterParameters < m_End && char.IsWhiteSpace(m_Text[afterParameters]))
                    {
                        afterParameters++;
                    }
                    // Look for "=>" before parsing the parameters. A parenthesised ordinary
                    // expression such as "(a + b) * 2" then rewinds and returns false instead of
                    // being parsed as a parameter list and throwing.
                    if (string.CompareOrdinal(m_Text, afterParameters, "=>", 0, 2) != 0)
                    {
                        m_Index = start;
                        return false;
                    }
                    // The window runs from just after '(' to just before ')'. For "()" it is empty
                    // and gives zero names.
                    ParseLambdaParameters(m_Index + 1, closing, out names, out explicitTypes);
                    m_Index = closing + 1;
                }
                else if (TryReadIdentifier(out string single))
                {
                    names = new[] { single };
                }
                else
                {
                    m_Index = start;
                    return false;
                }
                // For the parenthesised form this is one past ')'. For the single form it is the
                // end of the identifier.
                int parameterEnd = m_Index;
                SkipWhitespace();
                if (!TryRead("=>"))
                {
                    m_Index = start;
                    return false;
                }
                SkipWhitespace();
                int bodyStart = m_Index;
                int bodyEnd;
                if (!IsEnd && Current == '{')
                {
                    // A block body keeps its braces. bodyEnd is one past the matching '}', so the
                    // body text begins with '{' and ends with '}'.
                    bodyEnd = FindLambdaBlockEnd(bodyStart);
                    m_Index = bodyEnd;
                }
                else
                {
                    // An expression body is trimmed only after m_Index has moved to its end. The
                    // parser therefore stays on the terminating ',' or ')' for the argument list
                    // to consume.
                    bodyEnd = FindLambdaExpressionEnd(bodyStart);
                    m_Index = bodyEnd;
                    TrimWindow(m_Text, ref bodyStart, ref bodyEnd);
                }
                // For example "x => )" leaves an empty window here, and that is reported as a
                // missing body rather than being returned as a lambda.
                if (bodyEnd <= bodyStart)
                {
                    throw Error("Lambda缺少表达式体");
                }
                string parameterText = m_Text.Substring(parameterStart, parameterEnd - parameterStart).Trim();
                LambdaSyntax lambda = new LambdaSyntax(names, explicitTypes, parameterText, m_Text.Substring(bodyStart, bodyEnd - bodyStart), isAsync);
                argument = InvocationArgument.FromLambda(name, lambda);
                return true;
            }

            /// <summary>
            /// "x, y" or "int x, string y" (all typed or none); "_" may repeat as a discard.
            /// </summary>
            private void ParseLambdaParameters(int start, int end, out string[] names, out Type[] explicitTypes)
            {
                // Stays null when no parameter has a type. Callers treat null as "types come from
                // the delegate".
                explicitTypes = null;
                TrimWindow(m_Text, ref start, ref end);
                if (start == end)
                {
                    names = Array.Empty<string>();
                    return;
                }
                List<string> parameterNames = new List<string>();
                List<Type> types = new List<Type>();
                // A child parser limited to the parameter window. It shares this parser's budget,
                // has no local scope, and its index moves independently of this parser's.
                ExpressionParser parser = new ExpressionParser(m_Context, m_Text, start, end, m_IncludeNonPublic, true, m_Budget, null);
                do
                {
                    parser.SkipWhitespace();
                    int segmentStart = parser.m_Index;
                    // Each segment is first read as one identifier. If the segment ends right
                    // after it, that identifier is an untyped name. Otherwise the identifier was
                    // the start of a type.
                    string first = parser.ReadIdentifier();
                    parser.SkipWhitespace();
                    if (parser.IsEnd || parser.Current == ',')
                    {
                        parameterNames.Add(first);
                        types.Add(null);
                        continue;
                    }
                    // Rewind to the start of the segment so the whole type reference, for example
                    // "List<int>", is parsed before the parameter name.
                    parser.m_Index = segmentStart;
                    types.Add(parser.ParseTypeReference());
                    parameterNames.Add(parser.ReadIdentifier());
                    parser.SkipWhitespace();
                }
                while (parser.TryRead(','));
                // Anything left over after the last comma-separated segment, for example "x y z",
                // makes the list invalid.
                if (!parser.IsEnd)
                {
                    throw parser.Error("Lambda参数列表无效");
                }
                // For example "int x, string y" gives explicitTypes [int, string]. "int x, y"
                // throws, and "x, y" leaves explicitTypes null.
                if (types.Any(type => type != null))
                {
                    if (types.Any(type => type == null))
                    {
                        throw Error("Lambda参数必须全部声明类型或全部省略类型");
                    }
                    explicitTypes = types.ToArray();
                }
                // IndexOf finds the first occurrence. A later equal name therefore has a different
                // index and is a duplicate. "_" is skipped, so "(_, _)" is accepted as two
                // discards.
                for (int index = 0; index < parameterNames.Count; index++)
                {
                    if (parameterNames[index] != "_" && parameterNames.IndexOf(parameterNames[index]) != index)
                    {
                        throw Error($"Lambda参数 {parameterNames[index]} 重复");
                    }
                }
                names = parameterNames.ToArray();
            }

            /// <summary>
            /// Returns one past the first '}' that ScanCode reports at depth 0 after start. Throws
            /// if the window ends before such a brace.
            /// </summary>
            private int FindLambdaBlockEnd(int start)
            {
                foreach ((int index, int depth) in ScanCode(m_Text, start, m_End))
                {
                    if (depth == 0 && m_Text[index] == '}')
                    {
                        return index + 1;
                    }
                }
                throw Error("Lambda语句块缺少右花括号");
            }

            /// <summary>
            /// The body ends at the first ',' or ';' at depth 0, or where the depth drops below
            /// zero, as at the argument list's closing ')'. For "Foo(x =&gt; x + 1, 2)" the body is
            /// "x + 1". With none of these, the body runs to the window's end.
            /// </summary>
            private int FindLambdaExpressionEnd(int start)
            {
                foreach ((int index, int depth) in ScanCode(m_Text, start, m_End))
                {
                    if (depth < 0 || depth == 0 && (m_Text[index] == ',' || m_Text[index] == ';'))
                    {
                        return index;
                    }
                }
                return m_End;
            }

            /// <summary>
            /// Whether the lambda converts to the delegate type: same parameter count (at most
            /// four, none by ref), matching explicit parameter types, an ETTask-returning delegate
            /// for an async block, and a body whose type converts to the delegate's result. The
            /// cost is that conversion's cost.
            /// </summary>
            private bool TryScoreLambdaArgument(LambdaSyntax lambda, Type delegateType, out int cost)
            {
                cost = 0;
                // Relies on the analysis result stored on the lambda, so scoring the same lambda
                // against several overloads with one delegate type analyses it once.
                if (!TryAnalyzeLambda(lambda, delegateType, out _, out Type returnType, out Type bodyType))
                {
                    return false;
                }
                // A void delegate ignores any body value. An exact type match costs nothing, so
                // cost stays 0.
                if (returnType == typeof(void) || bodyType == returnType)
                {
                    return true;
                }
                // Otherwise the cost is what converting a value of the body's type to the
                // delegate's result would cost. For example an int body against a Func<long>
                // result.
                return TryScoreExpressionArgument(CreateSyntaxValue(bodyType), returnType, out cost);
            }

            /// <summary>
            /// The result is a success or failure stored on the lambda per delegate type. On
            /// failure every out value is null and the reason is stored so it can be reported
            /// later.
            /// </summary>
            private bool TryAnalyzeLambda(LambdaSyntax lambda, Type delegateType, out Type[] parameterTypes, out Type returnType, out Type bodyType)
            {
                if (lambda.TryGetAnalysis(delegateType, out parameterTypes, out returnType, out bodyType))
                {
                    return true;
                }
                if (lambda.TryGetFailure(delegateType, out _))
                {
                    return false;
                }
                // Parameter count, types and the async form are checked before the body. A shape
                // mismatch is then reported without parsing the body text.
                string failure = GetLambdaShapeFailure(lambda, delegateType, out parameterTypes, out returnType);
                if (failure == null)
                {
                    try
                    {
                        // An async body is checked as a void block because its statements return
                        // nothing. The bodyType it yields is then replaced by the delegate's
                        // ETTask result.
                        bodyType = GetLambdaBodyType(lambda, parameterTypes, lambda.IsAsync ? typeof(void) : returnType);
                        if (lambda.IsAsync)
                        {
                            bodyType = returnType;
                        }
                        // A value-returning delegate needs a body with a non-void type that
                        // converts to the result type. A void call such as "x => Log(x)" cannot
                        // fit a Func.
                        if (returnType != typeof(void) && !lambda.IsAsync && (bodyType == null || bodyType == typeof(void)
                            || !TryScoreExpressionArgument(CreateSyntaxValue(bodyType), returnType, out _)))
                        {
                            failure = $"Lambda结果类型 {FormatDiagnosticType(bodyType)} 无法转换为 {FormatDiagnosticType(returnType)}";
                        }
                    }
                    catch (Exception exception) when (IsExpressionValidationException(exception))
                    {
                        failure = exception.Message;
                    }
                }
                if (failure != null)
                {
                    lambda.SetFailure(delegateType, failure);
                    parameterTypes = null;
                    returnType = null;
                    bodyType = null;
                    return false;
                }
                lambda.SetAnalysis(delegateType, parameterTypes, returnType, bodyType);
                return true;
            }

            /// <summary>
            /// The reason the lambda's parameters or kind cannot fit the delegate type, or null.
            /// </summary>
            private static string GetLambdaShapeFailure(LambdaSyntax lambda, Type delegateType, out Type[] parameterTypes, out Type returnType)
            {
                parameterTypes = null;
                returnType = null;
                // Delegate and MulticastDelegate themselves, non-delegate types and open generic
                // delegates have no concrete Invoke signature to match against.
                if (delegateType == null || !typeof(Delegate).IsAssignableFrom(delegateType) || delegateType == typeof(Delegate)
                    || delegateType == typeof(MulticastDelegate) || delegateType.ContainsGenericParameters)
                {
                    return $"参数类型 {FormatDiagnosticType(delegateType)} 不是具体的委托类型";
                }
                MethodInfo invoke = delegateType.GetMethod("Invoke");
                ParameterInfo[] parameters = invoke.GetParameters();
                // The count is compared before the four-parameter limit. A five-parameter lambda
                // for a four-parameter delegate therefore reports the count mismatch, and only
                // matching counts above four report the limit.
                if (parameters.Length != lambda.ParameterNames.Length)
                {
                    return $"委托需要{parameters.Length}个参数，Lambda有{lambda.ParameterNames.Length}个";
                }
                if (parameters.Length > MaxLambdaParameters)
                {
                    return "Lambda暂不支持超过四个参数";
                }
                parameterTypes = new Type[parameters.Length];
                for (int index = 0; index < parameters.Length; index++)
                {
                    parameterTypes[index] = parameters[index].ParameterType;
                    if (parameterTypes[index].IsByRef)
                    {
                        return "Lambda暂不支持ref/out/in参数";
                    }
                    // Explicit types must equal the delegate's parameter types exactly. "(object
                    // o) => ..." does not fit Action<string>.
                    if (lambda.ExplicitParameterTypes != null && lambda.ExplicitParameterTypes[index] != parameterTypes[index])
                    {
                        return $"Lambda参数 {lambda.ParameterNames[index]} 的类型应为 {FormatDiagnosticType(parameterTypes[index])}";
                    }
                }
                returnType = invoke.ReturnType;
                // For example "async () => { ... }" fits Func<ETTask>. An async expression body or
                // an Action does not.
                if (lambda.IsAsync && (returnType != typeof(ETTask) || !lambda.IsBlockBody))
                {
                    return "async Lambda只支持返回ETTask的委托和语句块";
                }
                return null;
            }

            /// <summary>
            /// The type of the body checked syntax-only with these parameter types: the
            /// expression's type, void for a void block, else the common type of its returns.
            /// Pattern variables the check declares are removed again.
            /// </summary>
            private Type GetLambdaBodyType(LambdaSyntax lambda, Type[] parameterTypes, Type returnType)
            {
                // The parameters are visible to the body as locals with the delegate's types,
                // under the lambda's names.
                LambdaLocalScope scope = new LambdaLocalScope(lambda.ParameterNames, parameterTypes);
                // Pattern variables declared while checking the body are removed in the finally
                // block, even when the check throws. A trial against one delegate type then leaves
                // nothing declared for the next trial or for the outer expression.
                HashSet<string> checkpoint = m_Budget.CapturePatternVariables();
                try
                {
                    if (!lambda.IsBlockBody)
                    {
                        ExpressionValue value = new ExpressionParser(m_Context, lambda.BodyText, m_IncludeNonPublic, true, m_Budget, scope).ParseValueOnly();
                        // An expression that yields no value, such as a call to a void method, is
                        // typed as void.
                        return value.HasValue ? GetExpressionType(value) : typeof(void);
                    }
                    // The block plan is given the expected return type and reports the type of
                    // each value it returns. A null returnType comes from generic inference, where
                    // the result type is not yet known.
                    LambdaBlockPlan.Parse(m_Context, lambda.BodyText, m_IncludeNonPublic, m_Budget, scope, returnType, out Type[] returnTypes);
                    if (returnType == typeof(void))
                    {
                        return typeof(void);
                    }
                    Type common = null;
                    foreach (Type type in returnTypes)
                    {
                        // Folds the return types pairwise. For example returns of int and int give
                        // int. A block without value returns leaves common null, which callers
                        // treat as a failed fit.
                        common = common == null ? type : GetCommonExpressionType(CreateSyntaxValue(common), CreateSyntaxValue(type));
                    }
                    return common;
                }
                finally
                {
                    m_Budget.RollbackPatternVariables(m_Context, checkpoint);
                }
            }

            /// <summary>
            /// Fixes the generic method's type arguments that a lambda argument decides: those in
            /// its explicit parameter types and, once every parameter type is known, those in the
            /// delegate's result from the body's type. False when the lambda cannot fit.
            /// </summary>
            private bool TryInferLambdaGenericTypes(LambdaSyntax lambda, Type parameterType, Type[] genericParameters, Type[] inferred)
            {
                // A parameter type with no open type parameters has nothing to infer, so the
                // lambda does not block inference here.
                if (!parameterType.ContainsGenericParameters)
                {
                    return true;
                }
                if (!parameterType.IsGenericType || !typeof(Delegate).IsAssignableFrom(parameterType.GetGenericTypeDefinition()))
                {
                    return false;
                }
                // Type arguments already fixed by earlier arguments are substituted first. For
                // Func<TSource, TResult> with TSource known as int, Invoke then takes int.
                MethodInfo invoke = SubstituteGenericArguments(parameterType, genericParameters, inferred).GetMethod("Invoke");
                ParameterInfo[] parameters = invoke.GetParameters();
                if (parameters.Length != lambda.ParameterNames.Length || parameters.Length > MaxLambdaParameters)
                {
                    return false;
                }
                // Explicit lambda parameter types fix type parameters directly. Invoke is then
                // rebuilt so those become concrete before the body is considered.
                if (lambda.ExplicitParameterTypes != null)
                {
                    for (int index = 0; index < parameters.Length; index++)
                    {
                        if (!InferGenericTypes(parameters[index].ParameterType, lambda.ExplicitParameterTypes[index], genericParameters, inferred))
                        {
                            return false;
                        }
                    }
                    invoke = SubstituteGenericArguments(parameterType, genericParameters, inferred).GetMethod("Invoke");
                    parameters = invoke.GetParameters();
                }
                Type[] parameterTypes = parameters.Select(parameter => parameter.ParameterType).ToArray();
                // The body can only be typed once every parameter type is concrete. If any is
                // still open, or the result has nothing to infer, this returns true and infers
                // nothing further.
                if (parameterTypes.Any(type => type.ContainsGenericParameters) || !invoke.ReturnType.ContainsGenericParameters)
                {
                    return true;
                }
                Type bodyType;
                try
                {
                    // For Select with TSource = int and body "x * 2", the body type is int, and
                    // TResult is then inferred as int.
                    bodyType = GetLambdaBodyType(lambda, parameterTypes, lambda.IsAsync ? typeof(void) : null);
                }
                catch (Exception exception) when (IsExpressionValidationException(exception))
                {
                    return false;
                }
                if (lambda.IsAsync)
                {
                    // An async lambda's result is always ETTask, whatever its block returns.
                    bodyType = typeof(ETTask);
                }
                return bodyType != null && bodyType != typeof(void) && InferGenericTypes(invoke.ReturnType, bodyType, genericParameters, inferred);
            }

            /// <summary>
            /// The type with every inferred method type parameter put in; the ones not yet known
            /// stay open.
            /// </summary>
            private static Type SubstituteGenericArguments(Type type, Type[] genericParameters, Type[] inferred)
            {
                // A method type parameter is replaced by its inferred type if one exists.
                // Otherwise it is returned unchanged and stays open.
                if (type.IsGenericParameter)
                {
                    int index = Array.IndexOf(genericParameters, type);
                    return index >= 0 && inferred[index] != null ? inferred[index] : type;
                }
                if (type.IsArray)
                {
                    Type element = SubstituteGenericArguments(type.GetElementType(), genericParameters, inferred);
                    // Rank 1 uses MakeArrayType() so T[] becomes a normal vector type like int[].
                    // MakeArrayType(1) would build a distinct multi-dimensional type of rank 1.
                    return type.GetArrayRank() == 1 ? element.MakeArrayType() : element.MakeArrayType(type.GetArrayRank());
                }
                if (!type.IsGenericType || !type.ContainsGenericParameters)
                {
                    return type;
                }
                // For example Func<T, List<U>> with only T inferred as int becomes Func<int,
                // List<U>>.
                Type[] arguments = type.GetGenericArguments();
                for (int index = 0; index < arguments.Length; index++)
                {
                    arguments[index] = SubstituteGenericArguments(arguments[index], genericParameters, inferred);
                }
                return type.GetGenericTypeDefinition().MakeGenericType(arguments);
            }

            /// <summary>
            /// A delegate of the type that runs the lambda's text through a closure each time
            /// server code calls it.
            /// </summary>
            private bool TryCreateLambdaDelegate(LambdaSyntax lambda, Type delegateType, out object value)
            {
                value = null;
                // Uses the same stored analysis as scoring, so creating the delegate for the
                // chosen overload does not parse the body again.
                if (!TryAnalyzeLambda(lambda, delegateType, out Type[] parameterTypes, out Type returnType, out _))
                {
                    return false;
                }
                object closure;
                MethodInfo method;
                if (lambda.IsAsync)
                {
                    closure = new AsyncLambdaClosure(m_Context, m_Budget.Options, m_IncludeNonPublic, lambda, parameterTypes);
                    method = s_LambdaAsyncClosureMethods[parameterTypes.Length];
                    // The zero-parameter closure methods have no type arguments. Only the forms
                    // that take parameters need to be made concrete with the parameter types.
                    if (method.IsGenericMethodDefinition)
                    {
                        method = method.MakeGenericMethod(parameterTypes);
                    }
                }
                else if (returnType == typeof(void))
                {
                    closure = new LambdaClosure(m_Context, m_Budget.Options, m_IncludeNonPublic, lambda, parameterTypes, returnType);
                    method = s_LambdaVoidClosureMethods[parameterTypes.Length];
                    if (method.IsGenericMethodDefinition)
                    {
                        method = method.MakeGenericMethod(parameterTypes);
                    }
                }
                else
                {
                    closure = new LambdaClosure(m_Context, m_Budget.Options, m_IncludeNonPublic, lambda, parameterTypes, returnType);
                    // The value forms always take the result type as their last type argument. For
                    // two parameters this is Invoke<T1, T2, TResult> built from [T1, T2, TResult].
                    method = s_LambdaValueClosureMethods[parameterTypes.Length].MakeGenericMethod(parameterTypes.Append(returnType).ToArray());
                }
                // Binds the closure instance as the delegate's target. The chosen method's
                // signature must therefore match the delegate's Invoke.
                value = Delegate.CreateDelegate(delegateType, closure, method);
                return true;
            }

            /// <summary>
            /// LambdaClosure's Invoke / InvokeVoid methods by parameter count (0 to 4); the result
            /// forms take one more type argument than parameters.
            /// </summary>
            private static MethodInfo[] CreateLambdaClosureMethods(string name, bool hasResult)
            {
                MethodInfo[] methods = new MethodInfo[MaxLambdaParameters + 1];
                foreach (MethodInfo method in typeof(LambdaClosure).GetMethods(BindingFlags.Public | BindingFlags.Instance))
                {
                    int parameterCount = method.GetParameters().Length;
                    // Matches by name and by generic arity: parameter count for void forms, one
                    // more for result forms. Each parameter count keeps the last method found, and
                    // slots with no match stay null.
                    if (method.Name == name && method.GetGenericArguments().Length == parameterCount + (hasResult ? 1 : 0))
                    {
                        methods[parameterCount] = method;
                    }
                }
                return methods;
            }

            private static MethodInfo[] CreateAsyncLambdaClosureMethods()
            {
                MethodInfo[] methods = new MethodInfo[MaxLambdaParameters + 1];
                foreach (MethodInfo method in typeof(AsyncLambdaClosure).GetMethods(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Async forms are told apart by name only and stored by parameter count, so
                    // each count needs a single InvokeAsync overload.
                    if (method.Name == nameof(AsyncLambdaClosure.InvokeAsync))
                    {
                        methods[method.GetParameters().Length] = method;
                    }
                }
                return methods;
            }
        }
    }
}
