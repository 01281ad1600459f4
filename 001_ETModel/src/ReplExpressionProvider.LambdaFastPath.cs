/*
 * Runs simple lambda statements and conditions straight from a LambdaLocalScope, and falls back to
 * ExpressionParser for anything else. LambdaLocalMemberAssignmentPlan.Execute drives the main
 * path. It reads an object from a scope local and gets the right-hand value from a
 * LambdaPreparedValue when one is supported, or else re-parses its stored range. For a compound
 * operator it combines that value with the member's current value through
 * LambdaPrimitiveCompoundAssignment or the parser. It then writes the result through a
 * LambdaMemberAccessor. Each prepared struct's default value reports IsSupported false, and locals
 * are looked up by name at evaluation time, so every run sees their current values.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        /// <summary>
        /// A lambda statement value that runs without the parser: a local, a numeric constant, or
        /// "local op constant". The default value is unsupported.
        /// </summary>
        private readonly struct LambdaPreparedValue
        {
            /// <summary>
            /// Selects the evaluation. 0, the default, is unsupported; 1 reads a local; 2 returns
            /// the constant; 3 applies m_Operation to the local and the constant. Only the three
            /// factories below set it.
            /// </summary>
            private readonly int m_Kind;
            private readonly string m_LocalName;
            private readonly object m_Constant;
            private readonly LambdaPrimitiveCompoundAssignment m_Operation;

            public Type ValueType { get; }

            public bool IsSupported => m_Kind != 0;

            private LambdaPreparedValue(int kind, string localName, object constant, Type valueType, LambdaPrimitiveCompoundAssignment operation)
            {
                m_Kind = kind;
                m_LocalName = localName;
                m_Constant = constant;
                ValueType = valueType;
                m_Operation = operation;
            }

            public static LambdaPreparedValue FromLocal(string name, Type type) => new LambdaPreparedValue(1, name, null, type, default);

            public static LambdaPreparedValue FromConstant(object value, Type type) => new LambdaPreparedValue(2, null, value, type, default);

            /// <summary>
            /// "local op constant"; the result has the local's type, as the operation says.
            /// </summary>
            public static LambdaPreparedValue FromBinary(string localName, object constant, Type localType, LambdaPrimitiveCompoundAssignment operation)
            {
                return new LambdaPreparedValue(3, localName, constant, localType, operation);
            }

            /// <summary>
            /// A constant is returned before any scope lookup. Other kinds read the local by name
            /// on every call, so the result follows the scope's current value, and a missing local
            /// throws InvalidOperationException. The local and binary results are both rewrapped
            /// with ValueType.
            /// </summary>
            public ExpressionValue Evaluate(LambdaLocalScope scope)
            {
                if (m_Kind == 2)
                    return ExpressionValue.FromValue(m_Constant, ValueType);
                if (!scope.TryGetValue(m_LocalName, false, out ExpressionValue local))
                    throw new InvalidOperationException("找不到Lambda局部变量“" + m_LocalName + "”");
                return m_Kind == 1
                    ? ExpressionValue.FromValue(local.Value, ValueType)
                    : ExpressionValue.FromValue(m_Operation.Apply(local.Value, m_Constant), ValueType);
            }
        }

        /// <summary>
        /// "target op= value" over two primitive numbers whose C# result already has the target's
        /// type (int += int, long += int, double *= float), so no conversion back is needed. Any
        /// other pair is unsupported and left to the parser.
        /// </summary>
        private readonly struct LambdaPrimitiveCompoundAssignment
        {
            private readonly TypeCode m_Type;
            /// <summary>
            /// Only the operator's first character is kept: '&lt;' or '&gt;' for shifts, otherwise
            /// one of &amp; | ^ + - * / %. '\0', the default, marks the value unsupported.
            /// </summary>
            private readonly char m_Operation;
            /// <summary>
            /// True for &lt;&lt; and &gt;&gt;, whose right side is an int count rather than a value
            /// of the target's type.
            /// </summary>
            private readonly bool m_Shift;

            public bool IsSupported => m_Operation != '\0';

            private LambdaPrimitiveCompoundAssignment(TypeCode type, char operation, bool shift)
            {
                m_Type = type;
                m_Operation = operation;
                m_Shift = shift;
            }

            public static bool TryCreate(Type targetType, Type valueType, string operation, out LambdaPrimitiveCompoundAssignment assignment)
            {
                assignment = default;
                // Both sides must be primitive numeric types. Anything else, null included,
                // returns false and leaves the default, unsupported assignment.
                if (targetType == null || valueType == null || !targetType.IsPrimitive || !valueType.IsPrimitive
                    || !Reflection.IsNumeric(targetType) || !Reflection.IsNumeric(valueType))
                    return false;
                TypeCode code = Type.GetTypeCode(targetType);
                // Only Int32, Int64, UInt32, UInt64, Single and Double targets are handled; any
                // other type code, such as Byte or Int16, is refused here.
                bool integral = code == TypeCode.Int32 || code == TypeCode.Int64 || code == TypeCode.UInt32 || code == TypeCode.UInt64;
                bool floating = code == TypeCode.Single || code == TypeCode.Double;
                if (!integral && !floating)
                    return false;
                switch (operation)
                {
                    case "<<":
                    case ">>":
                        // Shifts return before the result-type check below, since their result
                        // takes the left operand's type whatever the count's type is. The count's
                        // type only has to pass IsShiftCountType.
                        if (!integral || !ExpressionParser.IsShiftCountType(valueType))
                            return false;
                        assignment = new LambdaPrimitiveCompoundAssignment(code, operation[0], true);
                        return true;
                    case "&":
                    case "|":
                    case "^":
                        if (!integral)
                            return false;
                        break;
                    case "+":
                    case "-":
                    case "*":
                    case "/":
                    case "%":
                        break;
                    default:
                        return false;
                }
                // Bitwise and arithmetic pairs are kept only when GetBinaryNumericType reports the
                // target's own type, so Apply never needs to convert the result back to the
                // target's type.
                if (ExpressionParser.GetBinaryNumericType(targetType, valueType) != targetType)
                    return false;
                assignment = new LambdaPrimitiveCompoundAssignment(code, operation[0], false);
                return true;
            }

            public object Apply(object current, object value)
            {
                // The current value is converted by the target's type code, so a boxed value of
                // another numeric type is brought to the target's type first. After TryCreate, the
                // default arm is reached for Double.
                return m_Type switch
                {
                    TypeCode.Int32 => ApplyIntegral(Convert.ToInt32(current), value),
                    TypeCode.Int64 => ApplyIntegral(Convert.ToInt64(current), value),
                    TypeCode.UInt32 => ApplyIntegral(Convert.ToUInt32(current), value),
                    TypeCode.UInt64 => ApplyIntegral(Convert.ToUInt64(current), value),
                    TypeCode.Single => ExpressionParser.Calculate(Convert.ToSingle(current), Convert.ToSingle(value), m_Operation, false),
                    _ => ExpressionParser.Calculate(Convert.ToDouble(current), Convert.ToDouble(value), m_Operation, false),
                };
            }

            private object ApplyIntegral<T>(T current, object value) where T : IBinaryInteger<T>
            {
                if (m_Shift)
                {
                    // The count is converted to int because the generic shift operators take an
                    // int count. Example: a long current 1, count 3 and '<' give 1L << 3 = 8.
                    int count = Convert.ToInt32(value);
                    return m_Operation == '<' ? current << count : current >> count;
                }
                // Example: with T long, current 10 and value 3 boxed as int, ChangeType yields 3L,
                // and '+' goes to ExpressionParser.Calculate(10L, 3L, '+', false).
                T right = (T)Convert.ChangeType(value, typeof(T));
                return m_Operation == '&' || m_Operation == '|' || m_Operation == '^'
                    ? ExpressionParser.CalculateBitwise(current, right, m_Operation)
                    : ExpressionParser.Calculate(current, right, m_Operation, false);
            }
        }

        /// <summary>
        /// A lambda if-condition "local op constant" (==, !=, &lt;, &lt;=, &gt;, &gt;=) over a
        /// numeric or bool local and a constant of exactly its type, read from the scope it was
        /// made for. bool takes only == and !=. The default value is unsupported.
        /// </summary>
        private readonly struct LambdaPreparedCondition
        {
            private readonly LambdaLocalScope m_Scope;
            private readonly string m_LocalName;
            private readonly object m_Constant;
            private readonly string m_Operation;

            /// <summary>
            /// The scope doubles as the support flag: only TryCreate sets it, so the default value
            /// has none.
            /// </summary>
            public bool IsSupported => m_Scope != null;

            private LambdaPreparedCondition(LambdaLocalScope scope, string localName, object constant, string operation)
            {
                m_Scope = scope;
                m_LocalName = localName;
                m_Constant = constant;
                m_Operation = operation;
            }

            public static bool TryCreate(LambdaLocalScope scope, string localName, Type localType, object constant, string text,
                int operatorIndex, int operatorLength, out LambdaPreparedCondition condition)
            {
                condition = default;
                // The operator is cut from text before any check, so operatorIndex and
                // operatorLength must lie within text even when the condition is then rejected.
                string operation = text.Substring(operatorIndex, operatorLength);
                // The constant's runtime type must equal the local's type exactly; an int constant
                // against a long local is refused. This lets Evaluate compare the two with
                // CompareTo.
                if (localType == null || constant == null || constant.GetType() != localType)
                    return false;
                // For a numeric local the operator text is taken as given. Evaluate maps any text
                // other than ==, !=, <, <= and > to >=.
                if (localType == typeof(bool) ? operation != "==" && operation != "!=" : !Reflection.IsNumeric(localType))
                    return false;
                condition = new LambdaPreparedCondition(scope, localName, constant, operation);
                return true;
            }

            public bool Evaluate()
            {
                // The local is read from the stored scope on each evaluation, so the condition
                // sees its current value; a missing local throws.
                if (!m_Scope.TryGetValue(m_LocalName, false, out ExpressionValue local))
                    throw new InvalidOperationException("找不到Lambda局部变量“" + m_LocalName + "”");
                object value = local.Value;
                // Any comparison with NaN is false except !=, as C#'s operators say.
                if ((value is double || value is float) && (double.IsNaN(Convert.ToDouble(value)) || double.IsNaN(Convert.ToDouble(m_Constant))))
                    return m_Operation == "!=";
                // NaN is handled above because CompareTo orders NaN below every number and equal
                // to itself, so NaN == NaN would otherwise come out true. For bool locals,
                // CompareTo ranks false below true, but only == and != reach here.
                int comparison = ((IComparable)value).CompareTo(m_Constant);
                return m_Operation switch
                {
                    "==" => comparison == 0,
                    "!=" => comparison != 0,
                    "<" => comparison < 0,
                    "<=" => comparison <= 0,
                    ">" => comparison > 0,
                    _ => comparison >= 0,
                };
            }
        }

        private sealed partial class LambdaMemberAccessor
        {
            private readonly Type m_ValueType;
            private readonly Type m_TargetType;
            private readonly string m_MemberName;
            private readonly FieldInfo m_Field;
            private readonly MethodInfo m_Getter;
            private readonly MethodInfo m_Setter;
            /// <summary>
            /// A one-slot argument array, allocated only when a setter is bound; field accessors
            /// leave it null.
            /// </summary>
            private readonly object[] m_SetterArguments;

            public Type ValueType => m_ValueType;

            private LambdaMemberAccessor(Type targetType, string memberName, Type valueType, FieldInfo field, MethodInfo getter, MethodInfo setter)
            {
                m_TargetType = targetType;
                m_MemberName = memberName;
                m_ValueType = valueType;
                m_Field = field;
                m_Getter = getter;
                m_Setter = setter;
                m_SetterArguments = setter == null ? null : new object[1];
            }

            /// <summary>
            /// Binds a writable instance field or property of the target's type (readable too when
            /// requireRead). Throws InvalidOperationException for a read-only member and
            /// MissingMemberException when there is none.
            /// </summary>
            public static LambdaMemberAccessor Create(ExpressionValue target, string memberName, bool includeNonPublic, bool requireRead)
            {
                // Fields are tried before properties, so a field and a property of the same name
                // bind the field. A field is always readable, so requireRead matters only for
                // properties.
                Type type = GetBindingType(target, includeNonPublic);
                FieldInfo field = FindField(type, memberName, includeNonPublic, false);
                if (field != null)
                {
                    // readonly (IsInitOnly) and const (IsLiteral) fields cannot be written and are
                    // rejected.
                    if (field.IsInitOnly || field.IsLiteral)
                        throw new InvalidOperationException("字段 " + type.FullName + "." + memberName + " 是只读字段。");
                    return new LambdaMemberAccessor(type, memberName, field.FieldType, field, null, null);
                }
                PropertyInfo property = FindProperties(type, memberName, includeNonPublic, false)
                    .FirstOrDefault(candidate => candidate.GetIndexParameters().Length == 0);
                if (property == null)
                    throw new MissingMemberException(type.FullName, memberName);
                MethodInfo setter = property.GetSetMethod(includeNonPublic);
                // The getter is bound only when requireRead is true. Read calls it for properties,
                // so a property accessor that will be read must be created with requireRead.
                MethodInfo getter = requireRead ? property.GetGetMethod(includeNonPublic) : null;
                if (setter == null || requireRead && getter == null)
                    throw new InvalidOperationException("属性 " + type.FullName + "." + memberName + " 不可读写。");
                return new LambdaMemberAccessor(type, memberName, property.PropertyType, null, getter, setter);
            }

            public object Read(object target)
            {
                return m_Field != null ? m_Field.GetValue(target) : ExpressionParser.InvokeMember(m_Getter, target, Array.Empty<object>());
            }
        }

        private sealed partial class LambdaLocalMemberAssignmentPlan
        {
            public LambdaLocalMemberAssignmentPlan(LambdaLocalScope scope, string targetName, LambdaMemberAccessor accessor, ExpressionParser rightParser,
                int rightStart, int rightEnd, string compoundOperator, LambdaPrimitiveCompoundAssignment primitiveCompoundAssignment,
                LambdaPreparedValue preparedValue)
            {
                m_Scope = scope;
                m_TargetName = targetName;
                m_Accessor = accessor;
                m_RightParser = rightParser;
                m_RightStart = rightStart;
                m_RightEnd = rightEnd;
                m_CompoundOperator = compoundOperator;
                m_PrimitiveCompoundAssignment = primitiveCompoundAssignment;
                m_PreparedValue = preparedValue;
            }

            public override bool AlwaysReturns => false;

            /// <summary>
            /// Reads the local's object, works out the value (combined with the member's current
            /// value for a compound operator) and writes it through the accessor.
            /// </summary>
            public override bool Execute(out ExpressionValue returnValue)
            {
                // The object is resolved from the scope on every run, so reassigning the local
                // between runs changes the target. A missing local or a null object throws before
                // the right side is evaluated.
                if (!m_Scope.TryGetValue(m_TargetName, false, out ExpressionValue target))
                    throw new InvalidOperationException("找不到Lambda局部变量“" + m_TargetName + "”");
                if (target.Value == null)
                    throw new InvalidOperationException("赋值目标对象为null");
                ExpressionValue value;
                if (m_PreparedValue.IsSupported)
                {
                    value = m_PreparedValue.Evaluate(m_Scope);
                }
                else
                {
                    // The same parser is reused on each execution, so it is repositioned on the
                    // stored start and end before parsing.
                    m_RightParser.PrepareForEvaluation(m_RightStart, m_RightEnd);
                    // A plain assignment parses the right side typed to the member's type. A
                    // compound one parses it untyped and leaves the conversion to the combining
                    // step.
                    value = m_CompoundOperator != null
                        ? m_RightParser.ParseValueOnly()
                        : m_RightParser.ParseTargetTypedValue(m_Accessor.ValueType);
                }
                if (m_CompoundOperator != null)
                {
                    // The member's current value is read only after the right side has been
                    // computed, so any change the right side makes to the member is seen here.
                    ExpressionValue current = ExpressionValue.FromValue(m_Accessor.Read(target.Value), m_Accessor.ValueType);
                    // The primitive path keeps the member's type without conversion, as TryCreate
                    // checked. Other operators or types go through the parser's
                    // ApplyCompoundAssignment.
                    value = m_PrimitiveCompoundAssignment.IsSupported
                        ? ExpressionValue.FromValue(m_PrimitiveCompoundAssignment.Apply(current.Value, value.Value), m_Accessor.ValueType)
                        : m_RightParser.ApplyCompoundAssignment(current, value, m_CompoundOperator);
                }
                // A missing value, or a bare type on the right side, is rejected before anything
                // is written.
                if (!value.HasValue || value.IsType)
                    throw new InvalidOperationException("赋值表达式右侧没有可用值。");
                m_Accessor.Write(target.Value, value.Value);
                // An assignment yields no value and reports false, in line with AlwaysReturns
                // being false.
                returnValue = ExpressionValue.NoValue;
                return false;
            }
        }
    }
}
