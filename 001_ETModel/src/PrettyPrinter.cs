/*
 * Renders any value as bounded text for the console. Format starts a depth-first walk in
 * AppendValue, which prints scalars directly and hands tuples, sequences and other objects to
 * their own branches; each branch calls back into AppendValue one level deeper. Every branch
 * appends to one shared StringBuilder and checks its length before adding more, so output stops
 * soon after maxLength, and Format then cuts it to exactly maxLength plus an ellipsis. A
 * reference-equality set holds the objects on the current path, so a reference reached again
 * inside itself prints a cycle mark instead of recursing. FormatType supplies the C#-style type
 * names used here and by the console's diagnostics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace ETModel
{
    /// <summary>
    /// Formats a console result as one bounded text: the value, then its runtime type in
    /// parentheses. Collections list their elements, other objects their public fields and
    /// properties, down to maxDepth levels; at most maxCollectionElements elements a collection
    /// and maxLength characters in all. A limit of 0 or less turns that bound off; an object met
    /// again inside itself prints as a cycle mark.
    /// </summary>
    public static class PrettyPrinter
    {
        /// <summary>
        /// The type suffix is added after the value, so it counts toward maxLength and can be cut
        /// off; for example Format(42, 0, 0, 0) gives "42 (System.Int32)".
        /// </summary>
        public static string Format(object value, int maxLength, int maxCollectionElements, int maxDepth)
        {
            StringBuilder builder = new StringBuilder();
            // Compares by reference, so two distinct objects that are merely Equal are not taken
            // for a cycle; the set holds only the ancestors of the value being printed, because
            // each entry is removed when its branch returns.
            HashSet<object> path = new HashSet<object>(ReferenceEqualityComparer.Instance);
            AppendValue(builder, value, 0, maxLength, maxCollectionElements, maxDepth, path);
            // null has no runtime type, so it prints as "null" with no suffix.
            if (value != null)
                builder.Append(" (").Append(FormatType(value.GetType())).Append(')');
            // The walk can overshoot maxLength by the last piece it appended, and that overshoot
            // is trimmed here; with maxLength 10 and a 25-character result, the first 10
            // characters are kept and '…' is added, 11 in all.
            if (maxLength > 0 && builder.Length > maxLength)
            {
                builder.Length = maxLength;
                builder.Append('…');
            }
            return builder.ToString();
        }

        /// <summary>
        /// C# style type names: System.Collections.Generic.List&lt;System.Int32&gt;, System.Int32[].
        /// </summary>
        public static string FormatType(Type type)
        {
            // Arrays print as the element type followed by brackets holding rank-1 commas: int[,]
            // gives System.Int32[,], and a jagged int[][] recurses to System.Int32[][].
            if (type.IsArray)
                return FormatType(type.GetElementType()) + "[" + new string(',', type.GetArrayRank() - 1) + "]";
            // FullName is null for generic parameters and for types built over them, so the short
            // name is used instead.
            if (!type.IsGenericType)
                return type.FullName ?? type.Name;
            string name = type.GetGenericTypeDefinition().FullName ?? type.Name;
            // The definition's name carries an arity suffix after a backtick (List`1); everything
            // from the first backtick on is dropped.
            int tick = name.IndexOf('`');
            if (tick >= 0)
                name = name.Substring(0, tick);
            StringBuilder builder = new StringBuilder(name).Append('<');
            Type[] arguments = type.GetGenericArguments();
            for (int i = 0; i < arguments.Length; i++)
            {
                if (i > 0)
                    builder.Append(", ");
                // Generic parameters print by their own name (T) and closed arguments recurse, so
                // Dictionary<string, List<int>> prints as
                // System.Collections.Generic.Dictionary<System.String,
                // System.Collections.Generic.List<System.Int32>>.
                builder.Append(arguments[i].IsGenericParameter ? arguments[i].Name : FormatType(arguments[i]));
            }
            return builder.Append('>').ToString();
        }

        /// <summary>
        /// depth is 0 for the top value and grows by one for each element, tuple item or member;
        /// scalars print without any depth or cycle check.
        /// </summary>
        private static void AppendValue(StringBuilder builder, object value, int depth, int maxLength, int maxElements, int maxDepth, HashSet<object> path)
        {
            // Once the builder is past maxLength nothing more is added, so recursion into the
            // remaining members and elements ends early; Format trims the overshoot.
            if (maxLength > 0 && builder.Length > maxLength)
                return;
            switch (value)
            {
                case null:
                    builder.Append("null");
                    return;
                // Strings are quoted without escaping. This case comes before the IEnumerable
                // branch so a string is not printed char by char.
                case string text:
                    builder.Append('"').Append(text).Append('"');
                    return;
                case char character:
                    builder.Append('\'').Append(character).Append('\'');
                    return;
                case bool boolean:
                    builder.Append(boolean ? "true" : "false");
                    return;
                // Types and delegates print as type names instead of having their many public
                // members expanded; a Func<int, string> prints System.Func<System.Int32,
                // System.String>.
                case Type type:
                    builder.Append(FormatType(type));
                    return;
                case Delegate function:
                    builder.Append(FormatType(function.GetType()));
                    return;
                // Numbers, enums, dates, time spans and Guids are formatted with the invariant
                // culture, so 1.5 stays "1.5" whatever the server's locale. The when filter sends
                // other IFormattable types, such as user structs, on to member expansion.
                case IFormattable formattable when value.GetType().IsPrimitive || value is decimal || value is Enum
                    || value is DateTime || value is DateTimeOffset || value is TimeSpan || value is Guid:
                    builder.Append(formattable.ToString(null, CultureInfo.InvariantCulture));
                    return;
            }

            Type valueType = value.GetType();
            // The limit applies only to composite values. With maxDepth 2, new[] { new[] { new[] {
            // 1 } } } prints [[[…]]]: the outer array at depth 0 and the middle one at depth 1
            // expand, and the inner one at depth 2 does not.
            if (maxDepth > 0 && depth >= maxDepth)
            {
                builder.Append(value is IEnumerable ? "[…]" : "{…}");
                return;
            }
            // Value types are boxed anew on every visit and cannot contain themselves, so only
            // references are tracked. Add returns false when the object is already an ancestor on
            // the current path.
            if (!valueType.IsValueType && !path.Add(value))
            {
                builder.Append("<循环引用>");
                return;
            }
            // The finally removes the object once its branch ends, so the same instance appearing
            // twice side by side (a list holding it twice) prints in full both times; only a true
            // cycle gets the mark.
            try
            {
                // ITuple covers both ValueTuple and Tuple. It is tested before IEnumerable, and
                // the value prints as (a, b).
                if (value is ITuple tuple)
                {
                    builder.Append('(');
                    for (int i = 0; i < tuple.Length; i++)
                    {
                        if (i > 0)
                            builder.Append(", ");
                        AppendValue(builder, tuple[i], depth + 1, maxLength, maxElements, maxDepth, path);
                    }
                    builder.Append(')');
                    return;
                }
                if (value is IEnumerable sequence)
                {
                    AppendSequence(builder, sequence, depth, maxLength, maxElements, maxDepth, path);
                    return;
                }
                AppendMembers(builder, value, valueType, depth, maxLength, maxElements, maxDepth, path);
            }
            finally
            {
                path.Remove(value);
            }
        }

        private static void AppendSequence(StringBuilder builder, IEnumerable sequence, int depth, int maxLength, int maxElements, int maxDepth, HashSet<object> path)
        {
            // Key-value collections print in braces: any non-generic IDictionary, or any type that
            // implements IEnumerable<KeyValuePair<,>>. A Dictionary<string, int> holding "a" → 1
            // prints {"a": 1}.
            bool keyed = sequence is IDictionary || IsKeyValueSequence(sequence.GetType());
            builder.Append(keyed ? '{' : '[');
            int count = 0;
            foreach (object item in sequence)
            {
                // With maxElements 3, [1, 2, 3, 4, 5] prints [1, 2, 3, …]: when the fourth item
                // arrives count is 3, so the marker is appended and the loop stops.
                if (maxElements > 0 && count >= maxElements)
                {
                    builder.Append(", …");
                    break;
                }
                // The length limit ends enumeration without a marker, leaving the overshoot for
                // Format to cut.
                if (maxLength > 0 && builder.Length > maxLength)
                    break;
                if (count > 0)
                    builder.Append(", ");
                // DictionaryEntry items come from non-generic dictionaries; KeyValuePair items are
                // read by reflection because their type arguments are unknown here. Keys and
                // values sit at the same depth as plain elements.
                if (item is DictionaryEntry entry)
                {
                    AppendValue(builder, entry.Key, depth + 1, maxLength, maxElements, maxDepth, path);
                    builder.Append(": ");
                    AppendValue(builder, entry.Value, depth + 1, maxLength, maxElements, maxDepth, path);
                }
                else if (keyed && item != null && IsKeyValuePair(item.GetType()))
                {
                    Type pairType = item.GetType();
                    AppendValue(builder, pairType.GetProperty("Key").GetValue(item), depth + 1, maxLength, maxElements, maxDepth, path);
                    builder.Append(": ");
                    AppendValue(builder, pairType.GetProperty("Value").GetValue(item), depth + 1, maxLength, maxElements, maxDepth, path);
                }
                else
                {
                    AppendValue(builder, item, depth + 1, maxLength, maxElements, maxDepth, path);
                }
                count++;
            }
            builder.Append(keyed ? '}' : ']');
        }

        /// <summary>
        /// Prints public instance fields and readable, non-indexed properties as { Name = value, …
        /// }; an object with none prints {}.
        /// </summary>
        private static void AppendMembers(StringBuilder builder, object value, Type type, int depth, int maxLength, int maxElements, int maxDepth, HashSet<object> path)
        {
            builder.Append('{');
            bool first = true;
            foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                object memberValue;
                try
                {
                    if (member is FieldInfo field)
                        memberValue = field.GetValue(value);
                    else if (member is PropertyInfo property && property.GetIndexParameters().Length == 0 && property.GetMethod != null)
                        memberValue = property.GetValue(value);
                    else
                        continue;
                }
                catch (TargetInvocationException exception)
                {
                    // A getter that throws prints as its inner exception's type name in angle
                    // brackets, for example <InvalidOperationException>, so one bad member does
                    // not abort the print. Only exceptions wrapped in TargetInvocationException
                    // are caught here.
                    memberValue = "<" + exception.InnerException?.GetType().Name + ">";
                }
                if (maxLength > 0 && builder.Length > maxLength)
                    break;
                builder.Append(first ? " " : ", ").Append(member.Name).Append(" = ");
                AppendValue(builder, memberValue, depth + 1, maxLength, maxElements, maxDepth, path);
                first = false;
            }
            builder.Append(first ? "}" : " }");
        }

        /// <summary>
        /// Checks every implemented interface, so a plain List&lt;KeyValuePair&lt;string,
        /// int&gt;&gt; also prints in braces as key: value pairs.
        /// </summary>
        private static bool IsKeyValueSequence(Type type)
        {
            foreach (Type face in type.GetInterfaces())
            {
                if (face.IsGenericType && face.GetGenericTypeDefinition() == typeof(IEnumerable<>) && IsKeyValuePair(face.GetGenericArguments()[0]))
                    return true;
            }
            return false;
        }

        private static bool IsKeyValuePair(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>);
        }
    }
}
