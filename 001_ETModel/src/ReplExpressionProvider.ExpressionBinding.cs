/*
 * Binds console calls to reflection members and explains binding failures. Invoke works in a fixed
 * order: methods on the receiver's binding type, then extension methods from the session's binding
 * scope with the receiver as argument 0, then a delegate-typed field or property through
 * InvokeDelegate. Every path goes through SelectOverload, which closes generic methods, scores
 * argument conversions and keeps the cheapest, most specific candidate. When nothing is executed,
 * only result types come back, as placeholder values; otherwise the prepared values are passed and
 * then written back so ref/out variables update. Failures throw messages listing tied candidates,
 * or failed ones ranked by how near they came.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        /// <summary>
        /// Method, delegate and constructor binding: overload choice by argument cost and
        /// specificity, extension methods after instance methods, and the diagnostics printed when
        /// nothing or more than one candidate fits.
        /// </summary>
        private sealed partial class ExpressionParser
        {
            /// <summary>
            /// Calls target.name&lt;genericArguments&gt;(arguments): static methods on a type,
            /// instance methods on a value, then extension methods of the imported namespaces,
            /// then a delegate field or property of that name. With evaluate false (a skipped
            /// null-conditional chain) only the result type is worked out.
            /// </summary>
            private ExpressionValue Invoke(ExpressionValue target, string methodName, Type[] genericArguments, InvocationArgument[] arguments, bool evaluate = true)
            {
                // A type target (Type.Method) binds only static methods; a value target binds
                // instance methods and can fall through to extensions.
                bool staticCall = target.IsType;
                // execute is false either when this call lies in a skipped branch or when the
                // whole parse only checks syntax; either way nothing is invoked.
                bool execute = evaluate && !m_SyntaxOnly;
                Type targetType = GetExpressionType(target);
                // For a Nullable<T> receiver the call binds on T, the way C# reaches members of
                // the underlying value.
                Type nullableUnderlying = staticCall || targetType == null ? null : Nullable.GetUnderlyingType(targetType);
                if (nullableUnderlying != null)
                {
                    // A null Nullable<T> still answers these three methods as C# does: ToString
                    // gives "", GetHashCode gives 0, and Equals(x) is true only when x is null, so
                    // ((int?)null).Equals(null) gives true. Any other method continues with the
                    // null value.
                    if (execute && target.Value == null && arguments.Length <= 1 && (methodName == "ToString" || methodName == "GetHashCode" || methodName == "Equals"))
                    {
                        return methodName == "ToString" ? ExpressionValue.FromValue(string.Empty, typeof(string))
                            : methodName == "GetHashCode" ? ExpressionValue.FromValue(0, typeof(int))
                            : ExpressionValue.FromValue(arguments.Length == 1 && arguments[0].Value.Value == null, typeof(bool));
                    }
                    // The syntax placeholder is replaced by one of the underlying type so later
                    // lookups see T; a real value is rewrapped with T as its declared type, since
                    // a boxed Nullable is already a T or null.
                    target = ReferenceEquals(target.Value, s_SyntaxOnlyValue) ? CreateSyntaxValue(nullableUnderlying) : ExpressionValue.FromValue(target.Value, nullableUnderlying);
                }
                Type bindingType = GetBindingType(target, m_IncludeNonPublic);
                MethodInfo[] methods = FindInvocableMethods(bindingType, methodName, staticCall);
                MethodInfo selected = null;
                PreparedInvocation prepared = null;
                bool extension = false;
                if (methods.Length > 0)
                {
                    // A tie among the receiver's own overloads is reported at once, and extensions
                    // are not tried.
                    SelectOverload(methods, arguments, genericArguments, out selected, out prepared, out List<MethodInfo> tied);
                    if (tied != null)
                    {
                        throw Error(AppendAmbiguousOverloadCandidates($"方法 {FormatDiagnosticType(bindingType)}.{methodName} 存在无法确定的重载", tied));
                    }
                }
                MethodInfo[] extensions = Array.Empty<MethodInfo>();
                InvocationArgument[] extensionArguments = null;
                // Extensions are tried whenever no instance method was selected, including when
                // methods of that name exist but none took the arguments; they are never tried for
                // static calls.
                if (selected == null && !staticCall)
                {
                    extensions = m_Budget.BindingScope.GetExtensionMethods(methodName, bindingType, m_IncludeNonPublic, true);
                    if (extensions.Length > 0)
                    {
                        extensionArguments = new InvocationArgument[arguments.Length + 1];
                        // The receiver becomes argument 0, typed as the binding type, so the
                        // extension's this-parameter is matched like any other parameter. The
                        // caller's arguments shift right by one, so list.Where(f) binds as
                        // Where(list, f).
                        extensionArguments[0] = InvocationArgument.FromValue(target.WithDeclaredType(bindingType));
                        Array.Copy(arguments, 0, extensionArguments, 1, arguments.Length);
                        SelectOverload(extensions, extensionArguments, genericArguments, out selected, out prepared, out List<MethodInfo> tiedExtensions);
                        if (tiedExtensions != null)
                        {
                            throw Error(AppendAmbiguousOverloadCandidates($"扩展方法 {methodName} 存在无法确定的重载", tiedExtensions));
                        }
                        // extension later decides two things: the instance slot passed is null,
                        // and write-back uses the shifted argument array.
                        extension = selected != null;
                    }
                }
                // A delegate member is reached only when no method or extension of that name
                // exists at all and no type arguments were written; a same-named method whose
                // arguments do not fit produces an error instead.
                if (selected == null && methods.Length == 0 && extensions.Length == 0 && genericArguments == null && HasDelegateMember(target, bindingType, methodName))
                {
                    return InvokeDelegate(GetMember(target, methodName, evaluate), arguments);
                }
                if (selected == null)
                {
                    string visibility = m_IncludeNonPublic ? "" : "公开";
                    // There are two distinct errors: no member of that name (with similar-name
                    // suggestions), or members that exist but none fits (with a reason for each
                    // candidate).
                    if (methods.Length == 0 && extensions.Length == 0)
                    {
                        string message = $"类型 {FormatDiagnosticType(bindingType)} 中不存在名为 {methodName} 的{visibility}{(staticCall ? "静态" : "")}方法";
                        throw Error(AppendNameSuggestions(message, "方法", FindSimilarMethodNames(m_Budget.BindingScope, bindingType, methodName,
                            m_IncludeNonPublic, staticCall, staticCall ? null : bindingType)));
                    }
                    throw Error(AppendMethodOverloadFailureDiagnostics($"找不到匹配参数的{visibility}方法 {FormatDiagnosticType(bindingType)}.{methodName}",
                        methods, arguments, extensions, extensionArguments, genericArguments));
                }
                if (!execute)
                {
                    // selected is already the closed generic method, so the placeholder has the
                    // closed return type.
                    return selected.ReturnType == typeof(void) ? ExpressionValue.NoValue : CreateSyntaxValue(selected.ReturnType);
                }
                // Extension methods are static, so the instance slot is null and the receiver
                // travels as the first prepared value.
                object result = InvokeMember(selected, extension ? null : target.Value, prepared.Values);
                // Write-back must use the same argument array the method was bound with, so that
                // ref/out positions line up; for extensions this is the shifted array.
                prepared.WriteBack(m_Context, selected, extension ? extensionArguments : arguments);
                // The result is typed by the declared return type, not its runtime type; a method
                // declared to return object that returns a string stays object for further
                // binding.
                return selected.ReturnType == typeof(void) ? ExpressionValue.NoValue : ExpressionValue.FromValue(result, selected.ReturnType);
            }

            /// <summary>
            /// An interface's methods include those of the interfaces it extends and of object.
            /// </summary>
            private MethodInfo[] FindInvocableMethods(Type type, string methodName, bool staticCall)
            {
                MethodInfo[] methods = FindMethods(type, methodName, m_IncludeNonPublic, staticCall);
                // Reflection lookups on an interface do not include the members of its base
                // interfaces or of object, so these are added below; Distinct drops a method
                // reached twice through a shared base interface.
                if (!type.IsInterface || staticCall)
                {
                    return methods;
                }
                IEnumerable<MethodInfo> inherited = type.GetInterfaces().Append(typeof(object))
                    .SelectMany(owner => FindMethods(owner, methodName, m_IncludeNonPublic, false));
                return methods.Concat(inherited).Distinct().ToArray();
            }

            private bool HasDelegateMember(ExpressionValue target, Type type, string name)
            {
                // The field is checked first, then the first property of that name; whether static
                // or instance members are searched follows whether the target is a type.
                Type memberType = FindField(type, name, m_IncludeNonPublic, target.IsType)?.FieldType
                    ?? FindProperties(type, name, m_IncludeNonPublic, target.IsType).FirstOrDefault()?.PropertyType;
                return memberType != null && typeof(Delegate).IsAssignableFrom(memberType);
            }

            /// <summary>
            /// value(arguments) for a delegate value, bound by its Invoke signature.
            /// </summary>
            private ExpressionValue InvokeDelegate(ExpressionValue target, InvocationArgument[] arguments)
            {
                // A type name, or an expression with no value such as a void call, cannot be
                // invoked.
                if (!target.HasValue || target.IsType)
                {
                    throw Error(target.IsType ? $"类型 {FormatDiagnosticType(target.Type)} 不能像方法一样调用" : "调用目标没有值");
                }
                Type delegateType = GetExpressionType(target);
                bool real = !m_SyntaxOnly && !ReferenceEquals(target.Value, s_SyntaxOnlyValue);
                // When the declared type is only Delegate, MulticastDelegate or object, the
                // runtime delegate type supplies a concrete Invoke signature; this works only with
                // a real value.
                if ((delegateType == typeof(Delegate) || delegateType == typeof(MulticastDelegate) || delegateType == typeof(object)) && real && target.Value is Delegate)
                {
                    delegateType = target.Value.GetType();
                }
                // Delegate and MulticastDelegate have no typed Invoke to bind against, so they are
                // rejected here along with any type that is not a delegate.
                if (delegateType == null || !typeof(Delegate).IsAssignableFrom(delegateType) || delegateType == typeof(Delegate) || delegateType == typeof(MulticastDelegate))
                {
                    throw Error($"类型 {FormatDiagnosticType(delegateType)} 不是委托，不能直接调用");
                }
                MethodInfo invoke = delegateType.GetMethod("Invoke");
                // Binding against the single Invoke method reuses the overload logic for
                // conversions, optional parameters and ref/out. With one candidate, no tie is
                // possible.
                SelectMethod(new[] { invoke }, arguments, null, out MethodInfo selected, out PreparedInvocation prepared, out _);
                if (selected == null)
                {
                    throw Error(AppendOverloadFailureDiagnostics($"委托 {FormatDiagnosticType(delegateType)} 参数不匹配", new[] { invoke }, arguments, null));
                }
                // The syntax-only return comes before the null test, so a null delegate is
                // reported only when it is actually called.
                if (!real)
                {
                    return invoke.ReturnType == typeof(void) ? ExpressionValue.NoValue : CreateSyntaxValue(invoke.ReturnType);
                }
                if (target.Value == null)
                {
                    throw Error("不能调用null委托");
                }
                object result = InvokeMember(invoke, target.Value, prepared.Values);
                prepared.WriteBack(m_Context, invoke, arguments);
                return invoke.ReturnType == typeof(void) ? ExpressionValue.NoValue : ExpressionValue.FromValue(result, invoke.ReturnType);
            }

            /// <summary>
            /// Reduces the tie list to a flag for callers that do not list the tied candidates.
            /// </summary>
            private void SelectMethod(IEnumerable<MethodInfo> candidates, InvocationArgument[] supplied, Type[] genericArguments,
                out MethodInfo selected, out PreparedInvocation prepared, out bool ambiguous)
            {
                SelectOverload(candidates, supplied, genericArguments, out selected, out prepared, out List<MethodInfo> tied);
                ambiguous = tied != null;
            }

            /// <summary>
            /// Constructors take no explicit type arguments, so null is passed; the tie list is
            /// handed back for diagnostics.
            /// </summary>
            private void SelectConstructor(IEnumerable<ConstructorInfo> candidates, InvocationArgument[] supplied,
                out ConstructorInfo selected, out PreparedInvocation prepared, out bool ambiguous, out IReadOnlyList<ConstructorInfo> tiedCandidates)
            {
                SelectOverload(candidates, supplied, null, out selected, out prepared, out List<ConstructorInfo> tied);
                ambiguous = tied != null;
                tiedCandidates = tied;
            }

            /// <summary>
            /// Generic methods are closed first (from explicit type arguments or by inference);
            /// the candidates that take the arguments are scored and the cheapest wins. Among equal
            /// scores the one more specific than every other wins, else all of them are returned in
            /// tied and nothing is selected. The winner's argument values are prepared unless only
            /// the syntax is checked.
            /// </summary>
            private void SelectOverload<T>(IEnumerable<T> candidates, InvocationArgument[] supplied, Type[] genericArguments,
                out T selected, out PreparedInvocation prepared, out List<T> tied) where T : MethodBase
            {
                selected = null;
                prepared = null;
                tied = null;
                List<T> best = new List<T>();
                int bestScore = int.MaxValue;
                foreach (T candidate in candidates)
                {
                    MethodBase usable = candidate;
                    if (candidate is MethodInfo method)
                    {
                        // Generic definitions are closed here; a null result means the candidate
                        // cannot take these arguments.
                        usable = CloseGenericMethod(method, supplied, genericArguments);
                    }
                    else if (genericArguments != null)
                    {
                        // Written type arguments rule out any non-method candidate, such as a
                        // constructor.
                        usable = null;
                    }
                    // A costlier candidate is skipped at once; one with an equal score joins the
                    // current best set.
                    if (usable == null || !TryScoreArguments(usable, supplied, out int score) || score > bestScore)
                    {
                        continue;
                    }
                    // With scores 3, 1, 1, the first candidate starts the set at 3, the second
                    // clears it and sets the best score to 1, and the third joins, leaving two
                    // tied.
                    if (score < bestScore)
                    {
                        best.Clear();
                        bestScore = score;
                    }
                    // Each closed member is kept only once in the set.
                    if (!best.Contains((T)usable))
                    {
                        best.Add((T)usable);
                    }
                }
                if (best.Count == 0)
                {
                    return;
                }
                foreach (T candidate in best)
                {
                    // The winner must be more specific than every other candidate in the set. If
                    // two are equally specific neither wins, and the whole set is returned as
                    // tied.
                    if (best.All(other => other == candidate || CompareMethodSpecificity(candidate, other, supplied) > 0))
                    {
                        selected = candidate;
                        break;
                    }
                }
                if (selected == null)
                {
                    tied = best;
                    return;
                }
                // If preparing the values fails, selected becomes null while tied stays null, so
                // callers report no match rather than ambiguity.
                if (!m_SyntaxOnly && !TryPrepareArguments(selected, supplied, out prepared))
                {
                    selected = null;
                }
            }

            #region 重载诊断

            internal static string FormatDiagnosticType(Type type)
            {
                // A null type prints as "null" so that the message still reads.
                return type == null ? "null" : PrettyPrinter.FormatType(type);
            }

            private static string AppendAmbiguousOverloadCandidates(string message, IEnumerable<MethodBase> candidates)
            {
                // Candidates are sorted ordinally so the message does not depend on reflection
                // order; extension candidates show this on their first parameter.
                return message + "；并列候选：" + string.Join("；", candidates
                    .Select(candidate => FormatOverloadCandidate(candidate, candidate.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false)))
                    .OrderBy(text => text, StringComparer.Ordinal));
            }

            /// <summary>
            /// Lists the candidates, nearest first, each with the main reason it failed.
            /// </summary>
            private string AppendRankedOverloadFailureDiagnostics(string message, List<OverloadDiagnosticCandidate> candidates)
            {
                if (candidates.Count == 0)
                {
                    return message;
                }
                // The sort puts the candidate that came closest first.
                candidates.Sort(CompareOverloadDiagnosticCandidates);
                StringBuilder builder = new StringBuilder(message).Append("；候选：");
                for (int index = 0; index < candidates.Count; index++)
                {
                    if (index > 0)
                    {
                        builder.Append('；');
                    }
                    builder.Append(candidates[index].Display);
                    string reason = DescribeOverloadFailure(candidates[index]);
                    if (reason != null)
                    {
                        builder.Append('（').Append(reason).Append('）');
                    }
                }
                return builder.ToString();
            }

            /// <summary>
            /// Candidates are ordered by how early they failed: generic closing, unknown names,
            /// argument mapping, count range, missing required parameters, ref/out modifiers. Next,
            /// more matched arguments and a later first failure rank nearer, which is why b comes
            /// before a in those two comparisons. The last ties are parameter-count distance,
            /// params use, conversion cost and the signature text, so the order is total.
            /// </summary>
            private static int CompareOverloadDiagnosticCandidates(OverloadDiagnosticCandidate left, OverloadDiagnosticCandidate right)
            {
                OverloadDiagnosticScore a = left.Score;
                OverloadDiagnosticScore b = right.Score;
                int comparison = a.GenericPenalty.CompareTo(b.GenericPenalty);
                if (comparison == 0) comparison = a.NamedMismatchCount.CompareTo(b.NamedMismatchCount);
                if (comparison == 0) comparison = a.MappingPenalty.CompareTo(b.MappingPenalty);
                if (comparison == 0) comparison = a.ArgumentRangeDistance.CompareTo(b.ArgumentRangeDistance);
                if (comparison == 0) comparison = a.MissingRequiredCount.CompareTo(b.MissingRequiredCount);
                if (comparison == 0) comparison = a.ModifierMismatchCount.CompareTo(b.ModifierMismatchCount);
                if (comparison == 0) comparison = b.MatchedArgumentCount.CompareTo(a.MatchedArgumentCount);
                if (comparison == 0) comparison = b.FirstFailureArgumentIndex.CompareTo(a.FirstFailureArgumentIndex);
                if (comparison == 0) comparison = a.ParameterCountDistance.CompareTo(b.ParameterCountDistance);
                if (comparison == 0) comparison = a.ParamsPenalty.CompareTo(b.ParamsPenalty);
                if (comparison == 0) comparison = a.ConversionCost.CompareTo(b.ConversionCost);
                return comparison != 0 ? comparison : string.CompareOrdinal(left.SortKey, right.SortKey);
            }

            /// <summary>
            /// Names only the first problem, in the same priority as the sort, so the reason shown
            /// matches the candidate's rank.
            /// </summary>
            private string DescribeOverloadFailure(OverloadDiagnosticCandidate candidate)
            {
                OverloadDiagnosticScore score = candidate.Score;
                if (score.GenericPenalty > 0)
                    return "无法推断或构造泛型参数";
                if (score.NamedMismatchCount > 0)
                    return "命名参数不存在";
                if (score.MappingPenalty > 0)
                    return "参数位置或命名不匹配";
                if (score.ArgumentRangeDistance > 0)
                    return "参数数量不匹配";
                if (score.MissingRequiredCount > 0)
                    return $"缺少{score.MissingRequiredCount}个必需参数";
                if (score.ModifierMismatchCount > 0)
                    return "ref/out/in修饰不匹配";
                // offset skips the receiver in Supplied for extension methods.
                // FirstFailureArgumentIndex was already shifted down during scoring, so -1 means
                // the receiver itself failed.
                int offset = candidate.ExtensionMethod ? 1 : 0;
                if (score.FirstFailureArgumentIndex < 0)
                    return "接收者类型不匹配";
                // When no argument failed, the index plus offset equals the supplied length and no
                // reason is added.
                if (score.FirstFailureArgumentIndex + offset >= candidate.Supplied.Length)
                    return null;
                InvocationArgument argument = candidate.Supplied[score.FirstFailureArgumentIndex + offset];
                // The position is 1-based and excludes the receiver; the first of the caller's
                // arguments reads as argument 1 even for an extension method.
                string reason = $"第{score.FirstFailureArgumentIndex + 1}个参数类型不匹配";
                // A lambda has no type of its own, so its reason comes from testing it against the
                // parameter type. Its full-width semicolons become commas so they do not look like
                // separators between candidates.
                if (argument.IsLambda)
                {
                    Type parameterType = GetDiagnosticParameterType(candidate, score.FirstFailureArgumentIndex + offset);
                    if (parameterType != null && argument.Lambda.TryGetFailure(parameterType, out string lambdaReason))
                        reason += "：" + lambdaReason.Replace('；', '，');
                }
                else
                {
                    reason += "，实际为 " + FormatDiagnosticType(GetExpressionType(argument.Value));
                }
                return reason;
            }

            private Type GetDiagnosticParameterType(OverloadDiagnosticCandidate candidate, int argumentIndex)
            {
                MethodBase method = candidate.Method;
                // A generic definition must be closed to know the parameter type at that position;
                // if closing fails, no lambda detail is given.
                if (method is MethodInfo generic && generic.IsGenericMethodDefinition)
                {
                    method = CloseGenericMethod(generic, candidate.Supplied, candidate.GenericArguments);
                }
                return method == null ? null : GetEffectiveParameterType(method, argumentIndex, candidate.Supplied);
            }

            /// <summary>
            /// How near a failed candidate came: generic closing, names, argument count, required
            /// parameters, modifiers, and how many arguments (from the left) fit. For an extension
            /// method the receiver argument is not counted as one of the caller's arguments.
            /// </summary>
            private OverloadDiagnosticScore ScoreOverloadFailureCandidate(MethodBase candidate, InvocationArgument[] supplied, Type[] genericArguments, int receiverOffset)
            {
                int genericPenalty = 0;
                MethodBase method = candidate;
                // A failed close only adds the penalty; scoring continues on the open definition
                // so the other counts are still filled in.
                if (candidate is MethodInfo methodInfo && (methodInfo.IsGenericMethodDefinition || genericArguments != null))
                {
                    MethodInfo closed = CloseGenericMethod(methodInfo, supplied, genericArguments);
                    if (closed == null)
                    {
                        genericPenalty = 1;
                    }
                    else
                    {
                        method = closed;
                    }
                }
                MethodSignature signature = GetMethodSignature(method);
                ParameterInfo[] parameters = signature.Parameters;
                int last = parameters.Length - 1;
                // Defaulted parameters and the params array are not required; (int a, int b = 0,
                // params string[] c) gives required 1 and no maximum.
                int required = parameters.Count(parameter => !parameter.HasDefaultValue) - (signature.HasParams ? 1 : 0);
                int maximum = signature.HasParams ? int.MaxValue : parameters.Length;
                // This is the distance from the allowed range: with required 2 and maximum 3, one
                // argument gives 1 and five arguments give 2.
                int rangeDistance = supplied.Length < required ? required - supplied.Length : supplied.Length > maximum ? supplied.Length - maximum : 0;
                int namedMismatch = supplied.Count(argument => argument.Name != null && FindParameter(parameters, argument.Name) < 0);
                int mappingPenalty = 0;
                int missingRequired = 0;
                int modifierMismatch = 0;
                // Starting past the end means no argument has failed yet.
                int firstFailure = supplied.Length;
                int matched = 0;
                int cost = 0;
                // Without a mapping, arguments cannot be paired with parameters, so the
                // per-argument checks are skipped and only the mapping penalty counts.
                if (!TryMapArguments(parameters, supplied, out int[] mapping))
                {
                    mappingPenalty = 1;
                }
                else
                {
                    for (int parameterIndex = 0; parameterIndex < parameters.Length; parameterIndex++)
                    {
                        // A parameter with no argument mapped to it counts as missing unless it
                        // has a default or is the params array.
                        if (CountMappedArguments(mapping, parameterIndex) == 0 && !parameters[parameterIndex].HasDefaultValue
                            && !(signature.HasParams && parameterIndex == last))
                        {
                            missingRequired++;
                        }
                    }
                    for (int argumentIndex = 0; argumentIndex < supplied.Length; argumentIndex++)
                    {
                        InvocationArgument argument = supplied[argumentIndex];
                        ParameterInfo parameter = parameters[mapping[argumentIndex]];
                        bool fits;
                        int argumentCost = 0;
                        // This is the expanded params form: arguments are checked against the
                        // element type when several map to the params slot, or when a single
                        // positional one cannot be passed as the array itself. F(params int[] xs)
                        // called as F(1, 2) checks each argument against int, and no modifier is
                        // allowed.
                        if (signature.HasParams && mapping[argumentIndex] == last && (CountMappedArguments(mapping, last) != 1
                            || argument.Name == null && !IsDirectParamsArgument(argument, parameter.ParameterType)))
                        {
                            Type elementType = parameter.ParameterType.GetElementType();
                            fits = argument.Modifier == InvocationArgumentModifier.None && (argument.IsLambda
                                ? TryScoreLambdaArgument(argument.Lambda, elementType, out argumentCost)
                                : TryScoreExpressionArgument(argument.Value, elementType, out argumentCost));
                        }
                        else
                        {
                            InvocationArgumentModifier parameterModifier = GetParameterModifier(parameter);
                            // An in parameter also accepts an argument written without a modifier,
                            // as C# allows; any other difference counts as a mismatch.
                            if (argument.Modifier != parameterModifier && !(parameterModifier == InvocationArgumentModifier.In && argument.Modifier == InvocationArgumentModifier.None))
                            {
                                modifierMismatch++;
                            }
                            fits = TryScoreSingleArgument(argument, parameter, out argumentCost);
                        }
                        // Cost adds up only over fitting arguments, and only the first failing
                        // index is kept.
                        if (fits)
                        {
                            matched++;
                            cost += argumentCost;
                        }
                        else if (firstFailure == supplied.Length)
                        {
                            firstFailure = argumentIndex;
                        }
                    }
                }
                // For extension methods the receiver was supplied argument 0; subtracting it makes
                // matched and firstFailure refer to the caller's own arguments, so a failing
                // receiver gives -1.
                if (receiverOffset > 0)
                {
                    matched = Math.Max(0, matched - receiverOffset);
                    firstFailure -= receiverOffset;
                }
                return new OverloadDiagnosticScore(genericPenalty, namedMismatch, rangeDistance, Math.Abs(parameters.Length - supplied.Length),
                    signature.HasParams ? 1 : 0, mappingPenalty, missingRequired, modifierMismatch, firstFailure, matched, cost);
            }

            /// <summary>
            /// "Namespace.Type.Name&lt;T&gt;(this Type receiver, ref int count, params string[] rest = …)".
            /// </summary>
            private static string FormatOverloadCandidate(MethodBase method, bool extension)
            {
                // Constructors print only the declaring type and the parameters, such as
                // System.Text.StringBuilder(System.Int32 capacity).
                StringBuilder builder = new StringBuilder(FormatDiagnosticType(method.DeclaringType));
                if (method is MethodInfo)
                {
                    builder.Append('.').Append(method.Name);
                    if (method.IsGenericMethod)
                    {
                        // Open method type parameters print by name and closed ones as full type
                        // names.
                        builder.Append('<').Append(string.Join(", ", method.GetGenericArguments().Select(argument =>
                            argument.IsGenericParameter ? argument.Name : FormatDiagnosticType(argument)))).Append('>');
                    }
                }
                builder.Append('(');
                ParameterInfo[] parameters = GetMethodSignature(method).Parameters;
                for (int index = 0; index < parameters.Length; index++)
                {
                    ParameterInfo parameter = parameters[index];
                    if (index > 0)
                    {
                        builder.Append(", ");
                    }
                    if (index == 0 && extension)
                    {
                        builder.Append("this ");
                    }
                    InvocationArgumentModifier modifier = GetParameterModifier(parameter);
                    if (modifier != InvocationArgumentModifier.None)
                    {
                        // The modifier's enum name, lowercased, is printed as the keyword.
                        builder.Append(modifier.ToString().ToLowerInvariant()).Append(' ');
                    }
                    if (parameter.IsDefined(typeof(ParamArrayAttribute), false))
                    {
                        builder.Append("params ");
                    }
                    // ref, out and in parameters have by-ref types (System.Int32&); the element
                    // type is printed so the & does not appear next to the keyword.
                    Type parameterType = parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType;
                    builder.Append(parameterType.IsGenericParameter ? parameterType.Name : FormatDiagnosticType(parameterType)).Append(' ').Append(parameter.Name);
                    if (parameter.HasDefaultValue)
                    {
                        // The default value is appended through its ToString, and a null default
                        // shows as null.
                        builder.Append(" = ").Append(parameter.DefaultValue ?? "null");
                    }
                }
                return builder.Append(')').ToString();
            }

            /// <summary>
            /// The same signature text, always without the this marker.
            /// </summary>
            private static string GetOverloadDiagnosticSortKey(MethodBase method)
            {
                return FormatOverloadCandidate(method, false);
            }

            #endregion
        }
    }
}
