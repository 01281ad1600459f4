/*
 * Parses and evaluates the construction and name-resolution parts of a REPL expression:
 * `new`-style object creation with constructor overload selection and object, index or collection
 * initializers, `[...]` collection literals with `..` spreads, `{key: value}` object literals
 * built into DData, multidimensional array initializers, and the root identifier of an expression
 * together with member access on it. All methods share the parser cursor m_Index, which they
 * advance as they read and sometimes save and restore to backtrack when a guess about the syntax
 * fails. In m_SyntaxOnly mode the same grammar is walked but typed placeholders from
 * CreateSyntaxValue replace real values, so a type check runs without invoking constructors,
 * setters or Add. Every literal element is counted against the shared m_Budget, and
 * m_IncludeNonPublic widens each reflection lookup to non-public members.
 */
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace ETModel
{
    /// <summary>
    /// 表达式命令提供者。
    /// </summary>
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        private sealed partial class ExpressionParser
        {
            /// <summary>
            /// Expects the cursor just after the type name; reference types always go through
            /// constructor selection, while a value type with no arguments skips it and is later
            /// created with its default value.
            /// </summary>
            private ExpressionValue CreateObject(Type type)
            {
                if (type.IsAbstract || type.IsInterface)
                {
                    throw Error($"类型 {type.FullName} 不能创建实例");
                }

                SkipWhitespace();
                InvocationArgument[] arguments;
                // `(` is consumed here, but `{` is only peeked so that the later TryRead('{')
                // reads it; `new T { ... }` thus means zero constructor arguments.
                if (TryRead('('))
                {
                    arguments = ParseArguments();
                }
                else if (IsCurrent("{"))
                {
                    arguments = Array.Empty<InvocationArgument>();
                }
                else
                {
                    throw Error($"类型 {type.FullName} 的构造表达式缺少参数列表或集合初始化器");
                }

                ConstructorInfo selectedConstructor = null;
                PreparedInvocation preparedArguments = null;
                // For a reference type even an empty argument list must match a real constructor,
                // so a class with only parameterised constructors fails here instead of reaching
                // Activator.
                if (!type.IsValueType || arguments.Length > 0)
                {
                    BindingFlags constructorFlags = BindingFlags.Instance
                                                   | BindingFlags.Public
                                                   | (m_IncludeNonPublic ? BindingFlags.NonPublic : BindingFlags.Default);
                    ConstructorInfo[] constructors = type.GetConstructors(constructorFlags);
                    // Ambiguity and no match are reported separately; the ambiguity message lists
                    // the tied candidates, the failure message lists every constructor looked at
                    // against the arguments.
                    SelectConstructor(constructors, arguments, out selectedConstructor,
                        out preparedArguments, out bool constructorAmbiguous,
                        out IReadOnlyList<ConstructorInfo> constructorCandidates);
                    if (constructorAmbiguous)
                    {
                        throw Error(AppendAmbiguousOverloadCandidates($"类型 {FormatDiagnosticType(type)} 存在无法确定的构造函数重载",
                            constructorCandidates));
                    }

                    if (selectedConstructor == null)
                    {
                        // The word for "public" is added only when non-public members are
                        // excluded, so the message names the visibility that was actually
                        // searched.
                        string visibility = m_IncludeNonPublic ? "" : "公开";
                        throw Error(AppendOverloadFailureDiagnostics($"找不到匹配参数的{visibility}构造函数 {FormatDiagnosticType(type)}",
                            constructors, arguments, null));
                    }
                }

                // Constructor matching above still runs in syntax-only mode, so bad arguments are
                // reported; only the call is skipped, and the initializer is still parsed so the
                // cursor ends in the same place.
                if (m_SyntaxOnly)
                {
                    ExpressionValue syntaxValue = CreateSyntaxValue(type);
                    SkipWhitespace();
                    if (TryRead('{'))
                    {
                        ApplyObjectOrCollectionInitializer(syntaxValue);
                    }

                    return syntaxValue;
                }

                // selectedConstructor is null only on the value-type, no-argument path, where
                // Activator.CreateInstance returns the default struct.
                object value = selectedConstructor == null
                    ? Activator.CreateInstance(type)
                    : InvokeMember(selectedConstructor, null, preparedArguments.Values);
                if (selectedConstructor != null)
                {
                    // WriteBack is handed the context, the constructor and the original arguments,
                    // and runs only once the constructor has returned.
                    preparedArguments.WriteBack(m_Context, selectedConstructor, arguments);
                }
                ExpressionValue instance = ExpressionValue.FromValue(value, type);
                SkipWhitespace();
                if (!TryRead('{'))
                {
                    return instance;
                }

                // The initializer works on the instance held by this ExpressionValue; its entries
                // are applied in source order after construction.
                ApplyObjectOrCollectionInitializer(instance);
                return instance;
            }

            /// <summary>
            /// Entered with the cursor on `[`, which is skipped; `[]` yields an empty object[]
            /// because no element type can be inferred.
            /// </summary>
            private ExpressionValue ParseCollectionExpression()
            {
                m_Index++;
                SmallSequenceBuilder<ExpressionValue> values = new SmallSequenceBuilder<ExpressionValue>();
                SkipWhitespace();
                if (TryRead(']'))
                {
                    return m_SyntaxOnly
                        ? CreateSyntaxValue(typeof(object[]))
                        : CreateInferredArray(Array.Empty<ExpressionValue>());
                }

                do
                {
                    // A `..expr` spread is expanded in place, so `[1, ..xs, 4]` produces one flat
                    // array rather than a nested one.
                    if (TryRead(".."))
                    {
                        ExpressionValue spread = ParseExpression();
                        ValidateCollectionValue(spread, "集合展开值");
                        Type spreadElementType = GetCollectionSpreadElementType(spread);
                        // In syntax mode the spread's length is unknown, so one placeholder of its
                        // element type stands for all its items and only feeds the element-type
                        // inference.
                        if (m_SyntaxOnly)
                        {
                            values.Add(CreateSyntaxValue(spreadElementType));
                        }
                        else
                        {
                            // Only at runtime is the spread value checked; a value whose type is
                            // unknown shows as "null" in the message.
                            if (!(spread.Value is IEnumerable enumerable))
                            {
                                throw Error("集合展开值必须实现IEnumerable，实际为 " +
                                            (spread.Type?.FullName ?? "null"));
                            }

                            foreach (object item in enumerable)
                            {
                                // The budget is charged per item before it is added, so a spread
                                // of a very large sequence stops as soon as the limit is reached
                                // rather than after enumeration.
                                ConsumeCollectionElements(1);
                                values.Add(ExpressionValue.FromValue(item, spreadElementType));
                            }
                        }
                    }
                    else
                    {
                        ExpressionValue value = ParseExpression();
                        ValidateCollectionValue(value, "集合元素");
                        ConsumeCollectionElements(1);
                        values.Add(value);
                    }

                    SkipWhitespace();
                    // After each element either `]` ends the list or a comma must follow; the loop
                    // test then also accepts `]` right after a comma, so `[1, 2,]` is valid.
                    if (TryRead(']'))
                    {
                        break;
                    }

                    Expect(',');
                    SkipWhitespace();
                } while (!TryRead(']'));

                // The array type comes from the common element type; for example `[1, 2]` becomes
                // int[] while `[1, "a"]` becomes object[].
                ExpressionValue[] materializedValues = values.ToArray();
                return m_SyntaxOnly
                    ? CreateSyntaxValue(GetCommonCollectionElementType(materializedValues).MakeArrayType())
                    : CreateInferredArray(materializedValues);
            }

            /// <summary>
            /// Picks the element type an expanded spread contributes: an array's own element type,
            /// else T of the IEnumerable&lt;T&gt; that FindGenericType returns, else object; for
            /// example List&lt;string&gt; gives string.
            /// </summary>
            private static Type GetCollectionSpreadElementType(ExpressionValue spread)
            {
                Type spreadType = GetExpressionType(spread);
                if (spreadType?.IsArray == true)
                {
                    return spreadType.GetElementType();
                }

                Type enumerable = spreadType == null
                    ? null
                    : FindGenericType(spreadType, typeof(IEnumerable<>));
                return enumerable?.GetGenericArguments()[0] ?? typeof(object);
            }

            /// <summary>
            /// Entered on `{`; keys may be quoted strings or bare identifiers, and each value is
            /// stored by its raw Value through DData's indexer, so a repeated key is written
            /// through the same indexer again.
            /// </summary>
            private ExpressionValue ParseObjectExpression()
            {
                m_Index++;
                DData result = new DData();
                SkipWhitespace();
                if (TryRead('}'))
                {
                    return ExpressionValue.FromValue(result, typeof(DData));
                }

                do
                {
                    SkipWhitespace();
                    // A leading `"` selects the string-literal form, allowing keys that are not
                    // valid identifiers, such as ones with spaces.
                    string key = !IsEnd && Current == '"'
                        ? ParseStringLiteral()
                        : ReadIdentifier();
                    Expect(':');
                    ExpressionValue value = ParseExpression();
                    ValidateCollectionValue(value, "对象成员值");
                    // Each member counts as one collection element against the same budget as
                    // array elements.
                    ConsumeCollectionElements(1);
                    result[key] = value.Value;
                    SkipWhitespace();
                    if (TryRead('}'))
                    {
                        return ExpressionValue.FromValue(result, typeof(DData));
                    }

                    Expect(',');
                    SkipWhitespace();
                } while (!TryRead('}'));

                // Reached only when a trailing comma is followed directly by `}`, as in `{a: 1,}`.
                return ExpressionValue.FromValue(result, typeof(DData));
            }

            /// <summary>
            /// Reads a comma-separated list up to the given closing character, which the caller has
            /// already opened; an immediate close gives an empty array, and a trailing comma before
            /// the close is allowed.
            /// </summary>
            private ExpressionValue[] ParseExpressionList(char closing)
            {
                SmallSequenceBuilder<ExpressionValue> values = new SmallSequenceBuilder<ExpressionValue>();
                SkipWhitespace();
                if (TryRead(closing))
                {
                    return Array.Empty<ExpressionValue>();
                }

                do
                {
                    ExpressionValue value = ParseExpression();
                    ValidateCollectionValue(value, "集合元素");
                    // Every element is validated and counted, so multi-argument collection entries
                    // like `{k, v}` cost one budget unit per argument.
                    ConsumeCollectionElements(1);
                    values.Add(value);
                    SkipWhitespace();
                    if (TryRead(closing))
                    {
                        return values.ToArray();
                    }

                    Expect(',');
                    SkipWhitespace();
                } while (!TryRead(closing));

                return values.ToArray();
            }

            /// <summary>
            /// Recursive reader for one brace level of a multidimensional initializer whose opening
            /// `{` the caller has already consumed; leaves are appended to values in row-major
            /// order, and a negative length means the dimension size is not fixed and is not
            /// checked.
            /// </summary>
            private void ParseMultidimensionalArrayInitializer(int[] lengths, int dimension,
                List<ExpressionValue> values)
            {
                int count = 0;
                SkipWhitespace();
                if (TryRead('}'))
                {
                    // Empty braces are accepted only when the dimension's length is unspecified or
                    // zero.
                    if (lengths[dimension] >= 0 && lengths[dimension] != 0)
                    {
                        throw Error($"多维数组第{dimension + 1}维初始化元素数量应为 {lengths[dimension]}");
                    }

                    return;
                }

                do
                {
                    // Every level but the last must be another brace group; for lengths {2, 3} the
                    // text `{{1,2,3},{4,5,6}}` appends 1 through 6 and counts 2 at the outer level
                    // and 3 in each inner one.
                    if (dimension + 1 < lengths.Length)
                    {
                        Expect('{');
                        ParseMultidimensionalArrayInitializer(lengths, dimension + 1, values);
                    }
                    else
                    {
                        ExpressionValue value = ParseExpression();
                        ValidateCollectionValue(value, "数组初始化元素");
                        ConsumeCollectionElements(1);
                        values.Add(value);
                    }

                    count++;
                    SkipWhitespace();
                    if (TryRead('}'))
                    {
                        break;
                    }

                    Expect(',');
                    SkipWhitespace();
                } while (!TryRead('}'));

                // Mismatches are caught per group, so `{{1,2},{3}}` with a fixed inner length of 2
                // fails on the second group.
                if (lengths[dimension] >= 0 && count != lengths[dimension])
                {
                    throw Error(
                        $"多维数组第{dimension + 1}维初始化元素数量 {count} 与长度 {lengths[dimension]} 不一致");
                }
            }

            /// <summary>
            /// Rejects expressions that produced no value, such as a void call, and bare type
            /// names, such as `[int]`, wherever a value is needed.
            /// </summary>
            private void ValidateCollectionValue(ExpressionValue value, string description)
            {
                if (!value.HasValue || value.IsType)
                {
                    throw Error(description + "必须是一个值");
                }
            }

            /// <summary>
            /// Charges count elements to the parse-wide budget; a limit of zero or less disables
            /// the check.
            /// </summary>
            private void ConsumeCollectionElements(int count)
            {
                if (count <= 0)
                {
                    return;
                }

                int limit = m_Budget.Options.MaxCollectionElements;
                // The test subtracts from the limit instead of adding to the running total so the
                // sum cannot overflow; with limit 100 and 99 used, one more passes (99 > 99 is
                // false) and the next fails.
                if (limit > 0 && (count > limit || m_Budget.CollectionElements > limit - count))
                {
                    throw Error($"集合元素数量超过限制 {limit}");
                }

                m_Budget.CollectionElements += count;
            }

            /// <summary>
            /// Builds an array of the inferred common type and stores each raw value without
            /// conversion, relying on the inference to choose a type every value fits.
            /// </summary>
            private ExpressionValue CreateInferredArray(IReadOnlyList<ExpressionValue> values)
            {
                Type elementType = GetCommonCollectionElementType(values);
                Array result = Array.CreateInstance(elementType, values.Count);
                for (int index = 0; index < values.Count; index++)
                {
                    result.SetValue(values[index].Value, index);
                }

                return ExpressionValue.FromValue(result, result.GetType());
            }

            /// <summary>
            /// Unlike the inferred form, every value is converted to the requested element type,
            /// and the first one that cannot be converted aborts the whole array.
            /// </summary>
            private ExpressionValue CreateTypedArray(Type elementType, IReadOnlyList<ExpressionValue> values)
            {
                Array result = Array.CreateInstance(elementType, values.Count);
                for (int index = 0; index < values.Count; index++)
                {
                    if (!TryConvertArgument(values[index].Value, elementType, out object converted, out _))
                    {
                        throw Error($"集合元素无法转换为数组元素类型 {elementType.FullName}");
                    }

                    result.SetValue(converted, index);
                }

                return ExpressionValue.FromValue(result, result.GetType());
            }

            /// <summary>
            /// Allocates an array with the given dimension lengths; with values null it stays
            /// filled with defaults, otherwise each flat row-major index is converted and placed.
            /// </summary>
            private ExpressionValue CreateFixedArray(Type elementType, int[] lengths,
                IReadOnlyList<ExpressionValue> values)
            {
                Array result = Array.CreateInstance(elementType, lengths);
                if (values != null)
                {
                    for (int index = 0; index < values.Count; index++)
                    {
                        if (!TryConvertArgument(values[index].Value, elementType, out object converted, out _))
                        {
                            throw Error($"集合元素无法转换为数组元素类型 {elementType.FullName}");
                        }

                        if (lengths.Length == 1)
                        {
                            result.SetValue(converted, index);
                            continue;
                        }

                        // The flat index is split from the last dimension inward; for lengths {2,
                        // 3} and index 4 this gives 4 % 3 = 1, then 1 % 2 = 1, i.e. position [1,
                        // 1].
                        int remainder = index;
                        int[] indices = new int[lengths.Length];
                        for (int dimension = lengths.Length - 1; dimension >= 0; dimension--)
                        {
                            indices[dimension] = remainder % lengths[dimension];
                            remainder /= lengths[dimension];
                        }

                        result.SetValue(converted, indices);
                    }
                }

                return ExpressionValue.FromValue(result, result.GetType());
            }

            /// <summary>
            /// Infers one element type for a literal: a null entry only sets a flag, a type
            /// assignable to the current result keeps it, a current result assignable to the new
            /// type widens to it, and any unrelated pair gives object.
            /// </summary>
            private static Type GetCommonCollectionElementType(IReadOnlyList<ExpressionValue> values)
            {
                Type result = null;
                bool includesNull = false;
                for (int i = 0; i < values.Count; i++)
                {
                    Type type = GetExpressionType(values[i]);
                    if (type == null)
                    {
                        includesNull = true;
                        continue;
                    }

                    if (result == null || result == type || result.IsAssignableFrom(type))
                    {
                        result = result ?? type;
                    }
                    else if (type.IsAssignableFrom(result))
                    {
                        result = type;
                    }
                    else
                    {
                        // Only the running result is compared with each new type, so two sibling
                        // classes fall back to object rather than their shared base class.
                        return typeof(object);
                    }
                }

                // With no non-null entries, or a null mixed with a non-nullable value type, object
                // is used so that null can be stored; for example `[1, null]` becomes object[].
                if (result == null || (includesNull &&
                                       result.IsValueType &&
                                       Nullable.GetUnderlyingType(result) == null))
                {
                    return typeof(object);
                }

                return result;
            }

            /// <summary>
            /// Applies the entries of an object, index or collection initializer to target; the
            /// opening `{` is already consumed, and a trailing comma before `}` is accepted.
            /// </summary>
            private void ApplyObjectOrCollectionInitializer(ExpressionValue target)
            {
                SkipWhitespace();
                if (TryRead('}'))
                {
                    return;
                }

                // Stays null until the first entry; index and member entries both set it to true
                // and collection entries to false, so the first entry fixes the style and a later
                // entry of the other kind is rejected.
                bool? memberStyle = null;
                while (true)
                {
                    SkipWhitespace();
                    // The entry's start is saved so that a collection element beginning with an
                    // identifier, such as `x + 1`, can be re-read from the start as a full
                    // expression.
                    int start = m_Index;
                    if (TryRead('['))
                    {
                        if (memberStyle == false)
                        {
                            throw Error("对象索引初始化器和集合初始化器不能混用");
                        }

                        memberStyle = true;
                        ExpressionValue[] indexArguments = ParseIndexArguments();
                        SkipWhitespace();
                        Expect('=');
                        ExpressionValue value = ParseExpression();
                        ValidateCollectionValue(value, "索引初始化值");
                        // The value is still parsed and validated in syntax mode; only the indexer
                        // write is skipped.
                        if (!m_SyntaxOnly)
                        {
                            SetIndex(new IndexAssignment(target, indexArguments), value.Value);
                        }

                        SkipWhitespace();
                        if (TryRead('}'))
                        {
                            return;
                        }

                        Expect(',');
                        SkipWhitespace();
                        if (TryRead('}'))
                        {
                            return;
                        }

                        continue;
                    }

                    string memberName = TryReadIdentifier(out string identifier) ? identifier : null;
                    SkipWhitespace();
                    // Only an identifier followed by the assignment that TryReadSingleAssignment
                    // accepts makes a member initializer; anything else is treated as a collection
                    // element.
                    bool isMemberInitializer = memberName != null && TryReadSingleAssignment();
                    if (memberStyle.HasValue && memberStyle.Value != isMemberInitializer)
                    {
                        throw Error("对象成员初始化器和集合初始化器不能混用");
                    }

                    memberStyle = isMemberInitializer;
                    if (isMemberInitializer)
                    {
                        SkipWhitespace();
                        // `Member = { ... }` initializes the object already held by the member
                        // instead of replacing it, so at runtime that member must not be null.
                        if (TryRead('{'))
                        {
                            ExpressionValue nested = GetMember(target, memberName);
                            if (!m_SyntaxOnly && nested.Value == null)
                            {
                                throw Error($"嵌套初始化成员 {memberName} 不能为null");
                            }

                            ApplyObjectOrCollectionInitializer(nested);
                            // A field or property of value type is read as a boxed copy, so after
                            // its nested initializer has run the copy must be assigned back or the
                            // changes would be lost.
                            if (!m_SyntaxOnly && nested.Value?.GetType().IsValueType == true)
                            {
                                SetMember(new MemberAssignment(target, memberName), nested.Value,
                                    m_IncludeNonPublic);
                            }
                        }
                        else
                        {
                            ExpressionValue value = ParseExpression();
                            ValidateCollectionValue(value, "对象成员初始化值");
                            if (!m_SyntaxOnly)
                            {
                                SetMember(new MemberAssignment(target, memberName), value.Value,
                                    m_IncludeNonPublic);
                            }
                        }
                    }
                    else
                    {
                        // Rewinds to the entry's start, then reads either a braced list whose
                        // items become separate Add arguments, as in `{ key, value }`, or a single
                        // element expression.
                        m_Index = start;
                        InvocationArgument[] elementArguments;
                        if (TryRead('{'))
                        {
                            ExpressionValue[] astArguments = ParseExpressionList('}');
                            elementArguments = new InvocationArgument[astArguments.Length];
                            for (int i = 0; i < astArguments.Length; i++)
                            {
                                elementArguments[i] = InvocationArgument.FromValue(astArguments[i]);
                            }
                        }
                        else
                        {
                            ExpressionValue element = ParseExpression();
                            ValidateCollectionValue(element, "集合初始化元素");
                            ConsumeCollectionElements(1);
                            elementArguments = new[] {InvocationArgument.FromValue(element)};
                        }

                        // Each collection entry is applied by calling an Add method on target with
                        // the collected arguments, one call per entry in source order.
                        Invoke(target, "Add", null, elementArguments, true);
                    }

                    SkipWhitespace();
                    if (TryRead('}'))
                    {
                        return;
                    }

                    Expect(',');
                    SkipWhitespace();
                    if (TryRead('}'))
                    {
                        return;
                    }
                }
            }

            /// <summary>
            /// Resolves the first identifier of an expression in a fixed order: the literals true,
            /// false and null, lambda locals, context variables, members and methods of the global
            /// object, generic then plain or dotted type names, and finally static imports; an
            /// earlier match hides every later one.
            /// </summary>
            private ExpressionValue ParseIdentifierRoot()
            {
                string name = ReadIdentifier();
                switch (name)
                {
                    case "true": return ExpressionValue.FromValue(true, typeof(bool));
                    case "false": return ExpressionValue.FromValue(false, typeof(bool));
                    case "null": return ExpressionValue.FromValue(null);
                }

                // Lambda parameters are looked up before REPL variables, so a parameter shadows a
                // variable of the same name inside the lambda body.
                if (m_LambdaLocals != null && m_LambdaLocals.TryGetValue(name, m_SyntaxOnly,
                    out ExpressionValue lambdaLocal))
                {
                    return lambdaLocal;
                }

                if (m_Context.TryGetVariable(name, out object variable, out Type variableType,
                    out IReadOnlyDictionary<string, int> tupleNames))
                {
                    if (!m_SyntaxOnly)
                    {
                        return ExpressionValue.FromValue(variable, variableType, tupleNames);
                    }

                    // The declared type is preferred over the stored value's runtime type so a
                    // null variable still has a type in syntax mode.
                    Type syntaxType = variableType ?? variable?.GetType();
                    return CreateSyntaxValue(syntaxType, tupleNames);
                }

                if (TryGetGlobalTarget(out ExpressionValue globalTarget))
                {
                    Type globalType = GetBindingType(globalTarget, m_IncludeNonPublic);
                    // A field or property of the global object is read at once; methods are
                    // handled separately because they only apply when a call follows.
                    bool hasGlobalMember = FindField(globalType, name, m_IncludeNonPublic, false) != null ||
                                           FindProperties(globalType, name, m_IncludeNonPublic, false).Any();
                    if (hasGlobalMember)
                    {
                        return GetMember(globalTarget, name);
                    }

                    bool hasGlobalMethod = FindMethods(globalType, name, m_IncludeNonPublic, false).Any();
                    if (hasGlobalMethod)
                    {
                        int globalGenericStart = m_Index;
                        // Optional type arguments and `(` must follow for the name to count as a
                        // global method call; otherwise the cursor is rewound and the name is
                        // tried as a type or static import.
                        Type[] globalGenericArguments = TryParseGenericTypeArguments();
                        SkipWhitespace();
                        if (TryRead('('))
                        {
                            return Invoke(globalTarget, name, globalGenericArguments, ParseArguments());
                        }

                        m_Index = globalGenericStart;
                    }
                }

                // A following type-argument list is tried first. A generic
                // type with this name therefore wins over a non-generic one.
                Type type = TryResolveConstructedTypeRoot(name);
                if (type != null)
                {
                    return ExpressionValue.FromType(type);
                }

                type = ResolveTypeReference(name) ?? TryResolveConstructedTypeRoot(name);
                // Builds a dotted name one segment at a time, such as `System.Text.StringBuilder`,
                // until some prefix resolves to a type; if no `.` follows, the whitespace read
                // ahead is given back.
                while (type == null)
                {
                    int dottedStart = m_Index;
                    SkipWhitespace();
                    if (!TryRead('.'))
                    {
                        m_Index = dottedStart;
                        break;
                    }

                    name += "." + ReadIdentifier();
                    type = TryResolveConstructedTypeRoot(name) ?? ResolveTypeReference(name);
                }

                if (type == null)
                {
                    // With no type found, the name is tried as a call to a statically imported
                    // method, optionally with type arguments.
                    Type[] importedGenericArguments = TryParseGenericTypeArguments();
                    SkipWhitespace();
                    if (TryRead('('))
                    {
                        return InvokeImportedStatic(name, importedGenericArguments, ParseArguments());
                    }

                    // A static field or property of that name must exist in exactly one imported
                    // type; two owners make the reference ambiguous instead of picking one.
                    Type[] importedMemberOwners = m_Context.ImportedStaticTypes
                        .Where(candidate => FindField(candidate, name, m_IncludeNonPublic, true) != null ||
                                            FindProperties(candidate, name, m_IncludeNonPublic, true).Any())
                        .ToArray();
                    if (importedMemberOwners.Length > 1)
                    {
                        throw Error($"静态导入成员 {name} 存在歧义");
                    }

                    if (importedMemberOwners.Length == 1)
                    {
                        ExpressionValue importedOwner = ExpressionValue.FromType(importedMemberOwners[0]);
                        return GetMember(importedOwner, name);
                    }

                    // The final error lists similar root names found in the context to help spot
                    // typos.
                    string message = $"找不到变量或类型“{name}”";
                    message = AppendNameSuggestions(message, "名称", FindSimilarRootNames(m_Context, name,
                        m_IncludeNonPublic));
                    throw Error(message);
                }

                return ExpressionValue.FromType(type);
            }

            /// <summary>
            /// Returns false when the context has no global type; otherwise the target is the
            /// global object, or in syntax mode a placeholder of its type.
            /// </summary>
            private bool TryGetGlobalTarget(out ExpressionValue target)
            {
                Type globalType = m_Context.GlobalType;
                if (globalType == null)
                {
                    target = default;
                    return false;
                }

                target = m_SyntaxOnly
                    ? CreateSyntaxValue(globalType)
                    : ExpressionValue.FromValue(m_Context.Global, globalType);
                return true;
            }

            /// <summary>
            /// Collects the same-named static methods of all imported types into one candidate set,
            /// so overloads from different types compete in a single resolution.
            /// </summary>
            private ExpressionValue InvokeImportedStatic(string methodName, Type[] genericArguments,
                InvocationArgument[] arguments)
            {
                MethodInfo[] methods = m_Context.ImportedStaticTypes.SelectMany(type =>
                    FindMethods(type, methodName, m_IncludeNonPublic, true)).ToArray();
                SelectMethod(methods, arguments, genericArguments, out MethodInfo selected,
                    out PreparedInvocation preparedArguments, out bool ambiguous);
                if (ambiguous)
                {
                    throw Error($"静态导入方法 {methodName} 存在无法确定的重载");
                }

                if (selected == null)
                {
                    string message = $"找不到匹配参数的静态导入方法 {methodName}";
                    // When no imported type has the name at all, the message names both the global
                    // object and the static imports and adds suggestions instead of reporting an
                    // argument mismatch.
                    if (methods.Length == 0)
                    {
                        message = $"当前全局对象或静态导入中不存在方法 {methodName}";
                        message = AppendNameSuggestions(message, "方法", FindSimilarRootMethodNames(m_Context,
                            methodName, m_IncludeNonPublic));
                    }

                    throw Error(message);
                }

                if (m_SyntaxOnly)
                {
                    // A void method yields NoValue, which later value checks such as
                    // ValidateCollectionValue reject.
                    return selected.ReturnType == typeof(void)
                        ? ExpressionValue.NoValue
                        : CreateSyntaxValue(selected.ReturnType);
                }

                object result = InvokeMember(selected, null, preparedArguments.Values);
                preparedArguments.WriteBack(m_Context, selected, arguments);
                return selected.ReturnType == typeof(void)
                    ? ExpressionValue.NoValue
                    : ExpressionValue.FromValue(result, selected.ReturnType);
            }

            /// <summary>
            /// Tries to read a type-argument list after name and build the closed generic type; it
            /// returns null when no list is present or no generic definition of that arity exists.
            /// </summary>
            private Type TryResolveConstructedTypeRoot(string name)
            {
                int start = m_Index;
                Type[] typeArguments;
                try
                {
                    typeArguments = ParseConstructedTypeArguments();
                }
                catch (FormatException)
                {
                    m_Index = start;
                    return null;
                }

                if (typeArguments == null)
                {
                    return null;
                }

                // The definition is looked up by argument count, so `Dictionary<string, int>`
                // resolves the two-parameter generic.
                Type genericDefinition = ResolveTypeReference(name, typeArguments.Length);
                if (genericDefinition == null)
                {
                    m_Index = start;
                    return null;
                }

                try
                {
                    return genericDefinition.MakeGenericType(typeArguments);
                }
                catch (ArgumentException ex)
                {
                    throw Error($"无法构造泛型类型 {genericDefinition.FullName}：{ex.Message}");
                }
            }

            /// <summary>
            /// Reads a field, a non-indexed property or, on a type, a nested type; with evaluate
            /// false or in syntax mode only the member's type is returned and no getter runs.
            /// </summary>
            private ExpressionValue GetMember(ExpressionValue target, string memberName, bool evaluate = true)
            {
                Type targetType = GetExpressionType(target);
                Type nullableUnderlying = Nullable.GetUnderlyingType(targetType);
                // A boxed Nullable<T> is either null or a boxed T, so HasValue becomes a null test
                // and every other member is looked up on T.
                if (nullableUnderlying != null)
                {
                    if (memberName == "HasValue")
                    {
                        return !m_SyntaxOnly && evaluate
                            ? ExpressionValue.FromValue(target.Value != null, typeof(bool))
                            : CreateSyntaxValue(typeof(bool));
                    }

                    if (memberName == "Value")
                    {
                        if (m_SyntaxOnly || !evaluate)
                        {
                            return CreateSyntaxValue(nullableUnderlying);
                        }

                        if (target.Value == null)
                        {
                            // Thrown directly instead of through Error, matching what
                            // Nullable<T>.Value does when it has no value.
                            throw new System.InvalidOperationException("Nullable对象必须具有一个值。");
                        }

                        return ExpressionValue.FromValue(target.Value, nullableUnderlying);
                    }

                    target = ExpressionValue.FromValue(target.Value, nullableUnderlying, target.TupleNames);
                }

                Type type = GetBindingType(target, m_IncludeNonPublic);
                // Tuple element names map to their ItemN field; with names {"x": 1}, `t.x` reads
                // Item1.
                if (target.TupleNames != null && target.TupleNames.TryGetValue(memberName, out int tupleIndex))
                {
                    memberName = $"Item{tupleIndex}";
                }
                // Fields are checked before properties, and type targets are searched for static
                // members only.
                FieldInfo field = FindField(type, memberName, m_IncludeNonPublic, target.IsType);
                if (field != null)
                {
                    return m_SyntaxOnly || !evaluate ? CreateSyntaxValue(field.FieldType) :
                        ExpressionValue.FromValue(field.GetValue(target.Value), field.FieldType);
                }

                // Only properties without index parameters count here, and a property without an
                // accessible getter falls through to the not-found error.
                PropertyInfo property = FindProperties(type, memberName, m_IncludeNonPublic, target.IsType)
                    .FirstOrDefault(candidate => candidate.GetIndexParameters().Length == 0);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    MethodInfo getter = property.GetGetMethod(m_IncludeNonPublic);
                    if (getter != null)
                    {
                        return m_SyntaxOnly || !evaluate ? CreateSyntaxValue(property.PropertyType) :
                            ExpressionValue.FromValue(InvokeMember(getter, target.Value, Array.Empty<object>()), property.PropertyType);
                    }
                }

                // Nested types are looked up only when the target is itself a type, so
                // `Outer.Inner` works but `instance.Inner` does not.
                if (target.IsType)
                {
                    BindingFlags nestedFlags = BindingFlags.Public |
                                               (m_IncludeNonPublic
                                                   ? BindingFlags.NonPublic
                                                   : BindingFlags.Default);
                    Type nested = type.GetNestedType(memberName, nestedFlags);
                    if (nested != null)
                    {
                        return ExpressionValue.FromType(nested);
                    }
                }

                string visibility = m_IncludeNonPublic ? "" : "公开";
                string message = AppendNameSuggestions($"类型 {type.FullName} 中不存在{visibility}成员 {memberName}",
                    "成员", FindSimilarMemberNames(type, memberName, m_IncludeNonPublic, target.IsType));
                throw Error(message);
            }
        }
    }
}
