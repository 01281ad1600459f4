/*
 * Parses the argument lists, index lists and ranges of the REPL expression language, maps supplied
 * arguments onto a method's parameters, infers generic type arguments, and scores and prepares the
 * values for a reflection call. ParseArguments and ParseInvocationArgument turn text into
 * InvocationArgument records (name, ref/out/in modifier, value, lambda, declared out variable or
 * discard), reading and rewinding the shared m_Index cursor over m_Text. CloseGenericMethod,
 * TryScoreArguments and TryPrepareArguments all work from the same mapping produced by
 * TryMapArguments, so a rule changed in one should be mirrored in the others. Closed generic
 * methods are cached in m_Budget.BindingScope, failures included. The diagnostics helpers rank
 * candidate overloads for error text when binding fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider:AReplCommandProvider
    {
        sealed partial class ExpressionParser
        {
            /// <summary>
            /// Returns a closed, callable method or null. A method that is not a generic definition
            /// passes through only when no explicit type arguments were given and it holds no open
            /// generic parameters. A generic definition is closed with explicit type arguments if
            /// they were given, otherwise by inference from the supplied arguments. Every outcome
            /// from the cache check onward, null included, is stored through
            /// CacheClosedGenericMethod, keyed on method, supplied arguments and explicit type
            /// arguments.
            /// </summary>
            private MethodInfo CloseGenericMethod(MethodInfo method, InvocationArgument[] supplied, Type[] genericArguments)
            {
                if (!method.IsGenericMethodDefinition)
                {
                    // For example, a method whose signature still mentions an open type parameter,
                    // or a plain method given explicit type arguments, yields null.
                    return genericArguments == null && !method.ContainsGenericParameters ? method : null;
                }
                ExpressionBindingScope bindingScope = m_Budget.BindingScope;
                // Looks up an earlier outcome for the same method, arguments and type arguments so
                // the work below runs only on a miss.
                if (bindingScope.TryGetClosedGenericMethod(method, supplied, genericArguments, out var closed))
                {
                    return closed;
                }
                if (genericArguments != null)
                {
                    MethodInfo explicitlyClosed = null;
                    // The explicit count must equal the method's arity; for example, Foo<T, U>
                    // given one type argument is rejected and cached as null.
                    if (GetMethodSignature(method).GenericArguments.Length != genericArguments.Length)
                    {
                        bindingScope.CacheClosedGenericMethod(method, supplied, genericArguments, null);
                        return null;
                    }
                    try
                    {
                        // MakeGenericMethod throws ArgumentException when a type argument breaks a
                        // constraint; the catch leaves explicitlyClosed null, so the candidate is
                        // rejected rather than the parse failing.
                        explicitlyClosed = method.MakeGenericMethod(genericArguments);
                    }
                    catch (ArgumentException)
                    {
                    }
                    bindingScope.CacheClosedGenericMethod(method, supplied, genericArguments, explicitlyClosed);
                    return explicitlyClosed;
                }
                MethodSignature signature = GetMethodSignature(method);
                ParameterInfo[] parameters = signature.Parameters;
                // With no parameters there is nothing to infer from, so such a generic method can
                // only be closed with explicit type arguments.
                if (parameters.Length == 0)
                {
                    bindingScope.CacheClosedGenericMethod(method, supplied, null, null);
                    return null;
                }
                bool hasParams = signature.HasParams;
                int[] argumentParameterIndexes = null;
                // A mapping array is built only for params methods or calls with named arguments;
                // in the purely positional case argument i goes to parameter i and
                // argumentParameterIndexes stays null.
                if (hasParams || !HasOnlyPositionalArguments(supplied))
                {
                    if (!TryMapArguments(parameters, supplied, out argumentParameterIndexes))
                    {
                        bindingScope.CacheClosedGenericMethod(method, supplied, null, null);
                        return null;
                    }
                }
                // In the positional case, more arguments than parameters can never fit.
                if (argumentParameterIndexes == null && supplied.Length > parameters.Length)
                {
                    bindingScope.CacheClosedGenericMethod(method, supplied, null, null);
                    return null;
                }
                Type[] genericParameters = signature.GenericArguments;
                Type[] inferredTypes = new Type[genericParameters.Length];
                // First pass infers from ordinary arguments only, so that when lambdas are handled
                // in the second pass the generic parameters fixed here are already in
                // inferredTypes.
                for (int i = 0; i < supplied.Length; i++)
                {
                    int parameterIndex = argumentParameterIndexes == null ? i : argumentParameterIndexes[i];
                    Type parameterType = parameters[parameterIndex].ParameterType;
                    InvocationArgument argument = supplied[i];
                    // On the params parameter, inference targets the element type unless exactly
                    // one argument lands there and it is either named or already an array
                    // assignable to the params type. Because hasParams forces the mapping above,
                    // argumentParameterIndexes is never null when CountMappedArguments is called
                    // here. For example, Foo<T>(params T[] xs) called as Foo(1, 2) maps two
                    // arguments, so T is matched against int.
                    if (hasParams && parameterIndex == parameters.Length - 1
                        && (CountMappedArguments(argumentParameterIndexes, parameterIndex) != 1 || argument.Name == null && !IsDirectParamsArgument(argument, parameterType)))
                    {
                        parameterType = parameterType.GetElementType();
                    }
                    if (!argument.IsLambda)
                    {
                        // Arguments whose type is unknown (null) or void add no constraint; a
                        // conflicting constraint rejects the method.
                        Type suppliedType = GetExpressionType(argument.Value);
                        if (suppliedType != null && suppliedType != typeof(void)
                            && !InferGenericTypes(parameterType, suppliedType, genericParameters, inferredTypes))
                        {
                            bindingScope.CacheClosedGenericMethod(method, supplied, null, null);
                            return null;
                        }
                    }
                }
                // Second pass handles lambda arguments against the types the first pass fixed.
                for (int i = 0; i < supplied.Length; i++)
                {
                    InvocationArgument argument = supplied[i];
                    if (!argument.IsLambda)
                    {
                        continue;
                    }
                    int parameterIndex = argumentParameterIndexes == null ? i : argumentParameterIndexes[i];
                    Type parameterType = parameters[parameterIndex].ParameterType;
                    // Unlike the first pass, a lambda landing on the params parameter is always
                    // matched against the element type.
                    if (hasParams && parameterIndex == parameters.Length - 1)
                    {
                        parameterType = parameterType.GetElementType();
                    }
                    if (!TryInferLambdaGenericTypes(argument.Lambda, parameterType, genericParameters, inferredTypes))
                    {
                        bindingScope.CacheClosedGenericMethod(method, supplied, null, null);
                        return null;
                    }
                }
                // Every generic parameter must end up bound; for example, a T that appears only in
                // the return type stays null and the method is rejected.
                for (int i = 0; i < inferredTypes.Length; i++)
                {
                    if (inferredTypes[i] == null)
                    {
                        bindingScope.CacheClosedGenericMethod(method, supplied, null, null);
                        return null;
                    }
                }
                MethodInfo result = null;
                try
                {
                    // As in the explicit path, a constraint violation leaves result null.
                    result = method.MakeGenericMethod(inferredTypes);
                }
                catch (ArgumentException)
                {
                }
                // Stored with null type arguments, so an inferred result is kept apart from a
                // lookup made with explicit type arguments.
                bindingScope.CacheClosedGenericMethod(method, supplied, null, result);
                return result;
            }
            /// <summary>
            /// Walks parameterType and suppliedType side by side and records into inferredTypes,
            /// index-aligned with genericParameters, the type bound to each generic parameter it
            /// meets. Returns false only on a conflicting binding or a shape mismatch; shapes it
            /// does not inspect are accepted. It is internal static and shares no instance state.
            /// </summary>
            internal static bool InferGenericTypes(Type parameterType, Type suppliedType, Type[] genericParameters, Type[] inferredTypes)
            {
                // A ref/out/in parameter (T&) is matched by its element type.
                if (parameterType.IsByRef)
                {
                    parameterType = parameterType.GetElementType();
                }
                if (parameterType.IsGenericParameter)
                {
                    int index = Array.IndexOf(genericParameters, parameterType);
                    // A generic parameter not in genericParameters, such as one belonging to the
                    // declaring type, imposes nothing here.
                    if (index < 0)
                    {
                        return true;
                    }
                    Type inferred = inferredTypes[index];
                    if (inferred == null)
                    {
                        inferredTypes[index] = suppliedType;
                        return true;
                    }
                    // An existing binding that already accepts the new type is kept. If the new
                    // type is instead a base of the binding, the binding widens: a string then an
                    // object argument for the same T ends with T = object. Unrelated types such as
                    // int and string fail.
                    if (inferred == suppliedType || inferred.IsAssignableFrom(suppliedType))
                    {
                        return true;
                    }
                    if (suppliedType.IsAssignableFrom(inferred))
                    {
                        inferredTypes[index] = suppliedType;
                        return true;
                    }
                    return false;
                }
                // Array shapes must agree in rank before elements are compared: T[] against int[]
                // binds T = int, while T[] against int[,] or List<int> fails.
                if (parameterType.IsArray)
                {
                    return suppliedType.IsArray && parameterType.GetArrayRank() == suppliedType.GetArrayRank()
                        && InferGenericTypes(parameterType.GetElementType(), suppliedType.GetElementType(), genericParameters, inferredTypes);
                }
                // A non-generic, non-array parameter type has no generic parameters to bind;
                // whether the argument converts to it is not checked here.
                if (!parameterType.IsGenericType)
                {
                    return true;
                }
                // For a constructed parameter type such as IEnumerable<T> and a supplied
                // List<int>, FindGenericType locates the matching IEnumerable<int>, and the loop
                // below then binds T = int.
                GenericTypeStructure parameterStructure = GetGenericTypeStructure(parameterType);
                Type fittedSuppliedType = FindGenericType(suppliedType, parameterStructure.GenericTypeDefinition);
                if (fittedSuppliedType == null)
                {
                    return false;
                }
                Type[] parameterArguments = parameterStructure.GenericArguments;
                Type[] suppliedArguments = GetGenericTypeStructure(fittedSuppliedType).GenericArguments;
                // Both argument arrays come from the same generic definition, so their lengths
                // agree and each pair recurses independently.
                for (int i = 0; i < parameterArguments.Length; i++)
                {
                    if (!InferGenericTypes(parameterArguments[i], suppliedArguments[i], genericParameters, inferredTypes))
                    {
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// Finds the constructed form of genericTypeDefinition that type is, implements or
            /// derives from. It checks type itself, then its interfaces when the target is an
            /// interface, then repeats up the base-type chain; it returns null once BaseType is
            /// null.
            /// </summary>
            private static Type FindGenericType(Type type, Type genericTypeDefinition)
            {
                GenericTypeStructure structure = GetGenericTypeStructure(type);
                if (structure.GenericTypeDefinition == genericTypeDefinition)
                {
                    return type;
                }
                if (genericTypeDefinition.IsInterface)
                {
                    foreach (Type interfaceType in structure.Interfaces)
                    {
                        if (GetGenericTypeStructure(interfaceType).GenericTypeDefinition == genericTypeDefinition)
                        {
                            return interfaceType;
                        }
                    }
                }
                return type.BaseType == null ? null : FindGenericType(type.BaseType, genericTypeDefinition);
            }
            /// <summary>
            /// Reads comma-separated index expressions through the closing ']', which it consumes.
            /// Each index must be a value, not a type or an empty result. The one-index case
            /// returns a one-element array without using the builder.
            /// </summary>
            private ExpressionValue[] ParseIndexArguments()
            {
                ExpressionValue firstValue = ParseExpression();
                if (!firstValue.HasValue || firstValue.IsType)
                {
                    throw Error("索引必须是一个值");
                }
                SkipWhitespace();
                if (TryRead(']'))
                {
                    return new[] { firstValue };
                }
                var values = new SmallSequenceBuilder<ExpressionValue>();
                values.Add(firstValue);
                // After an index, anything other than ']' must be a ',', which Expect enforces.
                Expect(',');
                while (true)
                {
                    ExpressionValue value = ParseExpression();
                    if (!value.HasValue || value.IsType)
                    {
                        throw Error("索引必须是一个值");
                    }
                    values.Add(value);
                    SkipWhitespace();
                    if (TryRead(']'))
                    {
                        return values.ToArray();
                    }
                    Expect(',');
                }
            }
            /// <summary>
            /// Same as ParseIndexArguments, but the list ends at the end of the input text instead
            /// of at ']', so it suits text holding nothing but the indices.
            /// </summary>
            private ExpressionValue[] ParseIndexArgumentsOnly()
            {
                ExpressionValue firstValue = ParseExpression();
                if (!firstValue.HasValue || firstValue.IsType)
                {
                    throw Error("索引必须是一个值");
                }
                SkipWhitespace();
                if (IsEnd)
                {
                    return new[] { firstValue };
                }
                var values = new SmallSequenceBuilder<ExpressionValue>();
                values.Add(firstValue);
                Expect(',');
                while (true)
                {
                    ExpressionValue value = ParseExpression();
                    if (!value.HasValue || value.IsType)
                    {
                        throw Error("索引必须是一个值");
                    }
                    values.Add(value);
                    SkipWhitespace();
                    if (IsEnd)
                    {
                        return values.ToArray();
                    }
                    Expect(',');
                }
            }
            /// <summary>
            /// Reads an argument list through the closing ')', which it consumes; "()" returns the
            /// shared empty array and a single argument skips the builder.
            /// </summary>
            private InvocationArgument[] ParseArguments()
            {
                SkipWhitespace();
                if (TryRead(')'))
                {
                    return Array.Empty<InvocationArgument>();
                }
                InvocationArgument firstArgument = ParseInvocationArgument();
                SkipWhitespace();
                if (TryRead(')'))
                {
                    return new[] { firstArgument };
                }
                var arguments = new SmallSequenceBuilder<InvocationArgument>();
                arguments.Add(firstArgument);
                Expect(',');
                while (true)
                {
                    arguments.Add(ParseInvocationArgument());
                    SkipWhitespace();
                    if (TryRead(')'))
                    {
                        return arguments.ToArray();
                    }
                    Expect(',');
                }
            }
            /// <summary>
            /// Parses one argument in order: an optional "name:" prefix, an optional ref/out/in
            /// modifier, then either "out var x", a discard, a by-ref location, a lambda or an
            /// ordinary expression. A plain argument must produce a value; a type or an empty
            /// result throws.
            /// </summary>
            private InvocationArgument ParseInvocationArgument()
            {
                string name = TryParseArgumentName();
                SkipWhitespace();
                InvocationArgumentModifier modifier = InvocationArgumentModifier.None;
                if (TryReadKeyword("ref"))
                {
                    modifier = InvocationArgumentModifier.Ref;
                }
                else if (TryReadKeyword("out"))
                {
                    modifier = InvocationArgumentModifier.Out;
                }
                else if (TryReadKeyword("in"))
                {
                    modifier = InvocationArgumentModifier.In;
                }
                // A modifier must be followed by whitespace before its variable; for example,
                // "out" followed directly by ')' throws.
                if (modifier != InvocationArgumentModifier.None && !SkipRequiredWhitespace())
                {
                    throw Error($"{modifier.ToString().ToLowerInvariant()}参数后缺少变量");
                }
                // "out var x" declares a new variable, so its value is NoValue and only the name
                // is carried; reusing an existing variable name throws and points the user to
                // plain "out x".
                if (modifier == InvocationArgumentModifier.Out && TryReadKeyword("var"))
                {
                    if (!SkipRequiredWhitespace())
                    {
                        throw Error("out var后缺少变量名");
                    }
                    string declaredName = ReadIdentifier();
                    if (m_Context.TryGetVariable(declaredName, out _))
                    {
                        throw Error($"变量 {declaredName} 已存在，请使用out {declaredName}");
                    }
                    return new InvocationArgument(name, modifier, ExpressionValue.NoValue, null, declaredName);
                }
                if (modifier != InvocationArgumentModifier.None)
                {
                    // The location is taken as raw text, up to the next top-level ',' or ')', so
                    // it can be re-parsed as something assignable instead of being evaluated as an
                    // expression.
                    string locationText = ReadInvocationLocationText();
                    if (locationText == "_")
                    {
                        // The discard "_" is only legal with out; "ref _" or "in _" throws.
                        if (modifier != InvocationArgumentModifier.Out)
                        {
                            throw Error("只有out参数可以使用丢弃符号_");
                        }
                        return new InvocationArgument(name, modifier, ExpressionValue.NoValue, null, discard: true);
                    }
                    if (m_SyntaxOnly)
                    {
                        // In syntax-only mode the location is parsed as a plain value by a nested
                        // parser over just the location text, which shares this parser's context,
                        // budget and lambda locals.
                        ExpressionValue syntaxLocation = new ExpressionParser(
                            m_Context, locationText, m_IncludeNonPublic, true, m_Budget, m_LambdaLocals)
                            .ParseValueOnly();
                        return new InvocationArgument(name, modifier, syntaxLocation, null);
                    }
                    AssignmentLocation location = ParseAssignmentLocation(locationText);
                    // The argument carries the location together with its current value, which
                    // by-ref parameters are matched and passed against.
                    return new InvocationArgument(name, modifier, location.Read(), location);
                }
                // A lambda is tried before an ordinary expression, so text that parses as one
                // never reaches ParseExpression.
                if (TryParseLambdaArgument(name, out InvocationArgument lambdaArgument))
                {
                    return lambdaArgument;
                }
                ExpressionValue value = ParseExpression();
                if (!value.HasValue || value.IsType)
                {
                    throw Error("方法参数必须是一个值");
                }
                return new InvocationArgument(name, modifier, value);
            }
            /// <summary>
            /// Parses "a..b", where either side may be left out; without ".." the left operand is
            /// returned as-is, so this level sits just above shift expressions. The right side is
            /// parsed only if the next token can start a unary expression, so "a.." followed by ']'
            /// or ',' gives an open end. A missing side becomes Index.Start or Index.End: "..3"
            /// builds Range(Index.Start, 3).
            /// </summary>
            private ExpressionValue ParseRangeExpression()
            {
                SkipWhitespace();
                // hasLeft is false only when the text starts with "..", so on that path the
                // TryRead below always succeeds.
                bool hasLeft = !IsCurrent("..");
                ExpressionValue leftValue = hasLeft ? ParseShiftExpression() : ExpressionValue.NoValue;
                SkipWhitespace();
                if (!TryRead(".."))
                {
                    return leftValue;
                }
                SkipWhitespace();
                bool hasRight = CanStartUnaryExpression();
                ExpressionValue rightValue = hasRight ? ParseShiftExpression() : ExpressionValue.NoValue;
                // Syntax-only parsing returns a placeholder typed as Range, without converting the
                // operands to Index values.
                if (m_SyntaxOnly)
                {
                    return CreateSyntaxValue(typeof(Range));
                }
                Index start = hasLeft ? ConvertRangeIndex(leftValue, "起始") : Index.Start;
                Index end = hasRight ? ConvertRangeIndex(rightValue, "结束") : Index.End;
                return ExpressionValue.FromValue(new Range(start, end), typeof(Range));
            }
            /// <summary>
            /// Lookahead for a named argument: an identifier followed by ':' is consumed and its
            /// name returned. Otherwise m_Index is rewound so the identifier is parsed again as
            /// part of the expression: "x: 5" yields "x", while "x + 1" yields null with the cursor
            /// back at 'x'.
            /// </summary>
            private string TryParseArgumentName()
            {
                int start = m_Index;
                if (!TryReadIdentifier(out string name))
                {
                    return null;
                }
                SkipWhitespace();
                if (TryRead(':'))
                {
                    return name;
                }
                m_Index = start;
                return null;
            }
            /// <summary>
            /// Scans forward to the first ',' or ')' that is not nested in brackets and not inside
            /// a quote, leaving that terminator unread. Expected closers go on a stack, and quoted
            /// text is skipped with backslash escapes honoured, so "arr[i, j]" or "m(\")\")" stays
            /// whole. Empty text, unclosed brackets or an unterminated quote throw.
            /// </summary>
            private string ReadInvocationLocationText()
            {
                SkipWhitespace();
                int start = m_Index;
                var closers = new Stack<char>();
                char quote = '\0';
                bool escaped = false;
                while (!IsEnd)
                {
                    char current = Current;
                    if (quote != '\0')
                    {
                        m_Index++;
                        if (escaped)
                        {
                            escaped = false;
                        }
                        else if (current == '\\')
                        {
                            escaped = true;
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
                        m_Index++;
                        continue;
                    }
                    if (current == '(' || current == '[' || current == '{')
                    {
                        closers.Push(current == '(' ? ')' : current == '[' ? ']' : '}');
                        m_Index++;
                        continue;
                    }
                    // Only the closer on top of the stack pops it; any other closing character is
                    // stepped over as ordinary text.
                    if (closers.Count > 0 && current == closers.Peek())
                    {
                        closers.Pop();
                        m_Index++;
                        continue;
                    }
                    if (closers.Count == 0 && (current == ',' || current == ')'))
                    {
                        break;
                    }
                    m_Index++;
                }
                string text = m_Text[start..m_Index].Trim();
                if (text.Length == 0 || closers.Count != 0 || quote != '\0')
                {
                    throw Error("ref/out/in参数表达式不完整");
                }
                return text;
            }
            /// <summary>
            /// Checks whether supplied fits the method without converting anything and sums a cost.
            /// A missing parameter filled from its default adds 1, an expanded params array adds 2
            /// plus its elements' costs, and each other argument adds what TryScoreSingleArgument
            /// reports. The rules mirror TryPrepareArguments so that scoring and preparation agree
            /// on which arguments fit.
            /// </summary>
            private bool TryScoreArguments(MethodBase method, InvocationArgument[] supplied, out int score)
            {
                score = 0;
                MethodSignature signature = GetMethodSignature(method);
                ParameterInfo[] parameters = signature.Parameters;
                if (!signature.HasParams && HasOnlyPositionalArguments(supplied))
                {
                    return TryScorePositionalArguments(parameters, supplied, out score);
                }
                if (!TryMapArguments(parameters, supplied, out int[] argumentParameterIndexes))
                {
                    return false;
                }
                for (int parameterIndex = 0; parameterIndex < parameters.Length; parameterIndex++)
                {
                    ParameterInfo parameter = parameters[parameterIndex];
                    int mappedCount = CountMappedArguments(argumentParameterIndexes, parameterIndex);
                    // When the params parameter receives exactly one argument that is named or
                    // already an assignable array, it is passed as the array itself. The
                    // mappedCount == 1 test comes first, so the -1 index returned for an empty
                    // params slot is never used.
                    if (signature.HasParams && parameterIndex == parameters.Length - 1)
                    {
                        Type arrayType = parameter.ParameterType;
                        int mappedIndex = FindMappedArgument(argumentParameterIndexes, parameterIndex);
                        if (mappedCount == 1 && (supplied[mappedIndex].Name != null || IsDirectParamsArgument(supplied[mappedIndex], arrayType)))
                        {
                            if (!TryScoreSingleArgument(supplied[mappedIndex], parameter, out int directParamsCost))
                            {
                                return false;
                            }
                            score += directParamsCost;
                            continue;
                        }
                        // Expanded form: each argument mapped to the params parameter is scored
                        // against the element type and may not carry a modifier. Zero such
                        // arguments is allowed and means an empty array.
                        Type elementType = arrayType.GetElementType();
                        for (int i = 0; i < argumentParameterIndexes.Length; i++)
                        {
                            if (argumentParameterIndexes[i] != parameterIndex)
                            {
                                continue;
                            }
                            InvocationArgument argument = supplied[i];
                            bool compatible = argument.IsLambda
                                ? TryScoreLambdaArgument(argument.Lambda, elementType, out int lambdaParamsCost)
                                : TryScoreExpressionArgument(argument.Value, elementType, out lambdaParamsCost);
                            if (argument.Modifier != InvocationArgumentModifier.None || !compatible)
                            {
                                return false;
                            }
                            score += lambdaParamsCost;
                        }
                        score += 2;
                        continue;
                    }
                    // An unfilled parameter is acceptable only if it declares a default value.
                    if (mappedCount == 0)
                    {
                        if (!parameter.HasDefaultValue)
                        {
                            return false;
                        }
                        score++;
                        continue;
                    }
                    int argumentIndex = FindMappedArgument(argumentParameterIndexes, parameterIndex);
                    if (!TryScoreSingleArgument(supplied[argumentIndex], parameter, out int singleCost))
                    {
                        return false;
                    }
                    score += singleCost;
                }
                return true;
            }
            /// <summary>
            /// Fast path for calls without params or named arguments: argument i is scored against
            /// parameter i, and trailing parameters must have defaults.
            /// </summary>
            private bool TryScorePositionalArguments(
                ParameterInfo[] parameters, InvocationArgument[] supplied, out int score)
            {
                score = 0;
                if (supplied.Length > parameters.Length)
                {
                    return false;
                }
                for (int i = 0; i < parameters.Length; i++)
                {
                    ParameterInfo parameter = parameters[i];
                    if (i >= supplied.Length)
                    {
                        if (!parameter.HasDefaultValue)
                        {
                            return false;
                        }
                        score++;
                    }
                    else if (!TryScoreSingleArgument(supplied[i], parameter, out int singleCost))
                    {
                        return false;
                    }
                    else
                    {
                        score += singleCost;
                    }
                }
                return true;
            }
            /// <summary>
            /// Matches one argument to one non-params parameter by modifier. A by-value parameter
            /// takes a lambda or a plain expression but never a ref/out/in argument. An in
            /// parameter also takes a plain expression. Otherwise the modifiers must be identical:
            /// "out var" and discards always fit, and any other by-ref argument must have exactly
            /// the parameter's element type, with no conversion and a cost of 0.
            /// </summary>
            private bool TryScoreSingleArgument(InvocationArgument argument, ParameterInfo parameter, out int cost)
            {
                cost = 0;
                InvocationArgumentModifier parameterModifier = GetParameterModifier(parameter);
                Type parameterType = parameter.ParameterType.IsByRef
                    ? parameter.ParameterType.GetElementType()
                    : parameter.ParameterType;
                if (parameterModifier == InvocationArgumentModifier.None)
                {
                    if (argument.IsLambda)
                    {
                        return TryScoreLambdaArgument(argument.Lambda, parameterType, out cost);
                    }
                    return argument.Modifier == InvocationArgumentModifier.None
                        && TryScoreExpressionArgument(argument.Value, parameterType, out cost);
                }
                if (parameterModifier == InvocationArgumentModifier.In && argument.Modifier == InvocationArgumentModifier.None)
                {
                    return TryScoreExpressionArgument(argument.Value, parameterType, out cost);
                }
                if (argument.Modifier != parameterModifier)
                {
                    return false;
                }
                if (argument.Modifier == InvocationArgumentModifier.Out
                    && (argument.DeclaredVariableName != null || argument.Discard))
                {
                    return true;
                }
                return GetExpressionType(argument.Value) == parameterType;
            }
            /// <summary>
            /// Builds the object[] for a reflection call, following the same walk as
            /// TryScoreArguments. It also returns writeBackIndexes, which maps each by-ref
            /// parameter needing write-back to the index of its supplied argument (-1 elsewhere)
            /// and is allocated only when such a parameter exists, plus the accumulated cost. It
            /// returns false and leaves prepared null as soon as any argument fails.
            /// </summary>
            private bool TryPrepareArguments(MethodBase method, InvocationArgument[] supplied, out PreparedInvocation prepared)
            {
                prepared = null;
                MethodSignature signature = GetMethodSignature(method);
                ParameterInfo[] parameters = signature.Parameters;
                bool hasParams = signature.HasParams;
                if (!hasParams && HasOnlyPositionalArguments(supplied))
                {
                    return TryPreparePositionalArguments(parameters, supplied, out prepared);
                }
                if (!TryMapArguments(parameters, supplied, out int[] argumentParameterIndexes))
                {
                    return false;
                }
                object[] invokeArguments = parameters.Length == 0 ? Array.Empty<object>() : new object[parameters.Length];
                int[] writeBackIndexes = null;
                int cost = 0;
                for (int parameterIndex = 0; parameterIndex < parameters.Length; parameterIndex++)
                {
                    ParameterInfo parameter = parameters[parameterIndex];
                    int mappedCount = CountMappedArguments(argumentParameterIndexes, parameterIndex);
                    if (hasParams && parameterIndex == parameters.Length - 1)
                    {
                        Type arrayType = parameter.ParameterType;
                        int mappedIndex = FindMappedArgument(argumentParameterIndexes, parameterIndex);
                        // Direct params case: the single array argument fills the parameter
                        // unchanged, with the same write-back handling as an ordinary parameter.
                        if (mappedCount == 1 && (supplied[mappedIndex].Name != null || IsDirectParamsArgument(supplied[mappedIndex], arrayType)))
                        {
                            int paramsArgumentIndex = mappedIndex;
                            if (!TryPrepareSingleArgument(supplied[paramsArgumentIndex], parameter, out invokeArguments[parameterIndex], out int directParamsCost))
                            {
                                return false;
                            }
                            if (RequiresWriteBack(parameter))
                            {
                                writeBackIndexes ??= CreateParameterArgumentIndexes(parameters.Length);
                                writeBackIndexes[parameterIndex] = paramsArgumentIndex;
                            }
                            cost += directParamsCost;
                            continue;
                        }
                        Type elementType = arrayType.GetElementType();
                        // The array is sized to exactly the number of mapped arguments and filled
                        // in supplied order; a lambda element adds no cost here, while a converted
                        // expression adds its conversion cost.
                        Array arrayValue = Array.CreateInstance(elementType, mappedCount);
                        int arrayIndex = 0;
                        for (int i = 0; i < argumentParameterIndexes.Length; i++)
                        {
                            if (argumentParameterIndexes[i] != parameterIndex)
                            {
                                continue;
                            }
                            InvocationArgument argument = supplied[i];
                            int elementCost = 0;
                            bool compatible = argument.IsLambda
                                ? TryCreateLambdaDelegate(argument.Lambda, elementType, out object lambdaValue)
                                : TryConvertExpressionArgument(
                                    argument.Value, elementType, out lambdaValue, out elementCost);
                            if (argument.Modifier != InvocationArgumentModifier.None || !compatible)
                            {
                                return false;
                            }
                            arrayValue.SetValue(lambdaValue, arrayIndex++);
                            cost += elementCost;
                        }
                        invokeArguments[parameterIndex] = arrayValue;
                        cost += 2;
                        continue;
                    }
                    if (mappedCount == 0)
                    {
                        if (!parameter.HasDefaultValue)
                        {
                            return false;
                        }
                        // An omitted optional parameter is passed its declared DefaultValue so the
                        // reflection call receives a full argument array.
                        invokeArguments[parameterIndex] = parameter.DefaultValue;
                        cost++;
                        continue;
                    }
                    int argumentIndex = FindMappedArgument(argumentParameterIndexes, parameterIndex);
                    if (!TryPrepareSingleArgument(supplied[argumentIndex], parameter, out invokeArguments[parameterIndex], out int singleCost))
                    {
                        return false;
                    }
                    if (RequiresWriteBack(parameter))
                    {
                        writeBackIndexes ??= CreateParameterArgumentIndexes(parameters.Length);
                        writeBackIndexes[parameterIndex] = argumentIndex;
                    }
                    cost += singleCost;
                }
                prepared = new PreparedInvocation(invokeArguments, writeBackIndexes, cost);
                return true;
            }
            private static bool HasOnlyPositionalArguments(InvocationArgument[] supplied)
            {
                for (int i = 0; i < supplied.Length; i++)
                {
                    if (supplied[i].Name != null)
                    {
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// Positional counterpart of TryPrepareArguments: argument i fills parameter i,
            /// defaults fill the rest, and write-back indexes are the identity for by-ref
            /// parameters.
            /// </summary>
            private bool TryPreparePositionalArguments(
                ParameterInfo[] parameters,
                InvocationArgument[] supplied,
                out PreparedInvocation prepared)
            {
                prepared = null;
                if (supplied.Length > parameters.Length)
                {
                    return false;
                }
                object[] invokeArguments = parameters.Length == 0
                    ? Array.Empty<object>()
                    : new object[parameters.Length];
                int[] writeBackIndexes = null;
                int cost = 0;
                for (int i = 0; i < parameters.Length; i++)
                {
                    ParameterInfo parameter = parameters[i];
                    if (i >= supplied.Length)
                    {
                        if (!parameter.HasDefaultValue)
                        {
                            return false;
                        }
                        invokeArguments[i] = parameter.DefaultValue;
                        cost++;
                        continue;
                    }
                    if (!TryPrepareSingleArgument(supplied[i], parameter, out invokeArguments[i], out int singleCost))
                    {
                        return false;
                    }
                    if (RequiresWriteBack(parameter))
                    {
                        writeBackIndexes ??= CreateParameterArgumentIndexes(parameters.Length);
                        writeBackIndexes[i] = i;
                    }
                    cost += singleCost;
                }
                prepared = new PreparedInvocation(invokeArguments, writeBackIndexes, cost);
                return true;
            }
            /// <summary>
            /// The -1 fill marks parameters with nothing to write back.
            /// </summary>
            private static int[] CreateParameterArgumentIndexes(int parameterCount)
            {
                int[] indexes = new int[parameterCount];
                Array.Fill(indexes, -1);
                return indexes;
            }
            private static bool RequiresWriteBack(ParameterInfo parameter)
            {
                // ref and out parameters need their results copied back after the call; a pure in
                // parameter (IsIn without IsOut) does not.
                return parameter.ParameterType.IsByRef && (!parameter.IsIn || parameter.IsOut);
            }
            /// <summary>
            /// Assigns each supplied argument a parameter index. A named argument is found by
            /// exact, case-sensitive name. Once a named argument sits out of its positional slot, a
            /// later positional argument is rejected. The params parameter, when last, may receive
            /// any number of arguments; any other parameter may receive only one. For M(int a, int
            /// b, params int[] rest), (1, 2, 3, 4) maps to [0, 1, 2, 2], (a: 1, 2) to [0, 1], and
            /// (b: 1, 2) fails.
            /// </summary>
            private static bool TryMapArguments(
                ParameterInfo[] parameters,
                InvocationArgument[] supplied,
                out int[] argumentParameterIndexes)
            {
                argumentParameterIndexes = supplied.Length == 0 ? Array.Empty<int>() : new int[supplied.Length];
                // params is detected here from ParamArrayAttribute on the last parameter, not from
                // the method signature.
                bool hasParams = parameters.Length > 0 && parameters[^1].IsDefined(typeof(ParamArrayAttribute), false);
                int nextPositionalIndex = 0;
                bool positionalStopped = false;
                for (int argumentIndex = 0; argumentIndex < supplied.Length; argumentIndex++)
                {
                    InvocationArgument argument = supplied[argumentIndex];
                    int parameterIndex;
                    if (argument.Name != null)
                    {
                        parameterIndex = FindParameter(parameters, argument.Name);
                        if (parameterIndex < 0 || IsParameterMapped(
                            argumentParameterIndexes, argumentIndex, parameterIndex))
                        {
                            return false;
                        }
                        // A named argument that lands on the next positional slot keeps positional
                        // order going; nextPositionalIndex never moves past the params parameter,
                        // so later positional arguments keep joining it.
                        if (parameterIndex != nextPositionalIndex)
                        {
                            positionalStopped = true;
                        }
                        else if (!hasParams || parameterIndex != parameters.Length - 1)
                        {
                            nextPositionalIndex++;
                        }
                    }
                    else
                    {
                        if (positionalStopped)
                        {
                            return false;
                        }
                        // Skips slots already claimed by earlier arguments, stopping at the params
                        // parameter, which may be claimed repeatedly.
                        while (nextPositionalIndex < parameters.Length
                            && IsParameterMapped(argumentParameterIndexes, argumentIndex, nextPositionalIndex)
                            && (!hasParams || nextPositionalIndex != parameters.Length - 1))
                        {
                            nextPositionalIndex++;
                        }
                        if (nextPositionalIndex >= parameters.Length)
                        {
                            return false;
                        }
                        parameterIndex = nextPositionalIndex;
                        if (!hasParams || parameterIndex != parameters.Length - 1)
                        {
                            nextPositionalIndex++;
                        }
                    }
                    // Rejects a second argument for any parameter other than params.
                    if ((!hasParams || parameterIndex != parameters.Length - 1)
                        && IsParameterMapped(argumentParameterIndexes, argumentIndex, parameterIndex))
                    {
                        return false;
                    }
                    argumentParameterIndexes[argumentIndex] = parameterIndex;
                }
                return true;
            }
            private static int FindParameter(ParameterInfo[] parameters, string name)
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (string.Equals(parameters[i].Name, name, StringComparison.Ordinal))
                    {
                        return i;
                    }
                }
                return -1;
            }
            /// <summary>
            /// Only the first mappedArgumentCount entries have been assigned; the rest still hold 0
            /// and would falsely match parameter 0.
            /// </summary>
            private static bool IsParameterMapped(int[] argumentParameterIndexes, int mappedArgumentCount, int parameterIndex)
            {
                for (int i = 0; i < mappedArgumentCount; i++)
                {
                    if (argumentParameterIndexes[i] == parameterIndex)
                    {
                        return true;
                    }
                }
                return false;
            }
            private static int CountMappedArguments(int[] argumentParameterIndexes, int parameterIndex)
            {
                int count = 0;
                for (int i = 0; i < argumentParameterIndexes.Length; i++)
                {
                    if (argumentParameterIndexes[i] == parameterIndex)
                    {
                        count++;
                    }
                }
                return count;
            }
            private static int FindMappedArgument(int[] argumentParameterIndexes, int parameterIndex)
            {
                for (int i = 0; i < argumentParameterIndexes.Length; i++)
                {
                    if (argumentParameterIndexes[i] == parameterIndex)
                    {
                        return i;
                    }
                }
                return -1;
            }
            /// <summary>
            /// An argument whose static type is assignable to the params array type is passed as
            /// the array itself; an argument of unknown type is not.
            /// </summary>
            private static bool IsDirectParamsArgument(InvocationArgument argument, Type arrayType)
            {
                Type argumentType = GetExpressionType(argument.Value);
                return argumentType != null && arrayType.IsAssignableFrom(argumentType);
            }
            /// <summary>
            /// Produces the value to place in the invocation array under the same matching rules as
            /// TryScoreSingleArgument. By-value and in parameters receive a lambda delegate or a
            /// converted expression value. A matching by-ref argument passes its current value, and
            /// only when its type equals the parameter's element type exactly.
            /// </summary>
            private bool TryPrepareSingleArgument(
                InvocationArgument argument,
                ParameterInfo parameter,
                out object value,
                out int cost)
            {
                value = null;
                cost = 0;
                InvocationArgumentModifier parameterModifier = GetParameterModifier(parameter);
                Type parameterType = parameter.ParameterType.IsByRef
                    ? parameter.ParameterType.GetElementType()
                    : parameter.ParameterType;

                if (parameterModifier == InvocationArgumentModifier.None)
                {
                    if (argument.IsLambda)
                    {
                        return TryCreateLambdaDelegate(argument.Lambda, parameterType, out value);
                    }
                    return argument.Modifier == InvocationArgumentModifier.None
                        && TryConvertExpressionArgument(
                            argument.Value, parameterType, out value, out cost);
                }
                if (parameterModifier == InvocationArgumentModifier.In
                    && argument.Modifier == InvocationArgumentModifier.None)
                {
                    return TryConvertExpressionArgument(
                        argument.Value,
                        parameterType,
                        out value,
                        out cost);
                }
                if (argument.Modifier != parameterModifier)
                {
                    return false;
                }
                // An "out var" or a discard has no current value, so the slot gets a placeholder:
                // a default instance for value types and null otherwise.
                if (argument.Modifier == InvocationArgumentModifier.Out
                    && (argument.DeclaredVariableName != null || argument.Discard))
                {
                    value = parameterType.IsValueType ? Activator.CreateInstance(parameterType) : null;
                    return true;
                }
                if (GetExpressionType(argument.Value) != parameterType)
                {
                    return false;
                }
                value = argument.Value.Value;
                return true;
            }
            /// <summary>
            /// Classifies a parameter by its flags: not by-ref is None, IsOut without IsIn is Out,
            /// IsIn without IsOut is In, and any other by-ref parameter, including one with both
            /// flags set, is Ref.
            /// </summary>
            private static InvocationArgumentModifier GetParameterModifier(ParameterInfo parameter)
            {
                if (!parameter.ParameterType.IsByRef)
                {
                    return InvocationArgumentModifier.None;
                }
                if (parameter.IsOut && !parameter.IsIn)
                {
                    return InvocationArgumentModifier.Out;
                }
                return parameter.IsIn && !parameter.IsOut ? InvocationArgumentModifier.In : InvocationArgumentModifier.Ref;
            }
            /// <summary>
            /// Appends a ranking of the given candidates to a binding-failure message, treating
            /// none of them as extension methods.
            /// </summary>
            private string AppendOverloadFailureDiagnostics(
                string message,
                IEnumerable<MethodBase> candidates,
                InvocationArgument[] supplied,
                Type[] genericArguments)
            {
                var rankedCandidates = new List<OverloadDiagnosticCandidate>();
                AddOverloadDiagnosticCandidates(
                    rankedCandidates, candidates, supplied, genericArguments, false);
                return AppendRankedOverloadFailureDiagnostics(message, rankedCandidates);
            }
            /// <summary>
            /// Like AppendOverloadFailureDiagnostics, but it also ranks extension-method candidates
            /// against their own argument list, so ordinary and extension overloads are listed
            /// together.
            /// </summary>
            private string AppendMethodOverloadFailureDiagnostics(
                string message,
                IEnumerable<MethodBase> candidates,
                InvocationArgument[] supplied,
                IEnumerable<MethodBase> extensionCandidates,
                InvocationArgument[] extensionSupplied,
                Type[] genericArguments)
            {
                var rankedCandidates = new List<OverloadDiagnosticCandidate>();
                AddOverloadDiagnosticCandidates(
                    rankedCandidates, candidates, supplied, genericArguments, false);
                // Extension candidates are included only when an extension argument list was
                // supplied.
                if (extensionSupplied != null)
                {
                    AddOverloadDiagnosticCandidates(
                        rankedCandidates,
                        extensionCandidates,
                        extensionSupplied,
                        genericArguments,
                        true);
                }
                return AppendRankedOverloadFailureDiagnostics(message, rankedCandidates);
            }
            /// <summary>
            /// Adds one ranked entry per candidate, holding its failure score, its formatted
            /// signature and a sort key. For extension methods the flag is true and the score call
            /// receives 1 instead of 0. Ordering and rendering happen in
            /// AppendRankedOverloadFailureDiagnostics.
            /// </summary>
            private void AddOverloadDiagnosticCandidates(
                ICollection<OverloadDiagnosticCandidate> rankedCandidates,
                IEnumerable<MethodBase> candidates,
                InvocationArgument[] supplied,
                Type[] genericArguments,
                bool extensionMethod)
            {
                foreach (MethodBase candidate in candidates)
                {
                    rankedCandidates.Add(new OverloadDiagnosticCandidate(
                        candidate,
                        supplied,
                        extensionMethod,
                        ScoreOverloadFailureCandidate(
                            candidate,
                            supplied,
                            genericArguments,
                            extensionMethod ? 1 : 0),
                        FormatOverloadCandidate(candidate, extensionMethod),
                        GetOverloadDiagnosticSortKey(candidate),
                        genericArguments));
                }
            }
        }
    }
}
