/*
 * Evaluates the operators of the REPL expression parser that follow C# typing rules rather than
 * plain values: user-defined operators found by reflection, unary plus and minus with promotion,
 * bitwise operators on enums, range ends converted to Index, and binary numeric promotion. When
 * m_SyntaxOnly is set, the methods work out only the result type and return a syntax value without
 * running anything. Binary arithmetic goes through the typed Calculate* wrappers, which all route
 * to one generic kernel, so a single switch serves every numeric type. The caller passes the
 * overflow-check flag to the integer wrappers, while unary minus reads m_CheckedArithmetic itself.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        /// <summary>
        /// Operator kernels: user-defined operators, unary +/-, enum bit operations, range
        /// indexes, C#'s numeric promotion and the checked/unchecked arithmetic of each type.
        /// </summary>
        private sealed partial class ExpressionParser
        {
            /// <summary>
            /// Looks for public static operator methods (op_Addition…) on the operands' types and
            /// binds them like an overload set. False when there is none that takes the operands.
            /// </summary>
            private bool TryApplyUserDefinedOperator(string operatorName, ExpressionValue[] operands, out ExpressionValue result)
            {
                // result starts as NoValue so that it is defined on every false return.
                result = ExpressionValue.NoValue;
                // A null operator name skips the lookup and reports no match.
                if (operatorName == null)
                {
                    return false;
                }
                List<MethodInfo> candidates = new List<MethodInfo>();
                HashSet<Type> owners = new HashSet<Type>();
                foreach (ExpressionValue operand in operands)
                {
                    // An operand holding the s_SyntaxOnlyValue object is not searched by its
                    // runtime type; only its expression type is used.
                    Type runtimeType = ReferenceEquals(operand.Value, s_SyntaxOnlyValue) ? null : operand.Value?.GetType();
                    // Both the runtime type and the non-nullable expression type are searched, so
                    // operators declared on a derived runtime type are found as well as those on
                    // the declared type.
                    foreach (Type owner in new[] { runtimeType, GetNonNullableExpressionType(operand) })
                    {
                        // Primitive types have built-in operators rather than operator methods.
                        // The owners set makes a type that appears on both sides, or as both
                        // runtime and declared type, get scanned only once.
                        if (owner == null || owner.IsPrimitive || !owners.Add(owner))
                        {
                            continue;
                        }
                        // FlattenHierarchy also returns public static operators declared on base
                        // classes.
                        foreach (MethodInfo method in owner.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
                        {
                            // IsSpecialName separates operator methods from ordinary static
                            // methods that share the name. The arity test keeps unary and binary
                            // overloads apart, and Contains drops a base-class operator already
                            // collected through another owner.
                            if (method.IsSpecialName && method.Name == operatorName && !candidates.Contains(method)
                                && GetMethodSignature(method).Parameters.Length == operands.Length)
                            {
                                candidates.Add(method);
                            }
                        }
                    }
                }
                if (candidates.Count == 0)
                {
                    return false;
                }
                // Operands are wrapped as invocation arguments so that SelectMethod applies the
                // same overload resolution and conversions as a method call.
                InvocationArgument[] arguments = new InvocationArgument[operands.Length];
                for (int index = 0; index < operands.Length; index++)
                {
                    arguments[index] = InvocationArgument.FromValue(operands[index]);
                }
                SelectMethod(candidates, arguments, null, out MethodInfo selected, out PreparedInvocation prepared, out bool ambiguous);
                // An ambiguous match raises an error rather than returning false.
                if (ambiguous)
                {
                    throw Error($"用户定义运算符 {operatorName} 存在无法确定的重载");
                }
                // Candidates existed, but none accepts these operands, so the caller gets false.
                if (selected == null)
                {
                    return false;
                }
                // Syntax-only mode yields a value of the operator's return type without invoking
                // it. Otherwise the static method is invoked with no target, using the converted
                // argument values from prepared.
                result = m_SyntaxOnly
                    ? CreateSyntaxValue(selected.ReturnType)
                    : ExpressionValue.FromValue(InvokeMember(selected, null, prepared.Values), selected.ReturnType);
                return true;
            }

            /// <summary>
            /// Unary + and - with C#'s promotion: narrower than int becomes int, -uint becomes
            /// long, -ulong is refused; other types need op_UnaryPlus / op_UnaryNegation.
            /// </summary>
            private ExpressionValue ApplyUnaryOperator(ExpressionValue operand, char operation)
            {
                // Type names and missing values cannot be operands.
                if (!operand.HasValue || operand.IsType)
                {
                    throw Error($"一元运算符“{operation}”右侧必须是一个值");
                }
                // lifted records a Nullable<T> operand, so that a null value yields a null result
                // instead of an error.
                bool lifted = IsNullableExpression(operand);
                Type operandType = GetNonNullableExpressionType(operand);
                string operatorName = operation == '-' ? "op_UnaryNegation" : "op_UnaryPlus";
                if (operandType == null || !Reflection.IsNumeric(operandType))
                {
                    // A null that is not of a nullable type fails before the user-defined lookup.
                    // Syntax-only mode skips this test because its values are not real.
                    if (!m_SyntaxOnly && operand.Value == null && !lifted)
                    {
                        throw Error($"一元运算符“{operation}”不支持null");
                    }
                    if (TryApplyUserDefinedOperator(operatorName, new[] { operand }, out ExpressionValue custom))
                    {
                        return custom;
                    }
                    throw Error($"一元运算符“{operation}”不支持 {FormatDiagnosticType(operandType)}");
                }
                // GetUnaryResultType can throw for -ulong before the syntax-only return, so that
                // type error is reported even when nothing is evaluated.
                Type resultType = GetUnaryResultType(operandType, operation);
                if (m_SyntaxOnly)
                {
                    return CreateSyntaxValue(GetLiftedResultType(resultType, lifted));
                }
                // A null numeric operand gives a null result, as C#'s lifted operators do.
                if (operand.Value == null)
                {
                    return CreateOperatorResult(null, resultType, true);
                }
                object value = operand.Value;
                object result;
                try
                {
                    // Unary plus is only the promotion itself: for example, a byte 5 becomes the
                    // int 5.
                    if (operation == '+')
                    {
                        result = Convert.ChangeType(value, resultType, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (resultType == typeof(decimal))
                    {
                        result = -(decimal)Convert.ChangeType(value, resultType, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (resultType == typeof(double))
                    {
                        result = -Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (resultType == typeof(float))
                    {
                        result = -Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (resultType == typeof(long))
                    {
                        // This branch covers long and negated uint. For example, uint 4000000000
                        // becomes long 4000000000 and negates to -4000000000 with no overflow.
                        // Negating long.MinValue throws under checked and stays long.MinValue when
                        // unchecked.
                        long number = Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture);
                        result = m_CheckedArithmetic ? checked(-number) : unchecked(-number);
                    }
                    else
                    {
                        // int and everything promoted to int arrive here. For example, short 7
                        // becomes int -7. Negating int.MinValue throws OverflowException when
                        // checked and wraps to int.MinValue when unchecked.
                        int number = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                        result = m_CheckedArithmetic ? checked(-number) : unchecked(-number);
                    }
                }
                catch (Exception exception) when (exception is InvalidCastException || exception is OverflowException)
                {
                    // Checked overflow and failed conversions both surface as this expression
                    // error.
                    throw Error($"一元运算符“{operation}”的数值类型无法转换");
                }
                return CreateOperatorResult(result, resultType, lifted);
            }

            /// <summary>
            /// Maps the operand type to the promoted result type. For example, short and char give
            /// int, uint gives long for '-' but stays uint for '+', and long, float, double and
            /// decimal are kept.
            /// </summary>
            private Type GetUnaryResultType(Type operandType, char operation)
            {
                switch (Type.GetTypeCode(operandType))
                {
                    case TypeCode.Decimal:
                    case TypeCode.Double:
                    case TypeCode.Single:
                    case TypeCode.Int64:
                        return operandType;
                    case TypeCode.UInt64:
                        // No built-in type can hold the negation of every ulong value, so C# has
                        // no unary minus for ulong.
                        if (operation == '-')
                        {
                            throw Error("一元负号不支持ulong");
                        }
                        return operandType;
                    case TypeCode.UInt32:
                        return operation == '-' ? typeof(long) : operandType;
                    default:
                        return typeof(int);
                }
            }

            /// <summary>
            /// &amp;, | or ^ of two values of one enum type, done on its underlying integer.
            /// </summary>
            private ExpressionValue ApplyEnumBitwiseOperator(object left, object right, Type enumType, char operation)
            {
                // The underlying type decides signedness. Convert.ToUInt64 would throw on a
                // negative value of a signed enum, and Convert.ToInt64 would overflow on a ulong
                // enum value above long.MaxValue. Enum.ToObject then converts the 64-bit result
                // back to the enum type.
                object result = IsUnsignedEnum(enumType)
                    ? Enum.ToObject(enumType, CalculateUInt64Bitwise(Convert.ToUInt64(left), Convert.ToUInt64(right), operation))
                    : Enum.ToObject(enumType, CalculateInt64Bitwise(Convert.ToInt64(left), Convert.ToInt64(right), operation));
                return ExpressionValue.FromValue(result, enumType);
            }

            /// <summary>
            /// ~ of an enum value within its underlying integer's width.
            /// </summary>
            private ExpressionValue ApplyEnumBitwiseComplement(object value, Type enumType)
            {
                // The complement is taken on 64 bits and Enum.ToObject narrows it to the
                // underlying width. For example, a byte enum holding 0x0F gives 0xF0.
                object result = IsUnsignedEnum(enumType)
                    ? Enum.ToObject(enumType, ~Convert.ToUInt64(value))
                    : Enum.ToObject(enumType, ~Convert.ToInt64(value));
                return ExpressionValue.FromValue(result, enumType);
            }

            private static bool IsUnsignedEnum(Type enumType)
            {
                // byte, ushort, uint and ulong underlying types count as unsigned; sbyte, short,
                // int and long as signed.
                TypeCode code = Type.GetTypeCode(Enum.GetUnderlyingType(enumType));
                return code == TypeCode.Byte || code == TypeCode.UInt16 || code == TypeCode.UInt32 || code == TypeCode.UInt64;
            }

            /// <summary>
            /// A range end: an Index as it is, or a non-negative integer counted from the start.
            /// </summary>
            private Index ConvertRangeIndex(ExpressionValue value, string role)
            {
                // An Index value is kept as is, including a from-end index such as ^1.
                if (value.Value is Index index)
                {
                    return index;
                }
                if (!value.HasValue || value.IsType || value.Value == null)
                {
                    throw Error($"Range{role}索引必须是整数或Index");
                }
                int offset = ConvertSequenceIndex(value.Value);
                // Index(int) throws on negative values, so this test reports a negative end as an
                // expression error instead.
                if (offset < 0)
                {
                    throw Error($"Range{role}索引不能为负数");
                }
                return new Index(offset);
            }

            /// <summary>
            /// The integral types and char; not enums.
            /// </summary>
            internal static bool IsIntegralType(Type type)
            {
                // An enum's type code is that of its underlying integer, so enums must be excluded
                // before the range test.
                if (type == null || type.IsEnum)
                {
                    return false;
                }
                TypeCode code = Type.GetTypeCode(type);
                // TypeCode runs Char, SByte, Byte, Int16, UInt16, Int32, UInt32, Int64, UInt64 in
                // order, so this range is exactly char and the eight integer types. Boolean lies
                // just below it.
                return code >= TypeCode.Char && code <= TypeCode.UInt64;
            }

            /// <summary>
            /// Types that convert implicitly to int, the type of a shift count.
            /// </summary>
            internal static bool IsShiftCountType(Type type)
            {
                // The integral test comes first, so enums and floating types are refused whatever
                // the conversion check would say.
                return IsIntegralType(type) && Reflection.IsImplictFrom(typeof(int), type);
            }

            /// <summary>
            /// C#'s binary numeric promotion: decimal, double, float, ulong, long, then uint
            /// (long when the other side is a signed narrower type), else int. Two equal
            /// non-numeric types give that type, other pairs object.
            /// </summary>
            internal static Type GetBinaryNumericType(Type left, Type right)
            {
                if (left == null || right == null)
                {
                    // With one side unknown, the other side's type is used; with both unknown, the
                    // result is null.
                    return left ?? right;
                }
                if (!Reflection.IsNumeric(left) || !Reflection.IsNumeric(right))
                {
                    // For example, two DateTime operands give DateTime, while string and int give
                    // object.
                    return left == right ? left : typeof(object);
                }
                TypeCode leftCode = Type.GetTypeCode(left);
                TypeCode rightCode = Type.GetTypeCode(right);
                if (leftCode == TypeCode.Decimal || rightCode == TypeCode.Decimal)
                    return typeof(decimal);
                if (leftCode == TypeCode.Double || rightCode == TypeCode.Double)
                    return typeof(double);
                if (leftCode == TypeCode.Single || rightCode == TypeCode.Single)
                    return typeof(float);
                if (leftCode == TypeCode.UInt64 || rightCode == TypeCode.UInt64)
                    return typeof(ulong);
                if (leftCode == TypeCode.Int64 || rightCode == TypeCode.Int64)
                    return typeof(long);
                if (leftCode == TypeCode.UInt32 || rightCode == TypeCode.UInt32)
                {
                    // Neither uint nor int can hold the other's whole range, so uint with sbyte,
                    // short or int widens to long. For example, uint + int gives long, and uint +
                    // ushort stays uint.
                    TypeCode other = leftCode == TypeCode.UInt32 ? rightCode : leftCode;
                    return other == TypeCode.SByte || other == TypeCode.Int16 || other == TypeCode.Int32 ? typeof(long) : typeof(uint);
                }
                // All remaining pairs promote to int: for example, byte + byte and char + short
                // both give int.
                return typeof(int);
            }

            /// <summary>
            /// The decimal, double and float wrappers always pass false. Floating-point operations
            /// do not throw on overflow, and decimal arithmetic throws on overflow in either
            /// context.
            /// </summary>
            internal static decimal CalculateDecimal(decimal left, decimal right, char operation) => Calculate(left, right, operation, false);

            internal static double CalculateDouble(double left, double right, char operation) => Calculate(left, right, operation, false);

            internal static float CalculateSingle(float left, float right, char operation) => Calculate(left, right, operation, false);

            internal static ulong CalculateUInt64(ulong left, ulong right, char operation, bool isChecked) => Calculate(left, right, operation, isChecked);

            internal static long CalculateInt64(long left, long right, char operation, bool isChecked) => Calculate(left, right, operation, isChecked);

            internal static uint CalculateUInt32(uint left, uint right, char operation, bool isChecked) => Calculate(left, right, operation, isChecked);

            internal static int CalculateInt32(int left, int right, char operation, bool isChecked) => Calculate(left, right, operation, isChecked);

            /// <summary>
            /// + - * / % of one numeric type; checked throws OverflowException where C#'s checked
            /// context does, unchecked wraps.
            /// </summary>
            internal static T Calculate<T>(T left, T right, char operation, bool isChecked) where T : INumber<T>
            {
                // checked(...) on an INumber<T> calls the type's checked operator, such as
                // op_CheckedAddition, so one generic body gives each type its own overflow
                // behaviour. For example, int.MaxValue + 1 throws when checked and gives
                // int.MinValue when unchecked. '%' has no checked form, and integer division or
                // remainder by zero throws DivideByZeroException either way.
                return operation switch
                {
                    '+' => isChecked ? checked(left + right) : unchecked(left + right),
                    '-' => isChecked ? checked(left - right) : unchecked(left - right),
                    '*' => isChecked ? checked(left * right) : unchecked(left * right),
                    '/' => isChecked ? checked(left / right) : unchecked(left / right),
                    '%' => left % right,
                    _ => throw new ArgumentOutOfRangeException(nameof(operation)),
                };
            }

            /// <summary>
            /// The bitwise wrappers take no checked flag, since &amp;, | and ^ cannot overflow.
            /// </summary>
            internal static ulong CalculateUInt64Bitwise(ulong left, ulong right, char operation) => CalculateBitwise(left, right, operation);

            internal static long CalculateInt64Bitwise(long left, long right, char operation) => CalculateBitwise(left, right, operation);

            internal static uint CalculateUInt32Bitwise(uint left, uint right, char operation) => CalculateBitwise(left, right, operation);

            internal static int CalculateInt32Bitwise(int left, int right, char operation) => CalculateBitwise(left, right, operation);

            internal static T CalculateBitwise<T>(T left, T right, char operation) where T : IBitwiseOperators<T, T, T>
            {
                // Any other operator character throws ArgumentOutOfRangeException, as in
                // Calculate.
                return operation switch
                {
                    '&' => left & right,
                    '|' => left | right,
                    '^' => left ^ right,
                    _ => throw new ArgumentOutOfRangeException(nameof(operation)),
                };
            }
        }
    }
}
