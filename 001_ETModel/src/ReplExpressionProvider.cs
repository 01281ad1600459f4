/*
 * Provides reflection and parsing helpers for the REPL expression provider. Member catalogs,
 * generic type structures, method signatures and extension method catalogs are cached in
 * ConditionalWeakTable instances, with a separate table chosen by whether the owning assembly is
 * collectible. Name lookups that fail are turned into "similar name" suggestions with a bounded,
 * case-insensitive edit distance. Extension-method receivers are matched against target types, and
 * generic extension methods are closed from the receiver when possible. A restricted top-level
 * if/else statement is handled in two steps: ParseTopLevelIfPlan checks only the text shape and
 * builds a TopLevelIfPlan, then ValidateTopLevelIfPlan binds each condition and branch against the
 * ReplContext.
 */
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        /// <summary>
        /// Member catalogs for types from non-collectible assemblies. Keys are held weakly, so a
        /// catalog lives only as long as its Type.
        /// </summary>
        private static readonly ConditionalWeakTable<Type, MemberCatalog> s_StableMemberCatalogs = new();
        /// <summary>
        /// Member catalogs for types from collectible assemblies. The field is not readonly, and
        /// readers go through Volatile.Read, so each lookup sees whichever table instance is
        /// currently stored.
        /// </summary>
        private static ConditionalWeakTable<Type, MemberCatalog> s_CollectibleMemberCatalogs = new();

        /// <summary>
        /// Cached generic definition, argument and interface data per type, split by collectibility
        /// like the member catalogs.
        /// </summary>
        private static readonly ConditionalWeakTable<Type, GenericTypeStructure> s_StableGenericTypeStructures = new();
        private static ConditionalWeakTable<Type, GenericTypeStructure> s_CollectibleGenericTypeStructures = new();

        /// <summary>
        /// Cached parameter and generic argument data per method, split by whether the method's
        /// assembly is collectible.
        /// </summary>
        private static readonly ConditionalWeakTable<MethodBase, MethodSignature> s_StableMethodSignatures = new();
        private static ConditionalWeakTable<MethodBase, MethodSignature> s_CollectibleMethodSignatures = new();

        /// <summary>
        /// Resolved once during static initialization and reduced to its generic method definition,
        /// so it can be closed with MakeGenericMethod for a concrete result type. If the named
        /// method could not be found, GetMethod would return null and static initialization would
        /// throw.
        /// </summary>
        private static readonly MethodInfo s_AwaitETTaskResultMethod = ((MethodInfo)MethodBase.GetMethodFromHandle(
            typeof(ReplExpressionProvider)
                .GetMethod(nameof(AwaitETTaskResult), BindingFlags.Static | BindingFlags.NonPublic)
                .MethodHandle)).GetGenericMethodDefinition();
        /// <summary>
        /// Same resolution as the ETTask variant, for the Task-based await helper.
        /// </summary>
        private static readonly MethodInfo s_AwaitTaskResultMethod = ((MethodInfo)MethodBase.GetMethodFromHandle(
            typeof(ReplExpressionProvider)
                .GetMethod(nameof(AwaitTaskResult), BindingFlags.Static | BindingFlags.NonPublic)
                .MethodHandle)).GetGenericMethodDefinition();
        /// <summary>
        /// Same resolution as the ETTask variant, for the ValueTask-based await helper.
        /// </summary>
        private static readonly MethodInfo s_AwaitValueTaskResultMethod = ((MethodInfo)MethodBase.GetMethodFromHandle(
            typeof(ReplExpressionProvider)
                .GetMethod(nameof(AwaitValueTaskResult), BindingFlags.Static | BindingFlags.NonPublic)
                .MethodHandle)).GetGenericMethodDefinition();

        // 单调递增的 REPL 程序集世代。
        private static long s_AssemblyGeneration;

        /// <summary>
        /// Extension method catalogs keyed by Assembly, using the same stable/collectible split as
        /// the type caches.
        /// </summary>
        private static readonly ConditionalWeakTable<Assembly, ExtensionMethodCatalog> s_StableExtensionMethodCatalogs = new();
        private static ConditionalWeakTable<Assembly, ExtensionMethodCatalog> s_CollectibleExtensionMethodCatalogs = new();

        /// <summary>
        /// Picks the table by type.Assembly.IsCollectible and creates at most one stored catalog
        /// per type. The static lambda captures nothing, so no closure is allocated per call.
        /// </summary>
        private static MemberCatalog GetMemberCatalog(Type type)
        {
            ConditionalWeakTable<Type, MemberCatalog> catalogs = type.Assembly.IsCollectible
                ? Volatile.Read(ref s_CollectibleMemberCatalogs)
                : s_StableMemberCatalogs;
            return catalogs.GetValue(type, static value => new MemberCatalog(value));
        }

        /// <summary>
        /// Suggests names from the type's member catalog, filtered by visibility and by static
        /// versus instance, for "member not found" messages.
        /// </summary>
        private static string[] FindSimilarMemberNames(Type type, string requestedName, bool includeNonPublic, bool staticMember)
        {
            MemberCatalog catalog = GetMemberCatalog(type);
            return SelectSimilarNames(requestedName, catalog.GetMemberNames(includeNonPublic, staticMember));
        }

        /// <summary>
        /// Collects the type's own method names. For instance lookups with a known receiver type,
        /// it also adds the names of extension methods applicable to that receiver, so a misspelt
        /// extension call can still get a suggestion.
        /// </summary>
        private static string[] FindSimilarMethodNames(
            ExpressionBindingScope bindingScope,
            Type type,
            string requestedName,
            bool includeNonPublic,
            bool staticMethod,
            Type extensionTargetType)
        {
            MemberCatalog catalog = GetMemberCatalog(type);
            HashSet<string> candidates = new HashSet<string>(
                catalog.GetMethodNames(includeNonPublic, staticMethod),
                StringComparer.Ordinal);
            // Extension methods are only considered for instance calls, because a static call has
            // no receiver to bind the extension to.
            if (!staticMethod && extensionTargetType != null)
            {
                candidates.UnionWith(bindingScope.GetApplicableExtensionMethods(
                        extensionTargetType,
                        includeNonPublic)
                    .Select(method => method.Name));
            }
            return SelectSimilarNames(requestedName, candidates);
        }

        /// <summary>
        /// Root-level method candidates are the instance methods of the REPL global type plus the
        /// static methods of every imported static type.
        /// </summary>
        private static string[] FindSimilarRootMethodNames(ReplContext context, string requestedName, bool includeNonPublic)
        {
            HashSet<string> candidates = new HashSet<string>(StringComparer.Ordinal);
            if (context.GlobalType != null)
            {
                candidates.UnionWith(GetMemberCatalog(context.GlobalType).GetMethodNames(includeNonPublic, false));
            }
            foreach (Type type in context.ImportedStaticTypes)
            {
                candidates.UnionWith(GetMemberCatalog(type).GetMethodNames(includeNonPublic, true));
            }
            return SelectSimilarNames(requestedName, candidates);
        }

        /// <summary>
        /// Root-level name candidates are the REPL variables, type aliases, instance members of the
        /// global type, and static members of imported static types. Duplicates across these
        /// sources collapse in the ordinal set.
        /// </summary>
        private static string[] FindSimilarRootNames(ReplContext context, string requestedName, bool includeNonPublic)
        {
            HashSet<string> candidates = new HashSet<string>(context.Variables.Keys, StringComparer.Ordinal);
            candidates.UnionWith(context.TypeAliases.Keys);
            if (context.GlobalType != null)
            {
                candidates.UnionWith(GetMemberCatalog(context.GlobalType).GetMemberNames(includeNonPublic, false));
            }
            foreach (Type type in context.ImportedStaticTypes)
            {
                candidates.UnionWith(GetMemberCatalog(type).GetMemberNames(includeNonPublic, true));
            }
            return SelectSimilarNames(requestedName, candidates);
        }

        /// <summary>
        /// Returns the message unchanged when there are no suggestions. Otherwise it appends the
        /// kind label and the names joined with an ideographic comma.
        /// </summary>
        private static string AppendNameSuggestions(string message, string kind, string[] suggestions)
        {
            return suggestions.Length == 0
                ? message
                : $"{message}。可能的{kind}：{string.Join("、", suggestions)}";
        }

        /// <summary>
        /// Returns at most three candidates within a length-scaled edit distance of the requested
        /// name. The nearest come first, and ties are ordered by ordinal name.
        /// </summary>
        private static string[] SelectSimilarNames(string requestedName, IEnumerable<string> candidates)
        {
            // The 64-character cap also bounds GetBoundedEditDistance, whose stack buffers hold 65
            // cells.
            if (requestedName.Length == 0 || requestedName.Length > 64)
            {
                return Array.Empty<string>();
            }

            // The threshold grows with length. A 3-letter name like "Cnt" allows 1 edit, a
            // 5-letter "Conut" allows 2, and anything longer than 12 characters allows 3.
            int maximumDistance = requestedName.Length <= 4 ? 1 : requestedName.Length <= 12 ? 2 : 3;
            HashSet<string> distinctCandidates = new HashSet<string>(StringComparer.Ordinal);
            List<(string Name, int Distance)> matches = new List<(string Name, int Distance)>();
            foreach (string candidate in candidates)
            {
                // Skips empty or over-long candidates, the requested name itself, and repeats. It
                // also skips candidates whose length differs by more than the threshold, since the
                // edit distance is at least the length difference and the full computation cannot
                // succeed.
                if (candidate.Length == 0
                    || candidate.Length > 64
                    || candidate.Equals(requestedName, StringComparison.Ordinal)
                    || !distinctCandidates.Add(candidate)
                    || Math.Abs(candidate.Length - requestedName.Length) > maximumDistance)
                {
                    continue;
                }

                int distance = GetBoundedEditDistance(requestedName, candidate, maximumDistance);
                if (distance <= maximumDistance)
                {
                    matches.Add((candidate, distance));
                }
            }

            // With matches ("Count",1), ("Clone",2) and ("Cont",1), the result is "Cont", "Count",
            // "Clone".
            return matches
                .OrderBy(match => match.Distance)
                .ThenBy(match => match.Name, StringComparer.Ordinal)
                .Take(3)
                .Select(match => match.Name)
                .ToArray();
        }

        /// <summary>
        /// Computes a two-row Levenshtein distance that ignores case. Both strings must be at most
        /// 64 characters, which SelectSimilarNames guarantees. It returns maximumDistance + 1 as
        /// soon as a whole row exceeds the bound. Otherwise it returns the exact distance, which
        /// the caller still compares against the bound. For example, "Cout" against "Count" gives
        /// 1, from inserting 'n'.
        /// </summary>
        private static int GetBoundedEditDistance(string left, string right, int maximumDistance)
        {
            // Row 0 is the cost of building each prefix of right from an empty left, i.e.
            // 0..right.Length insertions.
            Span<int> previous = stackalloc int[64 + 1];
            Span<int> current = stackalloc int[64 + 1];
            for (int rightIndex = 0; rightIndex <= right.Length; rightIndex++)
            {
                previous[rightIndex] = rightIndex;
            }

            for (int leftIndex = 1; leftIndex <= left.Length; leftIndex++)
            {
                current[0] = leftIndex;
                int rowMinimum = leftIndex;
                for (int rightIndex = 1; rightIndex <= right.Length; rightIndex++)
                {
                    // Case is folded with ToUpperInvariant. "count" against "Count" therefore
                    // scores 0: it is not filtered as an exact ordinal match, and it ranks ahead
                    // of every other suggestion.
                    int substitutionCost = char.ToUpperInvariant(left[leftIndex - 1])
                        == char.ToUpperInvariant(right[rightIndex - 1]) ? 0 : 1;
                    // The minimum of insertion (left cell), deletion (upper cell), and
                    // substitution or match (diagonal cell).
                    int value = Math.Min(
                        Math.Min(current[rightIndex - 1] + 1, previous[rightIndex] + 1),
                        previous[rightIndex - 1] + substitutionCost);
                    current[rightIndex] = value;
                    rowMinimum = Math.Min(rowMinimum, value);
                }

                if (rowMinimum > maximumDistance)
                {
                    // 编辑距离的每一行都是动态规划的分割线；整行超过阈值后，
                    // 后续只可能继续增大，直接返回 maximumDistance + 1 不会丢失任何合格结果。
                    return maximumDistance + 1;
                }

                // After the swap, previous holds the row just finished, which is why the result is
                // read from previous once the loop ends.
                Span<int> scratch = previous;
                previous = current;
                current = scratch;
            }

            return previous[right.Length];
        }

        /// <summary>
        /// A cache hit returns through TryGetValue without involving the factory. On a miss,
        /// GetValue stores a single signature per method, and concurrent callers all receive that
        /// stored instance.
        /// </summary>
        private static MethodSignature GetMethodSignature(MethodBase method)
        {
            ConditionalWeakTable<MethodBase, MethodSignature> signatures =
                method.Module.Assembly.IsCollectible
                    ? Volatile.Read(ref s_CollectibleMethodSignatures)
                    : s_StableMethodSignatures;
            return signatures.TryGetValue(method, out MethodSignature signature)
                ? signature
                : signatures.GetValue(method, CreateMethodSignature);
        }

        private static GenericTypeStructure GetGenericTypeStructure(Type type)
        {
            ConditionalWeakTable<Type, GenericTypeStructure> structures = type.Assembly.IsCollectible
                ? Volatile.Read(ref s_CollectibleGenericTypeStructures)
                : s_StableGenericTypeStructures;
            return structures.GetValue(type, static value => new GenericTypeStructure(value));
        }

        private static MethodSignature CreateMethodSignature(MethodBase method)
        {
            return new MethodSignature(method);
        }

        /// <summary>
        /// Recomputes the applicable extension methods while s_AssemblyGeneration changes during
        /// the query. The returned array was therefore produced by a binding scope that started and
        /// ended within one assembly generation.
        /// </summary>
        internal static MethodInfo[] GetApplicableExtensionMethods(
            ReplContext context,
            Type targetType,
            bool includeNonPublic)
        {
            MethodInfo[] result;
            long firstGeneration;
            long secondGeneration;
            do
            {
                firstGeneration = Volatile.Read(ref s_AssemblyGeneration);
                ExpressionBindingScope bindingScope = new ExpressionBindingScope(context);
                result = bindingScope.GetApplicableExtensionMethods(targetType, includeNonPublic);
                secondGeneration = Volatile.Read(ref s_AssemblyGeneration);
            } while (firstGeneration != secondGeneration);
            return result;
        }

        /// <summary>
        /// Queries the same name twice: once leaving generic definitions open, and once closing
        /// them from the receiver type. It reports the raw count, how many raw results are generic
        /// definitions, and how many of the second set became closed generic methods. For example,
        /// two inferable generic overloads give (2, 2, 2).
        /// </summary>
        internal static ExtensionBindingCacheDiagnostic GetExtensionBindingCacheDiagnostic(
            ReplContext context,
            string name,
            Type targetType,
            bool includeNonPublic)
        {
            ExpressionBindingScope bindingScope = new ExpressionBindingScope(context);
            MethodInfo[] rawMethods = bindingScope.GetExtensionMethods(
                name,
                targetType,
                includeNonPublic,
                closeGenericMethodFromReceiver: false);
            MethodInfo[] obsoleteMethods = bindingScope.GetExtensionMethods(
                name,
                targetType,
                includeNonPublic,
                closeGenericMethodFromReceiver: true);

            int genericDefinitions = 0;
            foreach (MethodInfo method in rawMethods)
            {
                if (method.IsGenericMethodDefinition)
                {
                    genericDefinitions++;
                }
            }

            int closedGenericMethods = 0;
            foreach (MethodInfo method in obsoleteMethods)
            {
                if (method.IsGenericMethod && !method.IsGenericMethodDefinition)
                {
                    closedGenericMethods++;
                }
            }

            return new ExtensionBindingCacheDiagnostic(
                rawMethods.Length,
                genericDefinitions,
                closedGenericMethods);
        }

        /// <summary>
        /// Only reads the per-namespace-set query cache and never fills it. It returns 0 when no
        /// receiver-closed result has been stored for this name, target and visibility.
        /// </summary>
        internal static int GetCachedReceiverClosedExtensionMethodCount(
            ReplContext context,
            string name,
            Type targetType,
            bool includeNonPublic)
        {
            AssemblySearchSnapshot assemblySnapshot = ExpressionBindingScope.GetAssemblySearchSnapshot(context);
            ExtensionQueryCache cache = assemblySnapshot.GetExtensionQueryCache(context.ImportedNamespaceSet);
            ExtensionLookupKey key = new ExtensionLookupKey(name, targetType, includeNonPublic);
            return cache.ReceiverClosedNamedApplicableMethods.TryGetValue(key, out MethodInfo[] methods)
                ? methods.Length
                : 0;
        }

        /// <summary>
        /// Decides whether an extension method's first parameter type can accept targetType. It
        /// recurses through arrays and generic arguments, and treats open generic parameters as
        /// wildcards.
        /// </summary>
        private static bool IsExtensionReceiverCompatible(Type receiverType, Type targetType)
        {
            if (receiverType == null || targetType == null)
            {
                return false;
            }
            // A ref or in receiver is compared by its element type.
            if (receiverType.IsByRef)
            {
                receiverType = receiverType.GetElementType();
            }

            // A bare method generic parameter such as T accepts any target at this stage.
            if (receiverType.IsGenericParameter)
            {
                return true;
            }
            // Arrays need the same rank and compatible elements. T[] accepts int[] but not int[,].
            if (receiverType.IsArray)
            {
                return targetType.IsArray
                    && receiverType.GetArrayRank() == targetType.GetArrayRank()
                    && IsExtensionReceiverCompatible(receiverType.GetElementType(), targetType.GetElementType());
            }
            // A fully closed receiver uses plain assignability, so IEnumerable<int> accepts
            // List<int>.
            if (!receiverType.ContainsGenericParameters)
            {
                return receiverType.IsAssignableFrom(targetType);
            }
            // Types that contain generic parameters but are not generic types themselves, such as
            // pointers to T, are rejected.
            if (!receiverType.IsGenericType)
            {
                return false;
            }

            // For a receiver IEnumerable<T> and a target List<string>, the target's
            // IEnumerable<string> is located and then T is compared with string argument by
            // argument.
            GenericTypeStructure receiverStructure = GetGenericTypeStructure(receiverType);

            Type receiverDefinition = receiverStructure.GenericTypeDefinition;
            Type constructedTarget = FindConstructedGenericType(targetType, receiverDefinition);
            if (constructedTarget == null)
            {
                return false;
            }

            Type[] receiverArguments = receiverStructure.GenericArguments;
            Type[] targetArguments = GetGenericTypeStructure(constructedTarget).GenericArguments;
            // Both argument arrays come from constructions of the same generic definition, so they
            // have the same length.
            for (int index = 0; index < receiverArguments.Length; index++)
            {
                if (!IsExtensionReceiverCompatible(receiverArguments[index], targetArguments[index]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Finds the construction of genericTypeDefinition that type is, implements or derives
        /// from. It checks the type itself, then its interfaces when the definition is an
        /// interface, then recurses up the base type chain. It returns null when nothing matches.
        /// </summary>
        private static Type FindConstructedGenericType(Type type, Type genericTypeDefinition)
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
            return type.BaseType == null
                ? null
                : FindConstructedGenericType(type.BaseType, genericTypeDefinition);
        }

        /// <summary>
        /// Closes a generic extension method using only the receiver type, and returns the method
        /// unchanged whenever that is not fully possible. First&lt;TSource&gt;(this
        /// IEnumerable&lt;TSource&gt;) with List&lt;int&gt; becomes First&lt;int&gt;.
        /// </summary>
        private static MethodInfo TryCloseExtensionMethodFromReceiver(MethodInfo method, Type targetType)
        {
            if (!method.IsGenericMethodDefinition || targetType == null)
            {
                return method;
            }

            MethodSignature signature = GetMethodSignature(method);
            ParameterInfo[] parameters = signature.Parameters;
            if (parameters.Length == 0)
            {
                return method;
            }
            Type[] genericArguments = signature.GenericArguments;
            // If any later parameter uses a method generic parameter, the receiver alone cannot
            // settle the arguments, so the method stays open. For example, Select's
            // Func<TSource,TResult> keeps it open.
            for (int parameterIndex = 1; parameterIndex < parameters.Length; parameterIndex++)
            {
                if (ContainsMethodGenericParameter(parameters[parameterIndex].ParameterType, genericArguments))
                {
                    return method;
                }
            }

            Type[] inferred = new Type[genericArguments.Length];
            if (!ExpressionParser.InferGenericTypes(parameters[0].ParameterType, targetType, genericArguments, inferred))
            {
                return method;
            }
            // Every generic argument must have been inferred. A single null entry leaves the
            // method open.
            for (int index = 0; index < inferred.Length; index++)
            {
                if (inferred[index] == null)
                {
                    return method;
                }
            }

            // MakeGenericMethod throws ArgumentException when an inferred type breaks a generic
            // constraint. That case also falls back to the open method.
            try
            {
                return method.MakeGenericMethod(inferred);
            }
            catch (ArgumentException)
            {
                return method;
            }
        }

        /// <summary>
        /// Reports whether type mentions any of the given generic parameters. Matching uses
        /// Array.IndexOf, i.e. Type equality, so only the listed parameters count. It recurses
        /// through element types and generic arguments.
        /// </summary>
        private static bool ContainsMethodGenericParameter(Type type, Type[] genericParameters)
        {
            if (type.IsByRef || type.IsArray || type.IsPointer)
            {
                return ContainsMethodGenericParameter(type.GetElementType(), genericParameters);
            }
            if (type.IsGenericParameter)
            {
                return Array.IndexOf(genericParameters, type) >= 0;
            }
            if (!type.IsGenericType)
            {
                return false;
            }
            GenericTypeStructure structure = GetGenericTypeStructure(type);
            Type[] arguments = structure.GenericArguments;
            for (int index = 0; index < arguments.Length; index++)
            {
                if (ContainsMethodGenericParameter(arguments[index], genericParameters))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only checks that the first non-whitespace token is the keyword if. Once it is, shape
        /// errors surface as FormatException from ParseTopLevelIfPlan rather than as a false
        /// return.
        /// </summary>
        private static bool TryCreateTopLevelIfPlan(string expression, out TopLevelIfPlan plan)
        {
            int index = 0;
            SkipTopLevelWhitespace(expression, ref index);
            if (!IsTopLevelKeywordAt(expression, index, "if"))
            {
                plan = null;
                return false;
            }

            plan = ParseTopLevelIfPlan(expression.Substring(index), true);
            return true;
        }

        /// <summary>
        /// Accepts "if (cond) stmt;" optionally followed by "else stmt;" or by one "else if (...)"
        /// with its own optional else. The text must start with "if", which the starting index of 2
        /// skips. Branches are single statements only.
        /// </summary>
        private static TopLevelIfPlan ParseTopLevelIfPlan(string text, bool allowElseIf)
        {
            int index = 2;
            SkipTopLevelWhitespace(text, ref index);
            if (index >= text.Length || text[index] != '(')
            {
                throw new FormatException("顶层if条件缺少左括号。");
            }
            if (!TryFindMatchingParenthesis(text, index, out int closeParenthesis))
            {
                throw new FormatException("顶层if条件缺少右括号。");
            }

            // The parenthesis was matched by TryFindMatchingParenthesis, so only the text strictly
            // between the pair becomes the condition.
            string condition = text.Substring(index + 1, closeParenthesis - index - 1).Trim();
            if (condition.Length == 0)
            {
                throw new FormatException("顶层if条件不能为空。");
            }

            int thenStart = closeParenthesis + 1;
            SkipTopLevelWhitespace(text, ref thenStart);
            if (thenStart >= text.Length)
            {
                throw new FormatException("顶层if分支缺少语句。");
            }
            if (text[thenStart] == '{')
            {
                throw new FormatException("顶层if暂不支持代码块。");
            }

            // The else search starts after the condition and ignores else inside literals or
            // brackets. Everything before the first top-level else is the then statement.
            int elseIndex = FindTopLevelElse(text, thenStart);
            int thenEnd = elseIndex < 0 ? text.Length : elseIndex;
            string thenStatement = text.Substring(thenStart, thenEnd - thenStart).Trim();
            ValidateTopLevelIfStatementShape(thenStatement, "if");
            if (elseIndex < 0)
            {
                return new TopLevelIfPlan(condition, thenStatement, null, null);
            }

            int elseStart = elseIndex + "else".Length;
            SkipTopLevelWhitespace(text, ref elseStart);
            if (elseStart >= text.Length)
            {
                throw new FormatException("顶层else分支缺少语句。");
            }
            if (text[elseStart] == '{')
            {
                throw new FormatException("顶层else暂不支持代码块。");
            }
            if (IsTopLevelKeywordAt(text, elseStart, "if"))
            {
                if (!allowElseIf)
                {
                    throw new FormatException("顶层if当前只支持单层else if。");
                }
                // The nested call gets allowElseIf false, so the else-if's own else cannot be
                // another else if.
                TopLevelIfPlan elseIfPlan = ParseTopLevelIfPlan(text.Substring(elseStart), false);
                return new TopLevelIfPlan(condition, thenStatement, elseIfPlan, null);
            }

            string elseStatement = text.Substring(elseStart).Trim();
            // Rejects trailing extra branches such as "if (a) f(); else g(); else h();".
            if (FindTopLevelElse(elseStatement, 0) >= 0)
            {
                throw new FormatException("顶层if包含多余的else分支。");
            }
            ValidateTopLevelIfStatementShape(elseStatement, "else");
            return new TopLevelIfPlan(condition, thenStatement, null, elseStatement);
        }

        /// <summary>
        /// Requires a non-empty statement that is not a block and not a nested if, and that ends
        /// with a semicolon. "Foo()" without the semicolon fails here.
        /// </summary>
        private static void ValidateTopLevelIfStatementShape(string statement, string branchName)
        {
            if (statement.Length == 0)
            {
                throw new FormatException($"顶层{branchName}分支缺少语句。");
            }
            if (statement[0] == '{')
            {
                throw new FormatException($"顶层{branchName}暂不支持代码块。");
            }
            if (IsTopLevelKeywordAt(statement, 0, "if"))
            {
                throw new FormatException("顶层if分支暂不支持嵌套if。");
            }
            if (statement[statement.Length - 1] != ';')
            {
                throw new FormatException($"顶层{branchName}单语句缺少分号。");
            }
        }

        /// <summary>
        /// Binds every condition and branch against the live context without running them. Errors
        /// are wrapped with the stage name and the offending fragment. Else-if plans are validated
        /// recursively with else-if stage labels.
        /// </summary>
        private static void ValidateTopLevelIfPlan(
            ReplContext context,
            bool includeNonPublic,
            ExpressionBudget budget,
            TopLevelIfPlan plan,
            bool isElseIf = false)
        {
            string conditionStage = isElseIf ? "else if条件" : "条件";
            string thenStage = isElseIf ? "else if分支" : "if分支";
            bool hasPatternVariable;
            string variableName;
            Type variableType;
            string patternCondition;
            string patternGuard;
            try
            {
                hasPatternVariable = TryGetTopLevelIfPatternVariable(
                    context,
                    includeNonPublic,
                    budget,
                    plan.Condition,
                    out variableName,
                    out variableType,
                    out patternCondition,
                    out patternGuard);
            }
            catch (Exception exception)
            {
                throw CreateTopLevelIfValidationException(conditionStage, plan.Condition, exception);
            }
            // A declaration pattern like "x is Player p" needs p to be visible to the condition,
            // the guard and the then branch. The variable is declared with a null value for
            // validation and removed afterwards in finally.
            if (hasPatternVariable)
            {
                // An existing variable with the same name is rejected. Otherwise SetVariable would
                // replace it and the finally block would delete it.
                if (context.TryGetVariable(variableName, out _))
                {
                    throw CreateTopLevelIfValidationException(
                        conditionStage,
                        plan.Condition,
                        new FormatException($"模式变量 {variableName} 已存在。"));
                }
                // The split condition and guard are stored on the plan for use after validation.
                plan.PatternCondition = patternCondition;
                plan.PatternGuard = patternGuard;
                context.SetVariable(variableName, null, variableType);
                try
                {
                    ValidateTopLevelIfCondition(
                        context,
                        includeNonPublic,
                        budget,
                        patternCondition,
                        conditionStage);
                    if (patternGuard != null)
                    {
                        ValidateTopLevelIfCondition(
                            context,
                            includeNonPublic,
                            budget,
                            patternGuard,
                            "&&守卫");
                    }
                    // The then branch is checked while the pattern variable exists. The else and
                    // else-if parts are checked after it is removed, so they cannot refer to it.
                    ValidateTopLevelIfStatement(context, includeNonPublic, budget, plan.ThenStatement, thenStage);
                }
                finally
                {
                    context.DelVariable(variableName);
                }
            }
            else
            {
                ValidateTopLevelIfCondition(context, includeNonPublic, budget, plan.Condition, conditionStage);
                ValidateTopLevelIfStatement(context, includeNonPublic, budget, plan.ThenStatement, thenStage);
            }
            if (plan.ElseIf != null)
            {
                ValidateTopLevelIfPlan(context, includeNonPublic, budget, plan.ElseIf, true);
            }
            else if (plan.ElseStatement != null)
            {
                ValidateTopLevelIfStatement(context, includeNonPublic, budget, plan.ElseStatement, "else分支");
            }
        }

        /// <summary>
        /// Splits "x is Player p &amp;&amp; p.Hp &gt; 0" into the pattern condition "x is Player p"
        /// and the guard "p.Hp &gt; 0". It returns false when there is no top-level "is" with a
        /// left operand, or when the pattern declares no variable, so the caller validates the
        /// condition as an ordinary bool expression.
        /// </summary>
        private static bool TryGetTopLevelIfPatternVariable(
            ReplContext context,
            bool includeNonPublic,
            ExpressionBudget budget,
            string condition,
            out string variableName,
            out Type variableType,
            out string patternCondition,
            out string patternGuard)
        {
            string text = ExpressionParser.TrimPatternParentheses(condition);
            int isIndex = ExpressionParser.FindTopLevelPatternKeyword(text, "is");
            if (isIndex <= 0)
            {
                variableName = null;
                variableType = null;
                patternCondition = null;
                patternGuard = null;
                return false;
            }

            // Logical operators are searched only after "is", so operators in the left operand do
            // not end the pattern.
            int logicalAnd = FindTopLevelIfLogicalOperator(text, "&&", isIndex + 2);
            int logicalOr = FindTopLevelIfLogicalOperator(text, "||", isIndex + 2);
            int patternEnd = text.Length;
            if (logicalAnd >= 0)
            {
                patternEnd = logicalAnd;
            }
            if (logicalOr >= 0 && logicalOr < patternEnd)
            {
                patternEnd = logicalOr;
            }

            string typeText = text.Substring(isIndex + 2, patternEnd - isIndex - 2).Trim();
            ExpressionParser parser = new ExpressionParser(context, typeText, includeNonPublic, true, budget);
            // Parses only the text between "is" and the first top-level && or ||, for example
            // "Player p".
            if (!parser.TryParseTypePattern(typeText, out variableType, out variableName) || variableName == null)
            {
                variableName = null;
                variableType = null;
                patternCondition = null;
                patternGuard = null;
                return false;
            }
            // || and a second && are rejected only once a declaration pattern is confirmed.
            // Ordinary conditions may still use them.
            if (logicalOr >= 0)
            {
                throw new FormatException("顶层if声明模式守卫暂不支持逻辑或||。");
            }
            if (logicalAnd >= 0 && FindTopLevelIfLogicalOperator(text, "&&", logicalAnd + 2) >= 0)
            {
                throw new FormatException("顶层if声明模式当前只支持一个顶层&&守卫。");
            }

            // The pattern condition keeps the "is" test itself, and the guard is what follows the
            // single &&.
            patternCondition = logicalAnd < 0 ? text : text.Substring(0, logicalAnd).TrimEnd();
            patternGuard = logicalAnd < 0 ? null : text.Substring(logicalAnd + 2).TrimStart();
            if (patternGuard != null && patternGuard.Length == 0)
            {
                throw new FormatException("顶层if声明模式的&&守卫不能为空。");
            }
            return true;
        }

        /// <summary>
        /// Returns the first occurrence of operation outside all parentheses, brackets and braces,
        /// starting at start, or -1. The loop bound keeps the ordinal comparison inside the string.
        /// </summary>
        private static int FindTopLevelIfLogicalOperator(string text, string operation, int start)
        {
            int parenthesisDepth = 0;
            int bracketDepth = 0;
            int braceDepth = 0;
            for (int index = start; index <= text.Length - operation.Length; index++)
            {
                int tokenEnd = index;
                // String and character literals are skipped whole. Setting index to tokenEnd - 1
                // lets the loop's increment land on the first character after the literal.
                if (ExpressionParser.TrySkipLiteralToken(text, ref tokenEnd))
                {
                    index = tokenEnd - 1;
                    continue;
                }

                switch (text[index])
                {
                    case '(':
                        parenthesisDepth++;
                        break;
                    case ')':
                        parenthesisDepth--;
                        break;
                    case '[':
                        bracketDepth++;
                        break;
                    case ']':
                        bracketDepth--;
                        break;
                    case '{':
                        braceDepth++;
                        break;
                    case '}':
                        braceDepth--;
                        break;
                    default:
                        if (parenthesisDepth == 0
                            && bracketDepth == 0
                            && braceDepth == 0
                            && string.CompareOrdinal(text, index, operation, 0, operation.Length) == 0)
                        {
                            return index;
                        }
                        break;
                }
            }
            return -1;
        }

        /// <summary>
        /// Rejects parenthesized await, parses the condition as a value only, and requires that
        /// value to be usable as bool. Any failure is rethrown with the stage and fragment. The
        /// budget is reset whether validation passes or throws.
        /// </summary>
        private static void ValidateTopLevelIfCondition(
            ReplContext context,
            bool includeNonPublic,
            ExpressionBudget budget,
            string condition,
            string stage)
        {
            try
            {
                if (TryFindParenthesizedAwait(condition, out _, out _, out _))
                {
                    throw new FormatException("顶层if条件暂不支持链式(await ...)。");
                }

                ExpressionParser parser = new ExpressionParser(context, condition, includeNonPublic, true, budget);
                ExpressionValue value = parser.ParseValueOnly();
                if (!parser.TryScoreExpressionArgument(value, typeof(bool), out _))
                {
                    throw new FormatException("顶层if条件必须返回bool。");
                }
            }
            catch (Exception exception)
            {
                throw CreateTopLevelIfValidationException(stage, condition, exception);
            }
            finally
            {
                budget.ResetAfterValidation(context);
            }
        }

        /// <summary>
        /// A branch must not declare variables or deconstruct. It must report an assignment
        /// location or a variable name, or contain a call-like parenthesis, so a bare value like "x
        /// + 1;" is refused.
        /// </summary>
        private static void ValidateTopLevelIfStatement(
            ReplContext context,
            bool includeNonPublic,
            ExpressionBudget budget,
            string statement,
            string stage)
        {
            try
            {
                if (TryFindParenthesizedAwait(statement, out _, out _, out _))
                {
                    throw new FormatException("顶层if分支暂不支持链式(await ...)。");
                }

                ExpressionParser parser = new ExpressionParser(context, statement, includeNonPublic, true, budget);
                ExecutionResult parsed = parser.Parse();
                if (parsed.IsVariableDeclaration || parsed.DeconstructionVariables != null)
                {
                    throw new FormatException("顶层if分支不支持局部变量声明。");
                }

                if (parsed.AssignmentLocation == null
                    && parsed.VariableName == null
                    && !ContainsInvocationLikeExpression(statement))
                {
                    throw new FormatException("顶层if分支只支持调用、赋值或自增自减语句。");
                }
            }
            catch (Exception exception)
            {
                throw CreateTopLevelIfValidationException(stage, statement, exception);
            }
            finally
            {
                budget.ResetAfterValidation(context);
            }
        }

        /// <summary>
        /// The ReplDiagnosticException is returned as a FormatException. Its message names the
        /// stage, carries the inner message and a single-line fragment, and keeps the original
        /// exception as the inner exception.
        /// </summary>
        private static FormatException CreateTopLevelIfValidationException(
            string stage,
            string fragment,
            Exception exception)
        {
            return new ReplDiagnosticException(
                $"顶层if的{stage}校验失败：{exception.Message}{Environment.NewLine}片段：{FormatReplDiagnosticFragment(fragment)}",
                exception);
        }

        /// <summary>
        /// Newlines become spaces, and fragments longer than 200 characters are cut to 200 followed
        /// by an ellipsis.
        /// </summary>
        private static string FormatReplDiagnosticFragment(string fragment)
        {
            string singleLine = fragment.Replace('\r', ' ').Replace('\n', ' ');
            return singleLine.Length > 200 ? singleLine.Substring(0, 200) + "…" : singleLine;
        }

        /// <summary>
        /// Returns the index of the first standalone else at bracket depth 0, or -1. A closing
        /// character before its opener, or brackets left open at the end, throw FormatException. In
        /// "f(x); else g();" it returns the index of else.
        /// </summary>
        private static int FindTopLevelElse(string text, int start)
        {
            int parenthesisDepth = 0;
            int bracketDepth = 0;
            int braceDepth = 0;
            for (int index = start; index < text.Length; index++)
            {
                int tokenEnd = index;
                if (ExpressionParser.TrySkipLiteralToken(text, ref tokenEnd))
                {
                    index = tokenEnd - 1;
                    continue;
                }

                switch (text[index])
                {
                    case '(':
                        parenthesisDepth++;
                        break;
                    case ')':
                        parenthesisDepth--;
                        break;
                    case '[':
                        bracketDepth++;
                        break;
                    case ']':
                        bracketDepth--;
                        break;
                    case '{':
                        braceDepth++;
                        break;
                    case '}':
                        braceDepth--;
                        break;
                }
                if (parenthesisDepth < 0 || bracketDepth < 0 || braceDepth < 0)
                {
                    throw new FormatException("顶层if分支括号不匹配。");
                }
                if (parenthesisDepth == 0
                    && bracketDepth == 0
                    && braceDepth == 0
                    && IsTopLevelKeywordAt(text, index, "else"))
                {
                    return index;
                }
            }
            if (parenthesisDepth != 0 || bracketDepth != 0 || braceDepth != 0)
            {
                throw new FormatException("顶层if分支括号不匹配。");
            }
            return -1;
        }

        /// <summary>
        /// Looks for a '(' whose nearest preceding non-space character is a letter, digit, '_',
        /// '&gt;', ']' or ')'. That accepts Foo(), M&lt;int&gt;(), list[0]() and f()(), while a
        /// leading grouping like "(a)" does not count. Literal contents are skipped.
        /// </summary>
        private static bool ContainsInvocationLikeExpression(string statement)
        {
            for (int index = 0; index < statement.Length; index++)
            {
                int tokenEnd = index;
                if (ExpressionParser.TrySkipLiteralToken(statement, ref tokenEnd))
                {
                    index = tokenEnd - 1;
                    continue;
                }
                if (statement[index] != '(')
                {
                    continue;
                }

                int previousIndex = index - 1;
                while (previousIndex >= 0 && char.IsWhiteSpace(statement[previousIndex]))
                {
                    previousIndex--;
                }
                if (previousIndex >= 0)
                {
                    char previous = statement[previousIndex];
                    if (char.IsLetterOrDigit(previous)
                        || previous == '_'
                        || previous == '>'
                        || previous == ']'
                        || previous == ')')
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches keyword ordinally with word boundaries on both sides. "if(" and "else g();"
        /// match, but "ifx", "_if" and "elsewhere" do not.
        /// </summary>
        private static bool IsTopLevelKeywordAt(string text, int index, string keyword)
        {
            if (index < 0
                || index + keyword.Length > text.Length
                || string.CompareOrdinal(text, index, keyword, 0, keyword.Length) != 0)
            {
                return false;
            }
            if (index > 0 && (char.IsLetterOrDigit(text[index - 1]) || text[index - 1] == '_'))
            {
                return false;
            }

            int end = index + keyword.Length;
            return end >= text.Length || (!char.IsLetterOrDigit(text[end]) && text[end] != '_');
        }

        /// <summary>
        /// Advances index past whitespace and stops at the end of the text, so callers must check
        /// index against the length before reading a character.
        /// </summary>
        private static void SkipTopLevelWhitespace(string text, ref int index)
        {
            while (index < text.Length && char.IsWhiteSpace(text[index]))
            {
                index++;
            }
        }
    }
}
