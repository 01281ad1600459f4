/*
 * Supports a reflection-based C# REPL: scanning text past string and char literals to find
 * matching parentheses, handling `using` commands that change the session's namespaces, static
 * imports and type aliases, assigning fields and properties, bridging ETTask and System tasks, and
 * resolving type names. A type name is resolved by checking session aliases first, then C#
 * keywords, then ExpressionBindingScope.ResolveType. That method checks a cache shared per
 * assembly snapshot and namespace set, then Type.GetType, then the search assemblies, then each
 * imported namespace. ExpressionBindingScope also keeps a pooled token cache tied to one source
 * string instance. It is opened with BeginTextTokenCaching and its array is returned by
 * ReleaseTextTokenCache.
 */
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ETModel
{
    /// <summary>
    /// Provides an opt-in reflection REPL mode for executing C# expression syntax.
    /// </summary>
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        /// <summary>Returns whether source contains an ordinal literal at a completed index.</summary>
        private static bool MatchesOrdinal(StringBuilder text, int start, string value)
        {
            // Bounds check: with a text length of 10, start 8 and a five-character value, 8 + 5 >
            // 10, so the result is false without reading past the buffer.
            if (start < 0 || start + value.Length > text.Length) return false;
            // Ordinal character-by-character comparison, so culture and case rules never apply.
            for (var index = 0; index < value.Length; index++) if (text[start + index] != value[index]) return false;
            return true;
        }

        /// <summary>
        /// Skips literal tokens during await rewriting.
        /// </summary>
        private static bool TrySkipAwaitRewriteLiteralToken(StringBuilder text, ref int index)
        {
            // An index outside the buffer is not a literal start; index is left unchanged.
            if (index < 0 || index >= text.Length) return false;
            // A char literal is skipped with backslash escapes honoured, leaving index just past
            // the closing quote.
            if (text[index] == '\'')
            {
                SkipEscapedAwaitRewriteLiteral(text, ref index, '\'');
                return true;
            }

            // Prefixes are walked with a separate cursor, so index stays put when a stray '@' or
            // '$' turns out not to start a string.
            var cursor = index;
            var verbatim = false;
            // Handles the '@' form, optionally followed by one '$', as in @$"...".
            if (text[cursor] == '@')
            {
                verbatim = true;
                cursor++;
                if (cursor < text.Length && text[cursor] == '$') cursor++;
            }

            while (cursor < text.Length && text[cursor] == '$') cursor++;
            // Handles the '$@' order, where the interpolation marks come before '@'; both orders
            // make the literal verbatim.
            if (cursor < text.Length && text[cursor] == '@')
            {
                verbatim = true;
                cursor++;
            }

            // Prefixes not followed by a quote mean this is not a string literal, and false is
            // returned with index untouched.
            if (cursor >= text.Length || text[cursor] != '"') return false;

            // Counts the opening run of quotes: $"""x""" gives quoteCount 3, which selects
            // raw-string handling.
            var quoteCount = 0;
            while (cursor + quoteCount < text.Length && text[cursor + quoteCount] == '"') quoteCount++;
            // Verbatim literals are excluded here, so a run of quotes after '@' goes to the
            // verbatim skipper, where "" is an escaped quote.
            if (!verbatim && quoteCount >= 3)
            {
                // index becomes the position just after the closing quote run, or the text length
                // if the raw string never closes.
                index = FindRawStringEnd(text, cursor + quoteCount, quoteCount);
                return true;
            }

            // The skippers below expect index on the opening quote, because each starts by
            // stepping past it.
            index = cursor;
            if (verbatim) SkipVerbatimAwaitRewriteLiteral(text, ref index);
            else SkipEscapedAwaitRewriteLiteral(text, ref index, '"');
            return true;
        }

        /// <summary>
        /// Finds the first run of quoteCount quotes at or after start and returns the position
        /// after it. For the text """ab""" with start 3 and quoteCount 3, the match is at 5 and the
        /// result is 8. An unterminated raw string returns the text length.
        /// </summary>
        private static int FindRawStringEnd(StringBuilder text, int start, int quoteCount)
        {
            // The upper bound keeps index + quote inside the buffer while the run is compared.
            for (var index = start; index <= text.Length - quoteCount; index++)
            {
                var closes = true;
                for (var quote = 0; quote < quoteCount; quote++) if (text[index + quote] != '"') { closes = false; break; }
                if (closes) return index + quoteCount;
            }
            return text.Length;
        }

        /// <summary>
        /// Skips an escaped literal whose delimiter sits at index, leaving index after the closing
        /// delimiter, or at the text length if the literal is unterminated.
        /// </summary>
        private static void SkipEscapedAwaitRewriteLiteral(StringBuilder text, ref int index, char delimiter)
        {
            index++;
            while (index < text.Length)
            {
                var current = text[index++];
                // A backslash consumes the next character too, so \" or \' does not end the
                // literal.
                if (current == '\\' && index < text.Length) index++;
                else if (current == delimiter) break;
            }
        }

        /// <summary>
        /// Skips a verbatim string starting on its opening quote; backslashes are ordinary here,
        /// and only quotes matter.
        /// </summary>
        private static void SkipVerbatimAwaitRewriteLiteral(StringBuilder text, ref int index)
        {
            index++;
            while (index < text.Length)
            {
                // Non-quote characters are passed over.
                if (text[index++] != '"') continue;
                // A doubled quote is an escaped quote inside the literal; a single quote ends it,
                // with index after it.
                if (index < text.Length && text[index] == '"') index++;
                else break;
            }
        }

        /// <summary>Finds the parenthesis closing a method argument list while ignoring literals.</summary>
        private static bool TryFindMatchingParenthesis(string text, int opening, out int closing)
        {
            // opening should point at '('. depth rises on each '(' and the ')' that brings it back
            // to zero is the match. Parentheses inside literals are skipped, so in f(")") the
            // quoted ')' is ignored.
            var depth = 0;
            for (var index = opening; index < text.Length; index++)
            {
                var tokenEnd = index;
                if (ExpressionParser.TrySkipLiteralToken(text, ref tokenEnd))
                {
                    // tokenEnd is the exclusive end of the literal; one is subtracted because the
                    // loop increments index.
                    index = tokenEnd - 1;
                    continue;
                }
                if (text[index] == '(') depth++;
                else if (text[index] == ')' && --depth == 0)
                {
                    closing = index;
                    return true;
                }
            }
            // Unbalanced input leaves no match, so -1 and false are returned.
            closing = -1;
            return false;
        }

        /// <summary>Finds the matching parenthesis in the rewrite buffer without snapshotting it.</summary>
        private static bool TryFindMatchingParenthesis(StringBuilder text, int opening, out int closing)
        {
            // Same depth-counting scan as the string overload, but over the mutable buffer and
            // using TrySkipAwaitRewriteLiteralToken for literals.
            var depth = 0;
            for (var index = opening; index < text.Length; index++)
            {
                var tokenEnd = index;
                if (TrySkipAwaitRewriteLiteralToken(text, ref tokenEnd))
                {
                    index = tokenEnd - 1;
                    continue;
                }
                if (text[index] == '(') depth++;
                else if (text[index] == ')' && --depth == 0)
                {
                    closing = index;
                    return true;
                }
            }
            closing = -1;
            return false;
        }

        /// <summary>Returns whether the REPL preserves callback completion for the result type.</summary>
        private static bool IsAwaitableType(Type type)
        {
            // Null is not awaitable. Anything assignable to ETTask or Task (including Task<T>)
            // qualifies. ValueTask types are structs, so they are matched exactly, and
            // ValueTask<T> by its generic definition.
            return type != null && (typeof(ETTask).IsAssignableFrom(type)
                || typeof(Task).IsAssignableFrom(type)
                || type == typeof(ValueTask)
                || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ValueTask<>));
        }

        /// <summary>
        /// Returns false when the expression is not a namespace command, so the caller can try
        /// other commands. Returns true once the command is handled. Malformed namespaces or
        /// aliases, and removing a default namespace, throw instead.
        /// </summary>
        private static bool TryRunNamespaceCommand(
            ReplContext context,
            IReplWriter writer,
            string expression)
        {
            // The exact word "usings" prints the imported namespaces, then the static imports,
            // then the aliases, each on its own indented line.
            if (string.Equals(expression, "usings", System.StringComparison.Ordinal))
            {
                var builder = new StringBuilder("当前反射REPL会话已导入命名空间：");
                foreach (var namespaceName in context.ImportedNamespaces)
                {
                    builder.AppendLine();
                    builder.Append("  ").Append(namespaceName);
                }

                foreach (var type in context.ImportedStaticTypes)
                {
                    builder.AppendLine();
                    builder.Append("  static ").Append(type.FullName);
                }

                foreach (var alias in context.TypeAliases)
                {
                    builder.AppendLine();
                    builder.Append("  ").Append(alias.Key).Append(" = ").Append(alias.Value.FullName);
                }

                context.Print(writer, builder.ToString());
                return true;
            }

            // "using" must be followed by whitespace or nothing, so "usingX" is not treated as a
            // command. A bare "using" leaves an empty operand that IsValidNamespace rejects.
            if (!expression.StartsWith("using", System.StringComparison.Ordinal)
                || expression.Length > "using".Length && !char.IsWhiteSpace(expression["using".Length]))
            {
                return false;
            }

            var operand = expression.Substring("using".Length).Trim();
            // "static " needs its trailing space. One or more trailing semicolons are trimmed
            // before the type text is parsed.
            if (operand.StartsWith("static ", System.StringComparison.Ordinal))
            {
                var typeSyntax = operand.Substring("static ".Length).Trim().TrimEnd(';');
                var type = ExpressionParser.ParseTypeReferenceText(context, typeSyntax, false);
                context.ImportStaticType(type);
                context.Print(writer, "已静态导入类型：" + type.FullName);
                return true;
            }

            // An '=' after at least one character marks an alias. An operand starting with '='
            // falls through and is rejected as an invalid namespace.
            var aliasSeparator = operand.IndexOf('=');
            if (aliasSeparator > 0)
            {
                var aliasName = operand.Substring(0, aliasSeparator).Trim();
                var typeSyntax = operand.Substring(aliasSeparator + 1).Trim().TrimEnd(';');
                // The alias name must pass the parser's identifier check before the type is
                // resolved.
                if (!ExpressionParser.IsIdentifier(aliasName))
                    throw new System.FormatException("无效的类型别名“" + aliasName + "”。");
                var type = ExpressionParser.ParseTypeReferenceText(context, typeSyntax, false);
                context.SetTypeAlias(aliasName, type);
                context.Print(writer, "已设置类型别名：" + aliasName + " = " + type.FullName);
                return true;
            }

            // A leading '-' asks for removal: "using -System.Text;" leaves the operand
            // "System.Text".
            var remove = operand.StartsWith("-", System.StringComparison.Ordinal);
            if (remove)
            {
                operand = operand.Substring(1).Trim();
            }

            // Only one trailing semicolon is dropped here, so "A;;" still ends in ';' and fails
            // validation.
            if (operand.EndsWith(";", System.StringComparison.Ordinal))
            {
                operand = operand.Substring(0, operand.Length - 1).TrimEnd();
            }

            if (!IsValidNamespace(operand))
            {
                throw new System.FormatException("命名空间格式无效，请使用 !using 命名空间 或 !using -命名空间。");
            }

            if (remove)
            {
                // Default namespaces stay imported; trying to remove one throws instead of
                // printing.
                if (ReplContext.IsDefaultImportedNamespace(operand))
                {
                    throw new System.InvalidOperationException("默认命名空间 " + operand + " 不能移除。");
                }

                // The boolean distinguishes an actual removal from a namespace that was never
                // imported, and selects the message.
                var changed = context.RemoveImportedNamespace(operand);
                context.Print(writer, changed ? "已移除命名空间 " + operand + "。" : "命名空间 " + operand + " 尚未导入。");
                return true;
            }

            // ImportNamespace reports false for a namespace that is already present, which picks
            // the "already imported" message.
            var imported = context.ImportNamespace(operand);
            context.Print(writer, imported ? "已导入命名空间 " + operand + "。" : "命名空间 " + operand + " 已导入。");
            return true;
        }

        /// <summary>
        /// Accepts dotted identifiers where each segment starts with a letter or '_' and continues
        /// with letters, digits or '_'. "System.Text" passes. "1A", "A..B" (the second '.' is not a
        /// letter) and "System." fail.
        /// </summary>
        private static bool IsValidNamespace(string namespaceName)
        {
            if (string.IsNullOrWhiteSpace(namespaceName))
            {
                return false;
            }

            var expectingIdentifierStart = true;
            foreach (var current in namespaceName)
            {
                if (expectingIdentifierStart)
                {
                    if (current != '_' && !char.IsLetter(current))
                    {
                        return false;
                    }

                    expectingIdentifierStart = false;
                    continue;
                }

                if (current == '.')
                {
                    expectingIdentifierStart = true;
                    continue;
                }

                if (current != '_' && !char.IsLetterOrDigit(current))
                {
                    return false;
                }
            }

            // Still expecting a segment start here means the name ended with a dot.
            return !expectingIdentifierStart;
        }

        /// <summary>
        /// Assigns through reflection, looking up a field first and then a property. Static lookup
        /// is used when the target is a type. The value is converted to the member type first, and
        /// failures throw with the member's name.
        /// </summary>
        private static void SetMember(
            MemberAssignment assignment,
            object value,
            bool includeNonPublic)
        {
            var bindingType = GetBindingType(assignment.Target, includeNonPublic);
            var staticMember = assignment.Target.IsType;
            // Fields take priority, so a property with the same name is only reached when no field
            // matches.
            var field = FindField(bindingType, assignment.MemberName, includeNonPublic, staticMember);
            if (field != null)
            {
                // Readonly and const fields are rejected before any conversion is attempted.
                if (field.IsInitOnly || field.IsLiteral)
                {
                    throw new System.InvalidOperationException(
                        "字段 " + bindingType.FullName + "." + assignment.MemberName + " 是只读字段。");
                }

                if (!ExpressionParser.TryConvertArgument(value, field.FieldType, out var converted, out _))
                {
                    throw new System.InvalidCastException(
                        "无法将赋值转换为字段类型 " + field.FieldType.FullName + "。");
                }

                // For a static field, FieldInfo.SetValue ignores the instance argument.
                field.SetValue(assignment.Target.Value, converted);
                return;
            }

            var properties = FindProperties(
                bindingType,
                assignment.MemberName,
                includeNonPublic,
                staticMember);
            // Indexers are skipped; only a parameterless property can take a plain member
            // assignment.
            var property = properties.FirstOrDefault(candidate => candidate.GetIndexParameters().Length == 0);
            if (property != null)
            {
                // A non-public setter is returned only when includeNonPublic is true, so a public
                // property with a private set fails in public mode.
                var setter = property.GetSetMethod(includeNonPublic);
                if (setter == null)
                {
                    var access = includeNonPublic ? "可访问的" : "公开";
                    throw new System.InvalidOperationException(
                        "属性 " + assignment.Target.Type.FullName + "." + assignment.MemberName
                        + " 没有" + access + "set访问器。");
                }

                if (!ExpressionParser.TryConvertArgument(value, property.PropertyType, out var converted, out _))
                {
                    throw new System.InvalidCastException(
                        "无法将赋值转换为属性类型 " + property.PropertyType.FullName + "。");
                }

                // The setter goes through ExpressionParser.InvokeMember, like other member calls
                // in the REPL.
                ExpressionParser.InvokeMember(setter, assignment.Target.Value, new[] { converted });
                return;
            }

            // When nothing assignable is found, the error lists similar member names from the same
            // binding type and static/instance choice.
            var context = includeNonPublic ? string.Empty : "公开";
            throw new System.MissingMemberException(AppendNameSuggestions(
                "类型 " + bindingType.FullName + " 中不存在可赋值的" + context + "成员 "
                    + assignment.MemberName + "。",
                "成员",
                FindSimilarMemberNames(
                    bindingType,
                    assignment.MemberName,
                    includeNonPublic,
                    staticMember)));
        }

        /// <summary>
        /// Type targets and non-public mode bind against the runtime type, falling back to the
        /// declared type. Public mode prefers a visible declared type, then a visible runtime type.
        /// For example, a value declared as a public interface whose runtime class is internal
        /// binds against the interface. If neither is visible, the error points to !! expressions.
        /// </summary>
        private static Type GetBindingType(ExpressionValue target, bool includeNonPublic)
        {
            if (target.IsType || includeNonPublic)
            {
                return target.Type ?? target.DeclaredType;
            }

            if (target.DeclaredType?.IsVisible == true)
            {
                return target.DeclaredType;
            }

            if (target.Type?.IsVisible == true)
            {
                return target.Type;
            }

            throw new System.InvalidOperationException(
                "运行时类型 " + (target.Type?.FullName ?? "<null>") + " 不公开；如确需访问，请使用 !! 表达式。");
        }

        /// <summary>
        /// Lazily yields the type and then each base class in turn; interfaces are not included.
        /// </summary>
        private static IEnumerable<Type> GetBindingHierarchy(Type type)
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                yield return current;
            }
        }

        private static FieldInfo FindField(Type type, string name, bool includeNonPublic, bool staticMember)
        {
            // These lookups delegate to the member catalog of the type, so the search rules live
            // in that catalog.
            return GetMemberCatalog(type).FindField(name, includeNonPublic, staticMember);
        }

        private static PropertyInfo[] FindProperties(Type type, string name, bool includeNonPublic, bool staticMember)
        {
            return GetMemberCatalog(type).FindProperties(name, includeNonPublic, staticMember);
        }

        private static MethodInfo[] FindMethods(Type type, string name, bool includeNonPublic, bool staticMember)
        {
            return GetMemberCatalog(type).FindMethods(name, includeNonPublic, staticMember);
        }

        private static MethodInfo[] FindImplicitConversionMethods(Type type)
        {
            return GetMemberCatalog(type).FindImplicitConversionMethods();
        }

        private static ExtensionMethodCatalog GetExtensionMethodCatalog(Assembly assembly)
        {
            // Collectible and non-collectible assemblies use separate caches. The collectible
            // cache is read with Volatile.Read because that field can be replaced.
            var cache = assembly.IsCollectible
                ? Volatile.Read(ref s_CollectibleExtensionMethodCatalogs)
                : s_StableExtensionMethodCatalogs;
            // The catalog is built on the first request for an assembly and reused afterwards; the
            // static lambda captures nothing.
            return cache.GetValue(assembly, static value => new ExtensionMethodCatalog(value));
        }

        /// <summary>
        /// Bridges an ETTask into a System Task through a TaskCompletionSource (a fault too).
        /// Coroutine starts the observer without this method awaiting it.
        /// </summary>
        private static Task ObserveETTask(ETTask task)
        {
            // The TaskCompletionSource result is only a completion signal; the value true carries
            // no meaning.
            var completion = new TaskCompletionSource<bool>();
            async ETTask Observe()
            {
                try
                {
                    await task;
                    completion.SetResult(true);
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
            }
            // Coroutine starts the observer without awaiting it, so the returned Task is the only
            // way the caller sees completion or failure.
            Observe().Coroutine();
            return completion.Task;
        }

        private static Task<object> ObserveETTask(ETTask<object> task)
        {
            // Same bridge as above, but the ETTask result is passed through as the Task result.
            var completion = new TaskCompletionSource<object>();
            async ETTask Observe()
            {
                try
                {
                    completion.SetResult(await task);
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
            }
            Observe().Coroutine();
            return completion.Task;
        }

        /// <summary>
        /// Waits on a System Task under the expression budget through AwaitTask, and rethrows
        /// whatever that wait throws.
        /// </summary>
        private static async ETTask WaitSystemTask(Task task, ExpressionBudget budget)
        {
            try
            {
                await AwaitTask(task, budget);
                // The fault observer is attached on both the success and failure paths, so a fault
                // is marked observed whenever it occurs.
                ObserveLateTaskFault(task);
            }
            catch
            {
                ObserveLateTaskFault(task);
                throw;
            }
        }

        private static async ETTask<T> WaitSystemTask<T>(Task<T> task, ExpressionBudget budget)
        {
            try
            {
                var result = await AwaitTask(task, budget);
                ObserveLateTaskFault(task);
                return result;
            }
            catch
            {
                ObserveLateTaskFault(task);
                throw;
            }
        }

        private static void ObserveLateTaskFault(Task task)
        {
            // Reading Exception in an OnlyOnFaulted continuation marks the task's exception as
            // observed. The continuation is never cancelled, runs synchronously when possible, and
            // its own task is discarded.
            task.ContinueWith(
                completed => completed.Exception,
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted
                    | TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Walks base classes for a closed form of the given generic definition and returns its
        /// first type argument. Task&lt;int&gt; with Task&lt;&gt; gives int, and a class derived
        /// from Task&lt;string&gt; gives string. No match returns null; interfaces are not
        /// searched.
        /// </summary>
        private static Type GetGenericResultType(Type type, Type genericTypeDefinition)
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                if (current.IsGenericType && current.GetGenericTypeDefinition() == genericTypeDefinition)
                {
                    return current.GetGenericArguments()[0];
                }
            }

            return null;
        }

        /// <summary>
        /// Boxes an ETTask&lt;T&gt; result as object, so callers can treat any generic ETTask
        /// result the same way.
        /// </summary>
        private static async ETTask<object> AwaitETTaskResult<T>(ETTask<T> task)
        {
            try
            {
                return await task;
            }
            catch
            {
                // Before rethrowing, the task's late fault is observed so the failure is not left
                // unobserved.
                task.ObserveLateFault();
                throw;
            }
        }

        /// <summary>
        /// Resolution order is session alias, then C# keyword, then the binding scope. For example,
        /// "int" becomes typeof(int), while "List" with arity 1 goes to the scope.
        /// </summary>
        private static Type ResolveType(
            ReplContext context,
            string name,
            bool includeNonPublic,
            int genericArity,
            ExpressionBindingScope bindingScope)
        {
            // Aliases apply only to non-generic names and are checked before keywords, so an alias
            // can shadow a keyword such as "string".
            if (genericArity == 0 && context.TryGetTypeAlias(name, out var aliasedType))
            {
                return aliasedType;
            }

            var builtInType = genericArity == 0
                ? name switch
                {
                    "bool" => typeof(bool),
                    "byte" => typeof(byte),
                    "sbyte" => typeof(sbyte),
                    "short" => typeof(short),
                    "ushort" => typeof(ushort),
                    "int" => typeof(int),
                    "uint" => typeof(uint),
                    "long" => typeof(long),
                    "ulong" => typeof(ulong),
                    "char" => typeof(char),
                    "float" => typeof(float),
                    "double" => typeof(double),
                    "decimal" => typeof(decimal),
                    "string" => typeof(string),
                    "object" => typeof(object),
                    "void" => typeof(void),
                    _ => null
                }
                : null;
            if (builtInType != null)
            {
                return builtInType;
            }

            return bindingScope.ResolveType(name, includeNonPublic, genericArity);
        }

        /// <summary>
        /// Lazily yields each matching type, one per assembly that defines fullName. GetType is
        /// called with throwOnError false, so a missing type is skipped rather than thrown.
        /// Non-public types are filtered out unless requested.
        /// </summary>
        private static IEnumerable<Type> FindTypes(
            string fullName,
            bool includeNonPublic,
            IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies)
            {
                var type = assembly.GetType(fullName, false);
                if (type != null && (includeNonPublic || type.IsVisible))
                {
                    yield return type;
                }
            }
        }

        /// <summary>
        /// ResolveType calls this only with at least one candidate. After de-duplication, one type
        /// is returned. More than one throws, listing each name with its assembly in ordinal order.
        /// </summary>
        private static Type SelectType(string requestedName, IEnumerable<Type> candidates)
        {
            var uniqueCandidates = candidates.Distinct().ToArray();
            if (uniqueCandidates.Length == 1)
            {
                return uniqueCandidates[0];
            }

            var displayedCandidates = uniqueCandidates
                .Select(type => type.FullName + " (" + type.Assembly.GetName().Name + ")")
                .OrderBy(value => value, System.StringComparer.Ordinal);
            throw new AmbiguousMatchException(
                "类型名称“" + requestedName + "”存在歧义："
                + string.Join("、", displayedCandidates) + "。请使用完全限定名。");
        }

        /// <summary>
        /// Returns the type-search assemblies: the Event-registered hotfix and model assemblies first,
        /// then the core library assemblies and every other loaded assembly whose name does not
        /// duplicate one of the Event assemblies.
        /// </summary>
        private static Assembly[] GetTypeSearchAssemblies(Assembly[] loadedAssemblies)
        {
            // The ETHotfix assembly is dropped if it is not registered; ETModel falls back to the
            // assembly of this class.
            var primaryAssemblies = new[]
            {
                TryGetEventAssembly("ETHotfix"),
                TryGetEventAssembly("ETModel") ?? typeof(ReplExpressionProvider).Assembly
            }.Where(assembly => assembly != null).ToArray();
            var primaryAssemblyNames = primaryAssemblies
                .Select(assembly => assembly.GetName().Name)
                .ToHashSet(System.StringComparer.Ordinal);
            var assemblies = new List<Assembly>(primaryAssemblies)
            {
                typeof(object).Assembly,
                typeof(System.Linq.Enumerable).Assembly
            };

            // Same-named duplicates of the Event assemblies are skipped so the Event registration keeps precedence.
            foreach (var assembly in loadedAssemblies)
            {
                // A loaded assembly is added unless it shares a name with a primary assembly while
                // being a different instance.
                if (!primaryAssemblyNames.Contains(assembly.GetName().Name)
                    || primaryAssemblies.Contains(assembly))
                {
                    assemblies.Add(assembly);
                }
            }

            // Distinct removes the primaries and core assemblies seen again in the loaded list,
            // keeping their first, higher-priority position.
            return assemblies.Where(assembly => assembly != null).Distinct().ToArray();
        }

        /// <summary>
        /// Only KeyNotFoundException is treated as "not registered"; other failures from the event
        /// system propagate.
        /// </summary>
        private static Assembly TryGetEventAssembly(string dllType)
        {
            try
            {
                return Game.EventSystem.Get(dllType);
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Applies a statement's pending write inside a lambda block: to a location, to a lambda
        /// local, or to a session variable. Nothing is written unless ShouldWriteAssignment is set.
        /// </summary>
        private static void ApplyStatementResult(
            ReplContext context,
            ExpressionParser parser,
            LambdaLocalScope scope,
            ExecutionResult execution)
        {
            if (!execution.ShouldWriteAssignment)
            {
                return;
            }

            var assignmentValue = execution.Result;
            // For a compound assignment such as x += 2, the parser combines the stored previous
            // value (AssignmentValue) with the new result using the operator.
            if (execution.CompoundOperator != null)
            {
                assignmentValue = parser.ApplyCompoundAssignment(
                    execution.AssignmentValue,
                    assignmentValue,
                    execution.CompoundOperator);
            }

            if (execution.AssignmentLocation != null)
            {
                // A missing value or a type name on the right-hand side cannot be stored.
                if (!assignmentValue.HasValue || assignmentValue.IsType)
                {
                    throw new InvalidOperationException("赋值表达式右侧没有可用值。");
                }

                execution.AssignmentLocation.Write(assignmentValue.Value);
                return;
            }

            // Tuple deconstruction declarations are rejected inside lambda blocks.
            if (execution.DeconstructionVariables != null)
            {
                throw new FormatException("Lambda语句块暂不支持元组解构声明");
            }

            if (execution.VariableName == null)
            {
                return;
            }

            if (!assignmentValue.HasValue || assignmentValue.IsType)
            {
                throw new InvalidOperationException(
                    "表达式没有可保存到变量 " + execution.VariableName + " 的返回值。");
            }

            // The conversion target is the variable's declared type, then the value's declared
            // type, then its runtime type.
            var targetType = execution.VariableDeclaredType
                ?? assignmentValue.DeclaredType
                ?? assignmentValue.Type;
            var convertedValue = assignmentValue.Value;
            if (targetType != null
                && !ExpressionParser.TryConvertArgument(convertedValue, targetType, out convertedValue, out _))
            {
                throw new InvalidCastException(
                    "无法将赋值转换为变量 " + execution.VariableName + " 的声明类型 " + targetType.FullName + "。");
            }

            // Lambda locals take priority; only a name the lambda scope does not accept becomes a
            // session variable, with its type and tuple names.
            if (!scope.TrySetValue(execution.VariableName, convertedValue))
            {
                context.SetVariable(
                    execution.VariableName,
                    convertedValue,
                    targetType,
                    assignmentValue.TupleNames);
            }
        }

        /// <summary>
        /// Type-resolution scope for one expression execution over a snapshot of the searched assemblies
        /// and the imported namespaces.
        /// </summary>
        private sealed partial class ExpressionBindingScope
        {
            /// <summary>
            /// The snapshot supplies the search assemblies and the shared type and extension query
            /// caches used below.
            /// </summary>
            private readonly AssemblySearchSnapshot m_AssemblySnapshot;
            private readonly Assembly[] m_Assemblies;
            /// <summary>
            /// Imported namespaces as a set; it also selects which query cache of the snapshot is
            /// used.
            /// </summary>
            private readonly IReadOnlySet<string> m_ImportedNamespaces;
            private Dictionary<ImplicitConversionLookupKey, MethodInfo> m_ImplicitConversions;
            private bool m_HasFirstClosedGenericMethod;
            private ClosedGenericMethodLookupKey m_FirstClosedGenericMethodKey;
            private MethodInfo m_FirstClosedGenericMethod;
            private Dictionary<ClosedGenericMethodLookupKey, MethodInfo> m_AdditionalClosedGenericMethods;

            /// <summary>
            /// The token cache is valid only for this exact string instance; null means caching is
            /// off.
            /// </summary>
            private string m_TextTokenSource;
            /// <summary>
            /// Array rented from the shared pool; only the first m_TextTokenCount entries are
            /// meaningful.
            /// </summary>
            private ExpressionTextTokenCacheEntry[] m_TextTokens;
            private int m_TextTokenCount;

            /// <summary>
            /// The assembly snapshot and namespace set are captured once, so later changes to the
            /// session do not affect this scope.
            /// </summary>
            public ExpressionBindingScope(ReplContext context)
            {
                m_AssemblySnapshot = GetAssemblySearchSnapshot(context);
                m_Assemblies = m_AssemblySnapshot.Assemblies;
                m_ImportedNamespaces = context.ImportedNamespaceSet;
            }

            /// <summary>
            /// Opens a short-lived cache over one unchanged source string; ReleaseTextTokenCache returns
            /// the pooled entries.
            /// </summary>
            public void BeginTextTokenCaching(string source)
            {
                // Only records the source; the pooled array is rented on the first CacheTextToken
                // call.
                m_TextTokenSource = source;
            }

            public bool TryGetTextToken(
                string source,
                int start,
                ExpressionTextTokenKind kind,
                out string value,
                out int end)
            {
                // Reference equality, not content: an equal string held in a different instance
                // misses the cache.
                if (!ReferenceEquals(m_TextTokenSource, source))
                {
                    value = null;
                    end = 0;
                    return false;
                }

                // Linear search by start position and token kind.
                for (var index = 0; index < m_TextTokenCount; index++)
                {
                    var entry = m_TextTokens[index];
                    if (entry.Start == start && entry.Kind == kind)
                    {
                        value = entry.Value;
                        end = entry.End;
                        return true;
                    }
                }

                value = null;
                end = 0;
                return false;
            }

            public void CacheTextToken(
                string source,
                int start,
                int end,
                ExpressionTextTokenKind kind,
                string value)
            {
                // Tokens from a source other than the active one are dropped.
                if (!ReferenceEquals(m_TextTokenSource, source))
                {
                    return;
                }

                // An existing entry for the same start and kind is kept; later duplicates are
                // ignored.
                for (var index = 0; index < m_TextTokenCount; index++)
                {
                    var entry = m_TextTokens[index];
                    if (entry.Start == start && entry.Kind == kind)
                        return;
                }

                // Starts with a pooled array of at least 8 entries. When it fills up, a pooled
                // array of at least double the size replaces it, and the old array is cleared and
                // returned to the pool.
                if (m_TextTokens == null)
                {
                    m_TextTokens = ArrayPool<ExpressionTextTokenCacheEntry>.Shared.Rent(8);
                }
                else if (m_TextTokenCount == m_TextTokens.Length)
                {
                    var larger = ArrayPool<ExpressionTextTokenCacheEntry>.Shared.Rent(m_TextTokens.Length * 2);
                    System.Array.Copy(m_TextTokens, larger, m_TextTokenCount);
                    ArrayPool<ExpressionTextTokenCacheEntry>.Shared.Return(m_TextTokens, true);
                    m_TextTokens = larger;
                }

                m_TextTokens[m_TextTokenCount++] = new ExpressionTextTokenCacheEntry(start, end, kind, value);
            }

            public void ReleaseTextTokenCache()
            {
                // Resets the source and count first, so lookups miss even while no array is held.
                m_TextTokenSource = null;
                m_TextTokenCount = 0;
                if (m_TextTokens == null)
                {
                    return;
                }

                // clearArray true removes the cached string references before the array goes back
                // to the pool.
                ArrayPool<ExpressionTextTokenCacheEntry>.Shared.Return(m_TextTokens, true);
                m_TextTokens = null;
            }

            /// <summary>
            /// Results are cached per name, visibility flag and arity in the query cache for this
            /// snapshot and namespace set. Failed lookups are cached too, as a null type.
            /// </summary>
            public Type ResolveType(string name, bool includeNonPublic, int genericArity)
            {
                var key = new TypeLookupKey(name, includeNonPublic, genericArity);
                var queryCache = m_AssemblySnapshot.GetTypeQueryCache(m_ImportedNamespaces);
                if (queryCache.Types.TryGetValue(key, out var cached))
                {
                    return cached.Type;
                }

                // Generic arity uses the CLR backtick form: "Dictionary" with arity 2 is looked up
                // as "Dictionary`2".
                var lookupName = genericArity == 0 ? name : name + "`" + genericArity;
                Type type = Type.GetType(lookupName);
                // GetOrAdd keeps any entry already stored under the key, so concurrent resolutions
                // return the same cached type.
                if (type != null && (includeNonPublic || type.IsVisible))
                    return queryCache.Types.GetOrAdd(key, new TypeLookupResult(type)).Type;

                // Type.GetType accepts an unqualified name only in the current assembly; scan explicit runtime/core + Event owners first.
                var matches = FindTypes(lookupName, includeNonPublic, m_Assemblies).ToArray();
                if (matches.Length > 0)
                {
                    type = SelectType(name, matches);
                    return queryCache.Types.GetOrAdd(key, new TypeLookupResult(type)).Type;
                }

                // Only when no assembly defines the name directly, each imported namespace is
                // prefixed, e.g. "System.Collections.Generic" + "." + "List`1".
                var importedMatches = m_ImportedNamespaces
                    .SelectMany(namespaceName => FindTypes(
                        namespaceName + "." + lookupName,
                        includeNonPublic,
                        m_Assemblies))
                    .ToArray();
                // No match stores a null type in the cache, so repeated misses do not rescan the
                // assemblies.
                type = importedMatches.Length == 0 ? null : SelectType(name, importedMatches);
                return queryCache.Types.GetOrAdd(key, new TypeLookupResult(type)).Type;
            }

            public MethodInfo[] GetExtensionMethods(
                string name,
                Type targetType,
                bool includeNonPublic,
                bool closeGenericMethodFromReceiver)
            {
                // The receiver-closing flag is not part of the key, so each mode has its own
                // dictionary.
                var key = new ExtensionLookupKey(name, targetType, includeNonPublic);
                var queryCache = m_AssemblySnapshot.GetExtensionQueryCache(m_ImportedNamespaces);
                var namedCache = closeGenericMethodFromReceiver
                    ? queryCache.ReceiverClosedNamedApplicableMethods
                    : queryCache.NamedApplicableMethods;
                if (namedCache.TryGetValue(key, out var cached))
                    return cached;

                cached = CollectExtensionMethods(
                    name,
                    includeNonPublic,
                    targetType,
                    closeGenericMethodFromReceiver);
                return namedCache.GetOrAdd(key, cached);
            }

            public MethodInfo[] GetExtensionMethods(bool includeNonPublic)
            {
                // Collects every extension method regardless of name or receiver, and bypasses the
                // caches.
                return CollectExtensionMethods(null, includeNonPublic, null, false);
            }
        }

    }
}
