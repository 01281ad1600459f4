/*
 * Caches the reflection lookups done while binding REPL expressions, so repeated binding of the
 * same shapes skips rescanning types and assemblies. A binding scope keeps its own memo of
 * implicit conversions and closed generic methods. For extension methods it asks a process-wide
 * AssemblySearchSnapshot, which is rebuilt whenever s_AssemblyGeneration moves on. The snapshot
 * hands out one ExtensionQueryCache or TypeQueryCache per imported-namespace set object, and
 * concurrent users share those caches through atomic publication. The key structs give value
 * equality for those dictionaries. MemberCatalog memoizes field, property and method searches for
 * one type under a lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        private sealed partial class ExpressionBindingScope
        {
            /// <summary>
            /// Memoizes user-defined implicit conversions per ordered source/target pair. The
            /// dictionary is created on the first miss, so a scope that never converts allocates
            /// nothing.
            /// </summary>
            public MethodInfo GetImplicitConversion(Type sourceType, Type targetType)
            {
                var key = new ImplicitConversionLookupKey(sourceType, targetType);
                // A stored null means an earlier search found no conversion; Dictionary accepts
                // null values, so that miss is returned here too and the search is not repeated.
                if (m_ImplicitConversions != null && m_ImplicitConversions.TryGetValue(key, out var method))
                    return method;

                // The miss path is the only one that runs the full search; its result, null or
                // not, is stored under the key just tested, so Add cannot meet a duplicate in a
                // single-threaded scope.
                method = ExpressionParser.FindUserDefinedImplicitConversionCore(sourceType, targetType);
                (m_ImplicitConversions ??= new Dictionary<ImplicitConversionLookupKey, MethodInfo>()).Add(key, method);
                return method;
            }

            /// <summary>
            /// Looks in a one-entry inline slot before the overflow dictionary, so a scope that
            /// closes only one generic method never allocates a dictionary. Keys match on
            /// definition, explicit generic arguments and the shape of each supplied argument
            /// (modifier, name, lambda text, expression type), not on argument values.
            /// </summary>
            public bool TryGetClosedGenericMethod(
                MethodInfo definition,
                InvocationArgument[] supplied,
                Type[] genericArguments,
                out MethodInfo method)
            {
                var key = new ClosedGenericMethodLookupKey(definition, supplied, genericArguments);
                if (m_HasFirstClosedGenericMethod && m_FirstClosedGenericMethodKey.Equals(key))
                {
                    method = m_FirstClosedGenericMethod;
                    return true;
                }

                // The out parameter must be assigned on every path; when the dictionary is absent
                // the method reports false with null.
                method = null;
                return m_AdditionalClosedGenericMethods != null
                    && m_AdditionalClosedGenericMethods.TryGetValue(key, out method);
            }

            /// <summary>
            /// Fills the inline slot first, then overwrites it for an equal key, and sends any
            /// other key to the dictionary. Example: caching A, then B, then A again with a new
            /// result leaves the slot holding the new A result and the dictionary holding only B.
            /// </summary>
            public void CacheClosedGenericMethod(
                MethodInfo definition,
                InvocationArgument[] supplied,
                Type[] genericArguments,
                MethodInfo method)
            {
                var key = new ClosedGenericMethodLookupKey(definition, supplied, genericArguments);
                if (!m_HasFirstClosedGenericMethod)
                {
                    m_HasFirstClosedGenericMethod = true;
                    m_FirstClosedGenericMethodKey = key;
                    m_FirstClosedGenericMethod = method;
                    return;
                }

                if (m_FirstClosedGenericMethodKey.Equals(key))
                {
                    m_FirstClosedGenericMethod = method;
                    return;
                }

                // The indexer rather than Add lets a repeated key replace its earlier result
                // instead of throwing.
                m_AdditionalClosedGenericMethods ??=
                    new Dictionary<ClosedGenericMethodLookupKey, MethodInfo>();
                m_AdditionalClosedGenericMethods[key] = method;
            }

            /// <summary>
            /// Returns every imported extension method whose first parameter can take targetType.
            /// Results are cached per (target type, visibility) in the import set's shared
            /// ExtensionQueryCache. The unfiltered list of visible methods is collected at most
            /// once per import set, visibility and snapshot, and then filtered here.
            /// </summary>
            public MethodInfo[] GetApplicableExtensionMethods(Type targetType, bool includeNonPublic)
            {
                // The cache is found by the identity of m_ImportedNamespaces inside the current
                // snapshot, so scopes sharing that set object also share these results.
                var cache = m_AssemblySnapshot.GetExtensionQueryCache(m_ImportedNamespaces);
                var key = new ApplicableExtensionLookupKey(targetType, includeNonPublic);
                if (cache.ApplicableMethods.TryGetValue(key, out var cached))
                    return cached;

                var visible = cache.GetVisibleMethods(includeNonPublic);
                if (visible == null)
                {
                    // Collect every imported visible extension method once and share it through
                    // the query cache.
                    visible = CollectExtensionMethods(
                        null,
                        includeNonPublic);
                    // If another caller published first, SetVisibleMethods returns that winner's
                    // array and this collection is dropped, so every caller filters the same list.
                    visible = cache.SetVisibleMethods(includeNonPublic, visible);
                }

                var applicable = new List<MethodInfo>();
                foreach (var method in visible)
                {
                    // The length check keeps methods without a receiver parameter out before
                    // parameters[0] is read.
                    var parameters = GetMethodSignature(method).Parameters;
                    if (parameters.Length != 0
                        && IsExtensionReceiverCompatible(parameters[0].ParameterType, targetType))
                    {
                        applicable.Add(method);
                    }
                }

                // Empty results share the single Array.Empty instance instead of allocating a
                // zero-length array per target type.
                var result = applicable.Count == 0 ? Array.Empty<MethodInfo>() : applicable.ToArray();
                // Several users may race to compute an equivalent result; the first published value
                // wins and all callers share that immutable array afterwards.
                return cache.ApplicableMethods.GetOrAdd(key, result);
            }

            /// <summary>
            /// Gathers extension methods from the allowed assemblies whose declaring namespace is
            /// imported, removing duplicates by method identity. With a null name every catalog
            /// entry is taken and targetType and closeGenericMethodFromReceiver are not used. With
            /// a name, only that name's candidates are taken, filtered by receiver compatibility
            /// when targetType is given, and optionally closed against the receiver.
            /// </summary>
            private MethodInfo[] CollectExtensionMethods(
                string name,
                bool includeNonPublic,
                Type targetType = null,
                bool closeGenericMethodFromReceiver = false)
            {
                var list = new List<MethodInfo>();
                var seen = new HashSet<MethodInfo>();
                // Both lookups run on every call; the "ETModel" lookup falls back to this class's
                // own assembly when it finds nothing.
                var commandProviderAssembly = ReplExpressionProvider.TryGetEventAssembly("ETHotfix");
                var implementationAssembly = ReplExpressionProvider.TryGetEventAssembly("ETModel")
                    ?? typeof(ReplExpressionProvider).Assembly;

                foreach (var assembly in m_Assemblies)
                {
                    // Only the two event assemblies, the core library, the assembly holding
                    // Enumerable, and non-dynamic assemblies marked with ExtensionAttribute at
                    // assembly level are scanned; all others are skipped.
                    if (!(ReferenceEquals(assembly, commandProviderAssembly)
                        || ReferenceEquals(assembly, implementationAssembly)
                        || ReferenceEquals(assembly, typeof(object).Assembly)
                        || ReferenceEquals(assembly, typeof(Enumerable).Assembly)
                        || (!assembly.IsDynamic && assembly.IsDefined(typeof(ExtensionAttribute), false))))
                    {
                        continue;
                    }

                    var methods = GetExtensionMethodCatalog(assembly);
                    // The catalog is chosen by visibility: All when non-public methods are wanted,
                    // otherwise Public.
                    var catalog = includeNonPublic ? methods.All : methods.Public;
                    if (name != null)
                    {
                        if (!catalog.TryGetValue(name, out var candidates))
                            continue;

                        foreach (var method in candidates)
                        {
                            if (!m_ImportedNamespaces.Contains(method.DeclaringType?.Namespace))
                                continue;
                            if (targetType != null
                                && !IsExtensionReceiverCompatible(
                                    GetMethodSignature(method).Parameters[0].ParameterType,
                                    targetType))
                            {
                                continue;
                            }
                            // Duplicates are detected on the definition before any closing, so two
                            // routes to one generic definition still yield a single entry.
                            if (!seen.Add(method))
                                continue;
                            list.Add(
                                closeGenericMethodFromReceiver
                                    ? TryCloseExtensionMethodFromReceiver(method, targetType)
                                    : method);
                        }

                        // The named path is finished for this assembly, so the unnamed scan below
                        // must not also run.
                        continue;
                    }

                    foreach (var candidates in catalog.Values)
                    {
                        foreach (var method in candidates)
                        {
                            if (m_ImportedNamespaces.Contains(method.DeclaringType?.Namespace)
                                && seen.Add(method))
                            {
                                list.Add(method);
                            }
                        }
                    }
                }

                return list.ToArray();
            }

            /// <summary>
            /// Returns the snapshot cached on the context while its generation matches the global
            /// counter, otherwise builds and stores a new one.
            /// </summary>
            internal static AssemblySearchSnapshot GetAssemblySearchSnapshot(ReplContext context)
            {
                // Reuse the cached snapshot only while the assembly generation is unchanged.
                if (context.ExpressionBindingCache is AssemblySearchSnapshot snapshot
                    && snapshot.AssemblyGeneration == Volatile.Read(ref s_AssemblyGeneration))
                {
                    return snapshot;
                }

                long generation;
                Assembly[] allAssemblies;
                // Reads the generation, takes the assembly list, then rereads the generation and
                // retries if it moved. Example: reading 4, a load that bumps the counter to 5
                // during GetAssemblies, then reading 5 forces another pass, so the snapshot never
                // pairs an older list with a newer generation. A bump after the loop leaves the
                // stored generation behind, and the next call rebuilds.
                do
                {
                    generation = Volatile.Read(ref s_AssemblyGeneration);
                    allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                }
                while (generation != Volatile.Read(ref s_AssemblyGeneration));

                // The stored Assemblies are the list narrowed by GetTypeSearchAssemblies, not the
                // full domain list.
                var typeSearchAssemblies = GetTypeSearchAssemblies(allAssemblies);
                snapshot = new AssemblySearchSnapshot(generation, typeSearchAssemblies);
                context.ExpressionBindingCache = snapshot;
                return snapshot;
            }

        }

        /// <summary>
        /// Immutable record of one scanned token: its Start and End offsets in the expression text,
        /// its kind and its text value.
        /// </summary>
        private readonly struct ExpressionTextTokenCacheEntry
        {
            public readonly int Start;
            public readonly int End;
            public readonly ExpressionTextTokenKind Kind;
            public readonly string Value;

            public ExpressionTextTokenCacheEntry(
                int start,
                int end,
                ExpressionTextTokenKind kind,
                string value)
            {
                Start = start;
                End = end;
                Kind = kind;
                Value = value;
            }
        }

        /// <summary>
        /// Pairs one assembly generation with its assembly list and holds per-import-set caches
        /// keyed by object identity in ConditionalWeakTables. An entry lives only as long as its
        /// import set object, and two equal sets that are different instances get separate caches.
        /// </summary>
        private sealed class AssemblySearchSnapshot
        {
            public readonly long AssemblyGeneration;
            public readonly Assembly[] Assemblies;
            private readonly ConditionalWeakTable<object, ExtensionQueryCache> m_ExtensionQueryCaches =
                new ConditionalWeakTable<object, ExtensionQueryCache>();
            private readonly ConditionalWeakTable<object, TypeQueryCache> m_TypeQueryCaches =
                new ConditionalWeakTable<object, TypeQueryCache>();

            public AssemblySearchSnapshot(long assemblyGeneration, Assembly[] assemblies)
            {
                AssemblyGeneration = assemblyGeneration;
                Assemblies = assemblies;
            }

            /// <summary>
            /// The TryGetValue fast path avoids the factory delegate; GetValue then adds
            /// atomically, so concurrent first callers for one set all receive the same cache
            /// instance.
            /// </summary>
            public ExtensionQueryCache GetExtensionQueryCache(IReadOnlySet<string> importedNamespaces)
            {
                // The same immutable generation may be reused by concurrent expression users with
                // different imports. Namespace identity plus the enclosing generation cannot mix
                // their cached closed methods.
                if (m_ExtensionQueryCaches.TryGetValue(importedNamespaces, out var cache))
                    return cache;
                return m_ExtensionQueryCaches.GetValue(importedNamespaces, CreateExtensionQueryCache);
            }

            public TypeQueryCache GetTypeQueryCache(IReadOnlySet<string> importedNamespaces)
            {
                if (m_TypeQueryCaches.TryGetValue(importedNamespaces, out var cache))
                    return cache;
                return m_TypeQueryCaches.GetValue(importedNamespaces, CreateTypeQueryCache);
            }

            /// <summary>
            /// Static factories that ignore the key give GetValue a delegate that captures no
            /// state.
            /// </summary>
            private static ExtensionQueryCache CreateExtensionQueryCache(object key)
            {
                return new ExtensionQueryCache();
            }

            private static TypeQueryCache CreateTypeQueryCache(object key)
            {
                return new TypeQueryCache();
            }
        }

        /// <summary>
        /// Shared concurrent map from a type lookup (name, visibility, generic arity) to its
        /// resolved result for one import set and generation.
        /// </summary>
        private sealed class TypeQueryCache
        {
            public readonly ConcurrentDictionary<TypeLookupKey, TypeLookupResult> Types =
                new ConcurrentDictionary<TypeLookupKey, TypeLookupResult>();
        }

        /// <summary>
        /// Wraps the resolved Type as the value stored in TypeQueryCache.
        /// </summary>
        private readonly struct TypeLookupResult
        {
            public readonly Type Type;

            public TypeLookupResult(Type type)
            {
                Type = type;
            }
        }

        /// <summary>
        /// Holds per-import-set extension results. The two visible-method arrays, one per
        /// visibility, are published at most once by compare-and-swap; the dictionaries cache
        /// named, receiver-closed named, and per-receiver queries.
        /// </summary>
        private sealed class ExtensionQueryCache
        {
            private MethodInfo[] m_PublicVisibleMethods;
            private MethodInfo[] m_AllVisibleMethods;

            public MethodInfo[] GetVisibleMethods(bool includeNonPublic)
            {
                // The conditional ref selects which field gets the volatile read, so one call
                // covers both visibilities.
                return Volatile.Read(
                    ref includeNonPublic ? ref m_AllVisibleMethods : ref m_PublicVisibleMethods);
            }

            public MethodInfo[] SetVisibleMethods(bool includeNonPublic, MethodInfo[] methods)
            {
                // Stores the array only when the field is still null; previous is null exactly
                // when this call won.
                var previous = includeNonPublic
                    ? Interlocked.CompareExchange(ref m_AllVisibleMethods, methods, null)
                    : Interlocked.CompareExchange(ref m_PublicVisibleMethods, methods, null);
                // The loser gets the winner's array, so all callers for one visibility end up
                // sharing one array.
                return previous ?? methods;
            }

            public readonly ConcurrentDictionary<ExtensionLookupKey, MethodInfo[]> NamedApplicableMethods =
                new ConcurrentDictionary<ExtensionLookupKey, MethodInfo[]>();
            public readonly ConcurrentDictionary<ExtensionLookupKey, MethodInfo[]> ReceiverClosedNamedApplicableMethods =
                new ConcurrentDictionary<ExtensionLookupKey, MethodInfo[]>();
            public readonly ConcurrentDictionary<ApplicableExtensionLookupKey, MethodInfo[]> ApplicableMethods =
                new ConcurrentDictionary<ApplicableExtensionLookupKey, MethodInfo[]>();
        }

        /// <summary>
        /// Key for per-receiver extension results; it matches on the same Type reference and the
        /// same visibility flag.
        /// </summary>
        private readonly struct ApplicableExtensionLookupKey : IEquatable<ApplicableExtensionLookupKey>
        {
            private readonly Type m_TargetType;
            private readonly bool m_IncludeNonPublic;

            public ApplicableExtensionLookupKey(Type targetType, bool includeNonPublic)
            {
                m_TargetType = targetType;
                m_IncludeNonPublic = includeNonPublic;
            }

            public bool Equals(ApplicableExtensionLookupKey other)
            {
                return m_TargetType == other.m_TargetType
                    && m_IncludeNonPublic == other.m_IncludeNonPublic;
            }

            public override bool Equals(object obj)
            {
                return obj is ApplicableExtensionLookupKey key && Equals(key);
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(
                    m_TargetType,
                    m_IncludeNonPublic);
            }
        }

        /// <summary>
        /// Key for type searches. The name is compared ordinally and generic arity is part of the
        /// key, so "List" with arity 0 and "List" with arity 1 are separate entries.
        /// </summary>
        private readonly struct TypeLookupKey : IEquatable<TypeLookupKey>
        {
            private readonly string m_Name;
            private readonly bool m_IncludeNonPublic;
            private readonly int m_GenericArity;

            public TypeLookupKey(string name, bool includeNonPublic, int genericArity)
            {
                m_Name = name;
                m_IncludeNonPublic = includeNonPublic;
                m_GenericArity = genericArity;
            }

            public bool Equals(TypeLookupKey other)
            {
                return m_IncludeNonPublic == other.m_IncludeNonPublic
                    && m_GenericArity == other.m_GenericArity
                    && string.Equals(m_Name, other.m_Name, StringComparison.Ordinal);
            }

            public override bool Equals(object obj)
            {
                return obj is TypeLookupKey key && Equals(key);
            }

            public override int GetHashCode()
            {
                // Hashing with the ordinal comparer keeps GetHashCode consistent with the ordinal
                // Equals above.
                return HashCode.Combine(
                    StringComparer.Ordinal.GetHashCode(m_Name),
                    m_IncludeNonPublic,
                    m_GenericArity);
            }
        }

        /// <summary>
        /// Key for named extension queries: ordinal method name, receiver Type reference and
        /// visibility flag must all match.
        /// </summary>
        private readonly struct ExtensionLookupKey : IEquatable<ExtensionLookupKey>
        {
            private readonly string m_Name;
            private readonly Type m_TargetType;
            private readonly bool m_IncludeNonPublic;

            public ExtensionLookupKey(string name, Type targetType, bool includeNonPublic)
            {
                m_Name = name;
                m_TargetType = targetType;
                m_IncludeNonPublic = includeNonPublic;
            }

            public bool Equals(ExtensionLookupKey other)
            {
                return m_IncludeNonPublic == other.m_IncludeNonPublic
                    && m_TargetType == other.m_TargetType
                    && string.Equals(m_Name, other.m_Name, StringComparison.Ordinal);
            }

            public override bool Equals(object obj)
            {
                return obj is ExtensionLookupKey key && Equals(key);
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(
                    StringComparer.Ordinal.GetHashCode(m_Name),
                    m_TargetType,
                    m_IncludeNonPublic);
            }
        }

        /// <summary>
        /// Caches the reflection data a method's binding needs. The arrays are shared by every user
        /// of a cached signature, so callers must not modify them.
        /// </summary>
        private sealed class MethodSignature
        {
            public readonly ParameterInfo[] Parameters;
            public readonly Type[] GenericArguments;
            public readonly bool HasParams;
            // Materialize this convenience array on first use instead of allocating it for every
            // cached signature.
            private Type[] m_ParameterTypes;

            public MethodSignature(MethodBase method)
            {
                Parameters = method.GetParameters();
                // Non-generic methods and constructors get the shared empty array; a generic
                // method yields its type parameters or type arguments as GetGenericArguments
                // reports them.
                GenericArguments = method is MethodInfo methodInfo && methodInfo.IsGenericMethod
                    ? methodInfo.GetGenericArguments()
                    : Type.EmptyTypes;
                // HasParams is true only when the last parameter carries ParamArrayAttribute,
                // which C# emits for a params parameter.
                HasParams = Parameters.Length != 0
                    && Parameters[Parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
            }

            /// <summary>
            /// Builds the parameter-type array on first use and publishes it by compare-and-swap.
            /// When two threads race, both return the array that was stored first.
            /// </summary>
            public Type[] GetParameterTypes()
            {
                var cached = Volatile.Read(ref m_ParameterTypes);
                if (cached != null)
                    return cached;

                // A method with no parameters reuses Type.EmptyTypes, so the loop below does
                // nothing and no array is allocated.
                var parameterTypes = Parameters.Length == 0 ? Type.EmptyTypes : new Type[Parameters.Length];
                for (int i = 0; i < Parameters.Length; ++i)
                    parameterTypes[i] = Parameters[i].ParameterType;
                return Interlocked.CompareExchange(ref m_ParameterTypes, parameterTypes, null)
                    ?? parameterTypes;
            }
        }

        /// <summary>
        /// Caches a type's interfaces and, for generic types, its arguments and definition;
        /// GenericTypeDefinition stays null for non-generic types.
        /// </summary>
        private sealed class GenericTypeStructure
        {
            public readonly Type[] Interfaces;
            public readonly Type[] GenericArguments;
            public readonly Type GenericTypeDefinition;

            public GenericTypeStructure(Type type)
            {
                Interfaces = type.GetInterfaces();
                if (type.IsGenericType)
                {
                    GenericArguments = type.GetGenericArguments();
                    GenericTypeDefinition = type.GetGenericTypeDefinition();
                }
                else
                {
                    GenericArguments = Type.EmptyTypes;
                }
            }
        }

        /// <summary>
        /// Ordered pair key: (int, long) and (long, int) are different entries because source and
        /// target are compared position by position.
        /// </summary>
        private readonly struct ImplicitConversionLookupKey : IEquatable<ImplicitConversionLookupKey>
        {
            private readonly Type m_SourceType;
            private readonly Type m_TargetType;

            public ImplicitConversionLookupKey(Type sourceType, Type targetType)
            {
                m_SourceType = sourceType;
                m_TargetType = targetType;
            }

            public bool Equals(ImplicitConversionLookupKey other)
            {
                return m_SourceType == other.m_SourceType
                    && m_TargetType == other.m_TargetType;
            }

            public override bool Equals(object obj)
            {
                return obj is ImplicitConversionLookupKey key && Equals(key);
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(m_SourceType, m_TargetType);
            }
        }

        /// <summary>
        /// Key for closed generic methods. Supplied arguments are matched by modifier, name, lambda
        /// parameter and body text, and the type GetExpressionType reports for the value, so two
        /// calls whose arguments differ only in value share one closed method. m_Supplied must be
        /// non-null, while m_GenericArguments may be null.
        /// </summary>
        private readonly struct ClosedGenericMethodLookupKey : IEquatable<ClosedGenericMethodLookupKey>
        {
            private readonly MethodInfo m_Definition;
            private readonly InvocationArgument[] m_Supplied;
            private readonly Type[] m_GenericArguments;

            public ClosedGenericMethodLookupKey(
                MethodInfo definition,
                InvocationArgument[] supplied,
                Type[] genericArguments)
            {
                m_Definition = definition;
                m_Supplied = supplied;
                m_GenericArguments = genericArguments;
            }

            public bool Equals(ClosedGenericMethodLookupKey other)
            {
                // The cheap checks (definition, explicit generic arguments, argument count) run
                // before the per-argument loop.
                if (m_Definition != other.m_Definition
                    || !TypeArraysEqual(m_GenericArguments, other.m_GenericArguments)
                    || m_Supplied.Length != other.m_Supplied.Length)
                    return false;

                for (int i = 0; i < m_Supplied.Length; ++i)
                {
                    var left = m_Supplied[i];
                    var right = other.m_Supplied[i];
                    // A null Lambda gives a null text on that side, so a lambda and a non-lambda
                    // argument at the same position never match.
                    if (left.Modifier != right.Modifier
                        || !string.Equals(left.Name, right.Name, StringComparison.Ordinal)
                        || !string.Equals(left.Lambda?.ParameterText, right.Lambda?.ParameterText, StringComparison.Ordinal)
                        || !string.Equals(left.Lambda?.BodyText, right.Lambda?.BodyText, StringComparison.Ordinal)
                        || ExpressionParser.GetExpressionType(left.Value) != ExpressionParser.GetExpressionType(right.Value))
                        return false;
                }

                return true;
            }

            public override bool Equals(object obj)
            {
                return obj is ClosedGenericMethodLookupKey key && Equals(key);
            }

            public override int GetHashCode()
            {
                var hash = new HashCode();
                hash.Add(m_Definition);
                // A null generic-argument array adds nothing to the hash; an empty one adds
                // nothing either, which keeps equal keys hashing alike, though Equals still treats
                // null and empty as different.
                if (m_GenericArguments != null)
                {
                    foreach (var genericArgument in m_GenericArguments)
                        hash.Add(genericArgument);
                }
                // Each argument feeds the same fields Equals compares, in order, so reordered
                // arguments hash differently, matching the position-by-position comparison.
                foreach (var argument in m_Supplied)
                {
                    hash.Add(argument.Modifier);
                    hash.Add(argument.Name, StringComparer.Ordinal);
                    hash.Add(argument.Lambda?.ParameterText, StringComparer.Ordinal);
                    hash.Add(argument.Lambda?.BodyText, StringComparer.Ordinal);
                    hash.Add(ExpressionParser.GetExpressionType(argument.Value));
                }
                return hash.ToHashCode();
            }

            /// <summary>
            /// Element-wise Type comparison; the same array or two nulls are equal, and a null
            /// never equals a non-null array, even an empty one.
            /// </summary>
            private static bool TypeArraysEqual(Type[] left, Type[] right)
            {
                if (ReferenceEquals(left, right))
                    return true;
                if (left == null || right == null || left.Length != right.Length)
                    return false;

                for (int i = 0; i < left.Length; ++i)
                    if (left[i] != right[i])
                        return false;
                return true;
            }
        }

        private sealed partial class MemberCatalog
        {
            /// <summary>
            /// The type whose members are searched, starting point of GetBindingHierarchy.
            /// </summary>
            private readonly Type m_Type;
            // Lookups may run concurrently, so dictionary maintenance is serialized.
            private readonly object m_Lock = new object();
            private readonly Dictionary<MemberLookupKey, FieldInfo> m_Fields = new Dictionary<MemberLookupKey, FieldInfo>();
            private readonly Dictionary<MemberLookupKey, PropertyInfo[]> m_Properties = new Dictionary<MemberLookupKey, PropertyInfo[]>();
            private readonly Dictionary<MemberLookupKey, MethodInfo[]> m_Methods = new Dictionary<MemberLookupKey, MethodInfo[]>();
            private readonly Dictionary<int, string[]> m_MemberNames = new Dictionary<int, string[]>();
            private readonly Dictionary<int, string[]> m_MethodNames = new Dictionary<int, string[]>();
            private MethodInfo[] m_ImplicitConversionMethods;

            public MemberCatalog(Type type)
            {
                m_Type = type;
            }

            /// <summary>
            /// Walks GetBindingHierarchy with DeclaredOnly, so each level supplies only its own
            /// fields, and returns the first match in the order that method yields types. Public
            /// members are always searched and non-public ones only on request.
            /// </summary>
            public FieldInfo FindField(string name, bool includeNonPublic, bool staticMember)
            {
                var key = new MemberLookupKey(name, includeNonPublic, staticMember);
                lock (m_Lock)
                {
                    if (m_Fields.TryGetValue(key, out var cached))
                        return cached;

                    var flags = BindingFlags.DeclaredOnly
                        | (staticMember ? BindingFlags.Static : BindingFlags.Instance)
                        | BindingFlags.Public
                        | (includeNonPublic ? BindingFlags.NonPublic : BindingFlags.Default);

                    foreach (var type in GetBindingHierarchy(m_Type))
                    {
                        cached = type.GetField(name, flags);
                        if (cached != null)
                            break;
                    }

                    // A null result is stored too, so a missing field is found missing once per
                    // key.
                    m_Fields.Add(key, cached);
                    return cached;
                }
            }

            /// <summary>
            /// Collects every property with the given name across the hierarchy and keeps the first
            /// one seen for each index-parameter signature. A non-indexed property has the empty
            /// identity, so only the first one of that name survives, while indexers taking int and
            /// string both stay.
            /// </summary>
            public PropertyInfo[] FindProperties(string name, bool includeNonPublic, bool staticMember)
            {
                var key = new MemberLookupKey(name, includeNonPublic, staticMember);
                lock (m_Lock)
                {
                    if (m_Properties.TryGetValue(key, out var cached))
                        return cached;

                    var list = new List<PropertyInfo>();
                    var flags = BindingFlags.DeclaredOnly
                        | (staticMember ? BindingFlags.Static : BindingFlags.Instance)
                        | BindingFlags.Public
                        | (includeNonPublic ? BindingFlags.NonPublic : BindingFlags.Default);

                    // Search the binding hierarchy explicitly and keep only the first property
                    // for each index signature.
                    var seen = new HashSet<string>(StringComparer.Ordinal);
                    foreach (var type in GetBindingHierarchy(m_Type))
                    {
                        foreach (var property in type.GetProperties(flags)
                            .Where(candidate => candidate.Name == name))
                        {
                            // string.Join writes null elements as empty, so a parameter type
                            // without an AssemblyQualifiedName contributes an empty segment.
                            var identity = string.Join("|",
                                property.GetIndexParameters()
                                    .Select(parameter => parameter.ParameterType.AssemblyQualifiedName));
                            if (seen.Add(identity))
                                list.Add(property);
                        }
                    }

                    cached = list.ToArray();
                    m_Properties.Add(key, cached);
                    return cached;
                }
            }

            /// <summary>
            /// Collects overloads with the given name across the hierarchy, keeping the first
            /// method seen per signature identity, so a method yielded earlier hides a later one
            /// with the same signature. Return types are not part of the identity.
            /// </summary>
            public MethodInfo[] FindMethods(string name, bool includeNonPublic, bool staticMember)
            {
                var key = new MemberLookupKey(name, includeNonPublic, staticMember);
                lock (m_Lock)
                {
                    if (m_Methods.TryGetValue(key, out var cached))
                        return cached;

                    var list = new List<MethodInfo>();
                    var flags = BindingFlags.DeclaredOnly
                        | (staticMember ? BindingFlags.Static : BindingFlags.Instance)
                        | BindingFlags.Public
                        | (includeNonPublic ? BindingFlags.NonPublic : BindingFlags.Default);

                    var seen = new HashSet<string>(StringComparer.Ordinal);
                    foreach (var type in GetBindingHierarchy(m_Type))
                    {
                        foreach (var method in type.GetMethods(flags)
                            .Where(candidate => candidate.Name == name))
                        {
                            var signature = GetMethodSignature(method);
                            // Normalize overloads by name, arity, and parameter types.
                            var identity = $"{method.Name}`{signature.GenericArguments.Length}|"
                                + string.Join("|",
                                    signature.Parameters
                                        .Select(parameter => parameter.ParameterType.AssemblyQualifiedName
                                            ?? parameter.ParameterType.ToString()));
                            if (seen.Add(identity))
                                list.Add(method);
                        }
                    }

                    cached = list.ToArray();
                    m_Methods.Add(key, cached);
                    return cached;
                }
            }
        }
    }
}
