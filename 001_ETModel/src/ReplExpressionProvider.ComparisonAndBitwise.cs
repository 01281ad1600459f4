/*
 * Evaluates comparison, equality, logical, bitwise, shift, complement, logical-not and `as`
 * operators for the expression parser. It also supplies scanning helpers for identifiers,
 * whitespace windows and a trailing top-level indexer. The Parse*Expression methods form a
 * precedence ladder: each parses its tighter-binding operand, then loops to fold further operators
 * left to right through an Apply* method. Every Apply* method first checks m_SyntaxOnly, and in
 * that mode returns only a result type through CreateSyntaxValue. Otherwise it checks that
 * operands are values rather than types, tries built-in rules for numbers, bools, strings and
 * enums, and falls back to a user-defined op_* method before throwing a FormatException built by
 * Error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        private sealed partial class ExpressionParser
        {
            /// <summary>
            /// Scans the whole string and returns the index of the '[' that opens a final top-level
            /// indexer, or -1.
            /// </summary>
            private static int FindFinalTopLevelIndexStart(string text)
            {
                return FindFinalTopLevelIndexStart(text, 0, text.Length);
            }

            /// <summary>
            /// Finds the '[' matching the ']' that ends the window [start, end), ignoring trailing
            /// whitespace, but only when that pair is not nested inside other brackets. For
            /// "(x)[0]", '(' is pushed and popped, '[' is pushed at 3, and the ']' at 5 pops it
            /// with an empty stack, so 3 is returned; "([0]" leaves '(' open and yields -1.
            /// </summary>
            private static int FindFinalTopLevelIndexStart(string text, int start, int end)
            {
                // Steps back over trailing whitespace so an expression like "a[1]  " still counts
                // as ending with ']'.
                int index = end - 1;
                while (index >= start && char.IsWhiteSpace(text[index]))
                    index--;

                // A window whose last non-blank character isn't ']' has no trailing indexer.
                if (index < 0 || text[index] != ']')
                    return -1;

                // Holds each open delimiter with its position, so every closer can be checked
                // against the most recent opener and the final '[' position recovered.
                var openings = new Stack<(char delimiter, int position)>();
                for (int i = start; i <= index; i++)
                {
                    // When TrySkipLiteralToken reports a literal at i, it has moved i past it.
                    // Decrementing offsets the loop's i++ so scanning resumes right after the
                    // literal, and brackets inside it are never counted.
                    if (TrySkipLiteralToken(text, ref i))
                    {
                        i--;
                        continue;
                    }

                    char character = text[i];
                    switch (character)
                    {
                        case '(':
                        case '[':
                        case '{':
                            openings.Push((character, i));
                            break;

                        case ')':
                        case ']':
                        case '}':
                            {
                                char opening = character == ']' ? '[' : character == ')' ? '(' : '{';
                                // A closer with nothing open, or of a different kind than the last
                                // opener, means unbalanced text, so no indexer start is reported.
                                if (openings.Count == 0)
                                    return -1;

                                var opened = openings.Pop();
                                if (opened.delimiter != opening)
                                    return -1;

                                // Only the last ']' counts, and only if its '[' sat at depth zero.
                                // For "a[1] + b[2]" this returns the '[' before 2, the final
                                // indexer of the whole window.
                                if (i == index && character == ']' && openings.Count == 0)
                                    return opened.position;

                                break;
                            }
                    }
                }

                // Reached when the final ']' closes a nested '[', as in "([0]", where '(' is still
                // open when the last bracket pops.
                return -1;
            }

            /// <summary>
            /// Cursor helpers: IsEnd is true once m_Index reaches m_End, and Current reads m_Text
            /// without a bounds check, so callers test IsEnd first.
            /// </summary>
            private bool IsEnd => m_Index >= m_End;
            private char Current => m_Text[m_Index];

            /// <summary>
            /// Accepts a letter or underscore followed by letters, digits or underscores;
            /// char.IsLetter admits any Unicode letter. Null or empty returns false, and keywords
            /// are not rejected, so "is" passes.
            /// </summary>
            public static bool IsIdentifier(string value)
            {
                if (string.IsNullOrEmpty(value) || !IsIdentifierStart(value[0]))
                    return false;

                for (int i = 1; i < value.Length; i++)
                {
                    if (!IsIdentifierPart(value[i]))
                        return false;
                }

                return true;
            }

            /// <summary>
            /// Applies the same rule to the half-open range [start, end) without taking a
            /// substring; an empty range returns false.
            /// </summary>
            internal static bool IsIdentifier(string text, int start, int end)
            {
                if (start >= end || !IsIdentifierStart(text[start]))
                    return false;

                for (int i = start + 1; i < end; i++)
                {
                    if (!IsIdentifierPart(text[i]))
                        return false;
                }

                return true;
            }

            /// <summary>
            /// Shrinks the half-open window [start, end) past leading and trailing whitespace. For
            /// "  ab " with 0 and 5, the window becomes 2 and 4; an all-whitespace window ends with
            /// start equal to end.
            /// </summary>
            internal static void TrimWindow(string text, ref int start, ref int end)
            {
                while (start < end && char.IsWhiteSpace(text[start]))
                    start++;

                while (end > start && char.IsWhiteSpace(text[end - 1]))
                    end--;
            }

            private static bool IsIdentifierStart(char value)
            {
                return char.IsLetter(value) || value == '_';
            }

            private static bool IsIdentifierPart(char value)
            {
                return char.IsLetterOrDigit(value) || value == '_';
            }

            /// <summary>
            /// Builds, but does not throw, a FormatException whose message appends the current
            /// m_Index and the full m_Text, so callers write throw Error(...).
            /// </summary>
            private FormatException Error(string message)
            {
                return new FormatException($"{message}，位置：{m_Index}，表达式：{m_Text}");
            }

            /// <summary>
            /// Calls a method or constructor by reflection; for a ConstructorInfo the target is
            /// ignored and a new instance is built from the arguments.
            /// </summary>
            public static object InvokeMember(MethodBase member, object target, object[] arguments)
            {
                try
                {
                    return member is ConstructorInfo constructor
                        ? constructor.Invoke(arguments)
                        : member.Invoke(target, arguments);
                }
                catch (TargetInvocationException exception) when (exception.InnerException != null)
                {
                    // Rethrows the exception raised inside the invoked member rather than the
                    // reflection wrapper, keeping its original stack trace. The following throw is
                    // never reached and only closes the catch path.
                    ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                    throw;
                }
            }

            /// <summary>
            /// Evaluates ==, !=, &lt;, &lt;=, &gt; and &gt;= on two evaluated operands, and the
            /// order of checks matters. Two non-null numbers compare by promoted value, two strings
            /// compare ordinally for equality, then a user-defined op_* method is tried, and only
            /// then do null and identity rules apply. So 3 == 3L is true by value.
            /// </summary>
            private ExpressionValue ApplyComparisonOperator(
                ExpressionValue left,
                ExpressionValue right,
                string operation)
            {
                // In syntax-only mode only the bool result type matters, so no operand is
                // inspected.
                if (m_SyntaxOnly)
                    return CreateSyntaxValue(typeof(bool), null);

                if (!left.HasValue || left.IsType || !right.HasValue || right.IsType)
                    throw Error("比较运算符“" + operation + "”两侧必须是值");

                bool isEquality = operation == "==" || operation == "!=";

                if (left.Value != null && right.Value != null)
                {
                    Type leftType = left.Value.GetType();
                    Type rightType = right.Value.GetType();

                    // Numeric pairs of different types, such as int and double, go through
                    // CompareNumeric, which converts both to a common type first.
                    if (Reflection.IsNumeric(leftType) && Reflection.IsNumeric(rightType))
                    {
                        bool numericResult = CompareNumeric(
                            left.Value,
                            right.Value,
                            leftType,
                            rightType,
                            operation);
                        return ExpressionValue.FromValue(numericResult, typeof(bool), null);
                    }

                    // Ordinal equality compares char by char with no culture rules. Relational
                    // operators on strings skip this path and fall through to the user-defined
                    // lookup.
                    if (isEquality && leftType == typeof(string) && rightType == typeof(string))
                    {
                        bool equal = string.Equals(
                            (string)left.Value,
                            (string)right.Value,
                            StringComparison.Ordinal);
                        return ExpressionValue.FromValue(
                            operation == "==" ? equal : !equal,
                            typeof(bool),
                            null);
                    }
                }

                // Maps the token to the CLR special name of the matching user-defined comparison
                // operator; an unknown token yields null.
                string operatorName = operation == "=="
                    ? "op_Equality"
                    : operation == "!="
                        ? "op_Inequality"
                        : operation == "<"
                            ? "op_LessThan"
                            : operation == "<="
                                ? "op_LessThanOrEqual"
                                : operation == ">"
                                    ? "op_GreaterThan"
                                    : operation == ">="
                                        ? "op_GreaterThanOrEqual"
                                        : null;

                if (TryApplyUserDefinedOperator(
                    operatorName,
                    new[] { left, right },
                    out ExpressionValue customResult))
                {
                    // A user-defined comparison may declare any return type, but this evaluator
                    // accepts only a bool result.
                    if (!(customResult.Value is bool))
                        throw Error("用户定义比较运算符“" + operation + "”必须返回bool");
                    return customResult;
                }

                // Reached with a null operand when no user-defined operator applied.
                if (left.Value == null || right.Value == null)
                {
                    if (!isEquality)
                    {
                        // A relational operator with a nullable operand yields false when a side
                        // is null, as lifted comparisons do in C#. For example, a null int? < 5 is
                        // false rather than an error.
                        if (IsNullableExpression(left) || IsNullableExpression(right))
                            return ExpressionValue.FromValue(false, typeof(bool), null);

                        throw Error("比较运算符“" + operation + "”不支持null");
                    }

                    // Equality with null is true only when both sides are null, so null == null is
                    // true and null != 0 is true.
                    bool nullEquality = left.Value == null && right.Value == null;
                    return ExpressionValue.FromValue(
                        operation == "==" ? nullEquality : !nullEquality,
                        typeof(bool),
                        null);
                }

                Type leftObjectType = left.Value.GetType();
                Type rightObjectType = right.Value.GetType();

                // Non-null operands that are not a numeric pair and have no user-defined operator
                // have no ordering here.
                if (!isEquality)
                {
                    throw Error(
                        $"比较运算符“{operation}”不支持 {leftObjectType.FullName} 和 {rightObjectType.FullName}");
                }

                bool equalityResult;
                // If either side is a boxed value type, equality needs identical runtime types
                // plus Equals, so a boxed struct never equals an object of another type. Two
                // reference-type objects compare by reference, so equal-content instances without
                // op_Equality are unequal.
                if (leftObjectType.IsValueType || rightObjectType.IsValueType)
                    equalityResult = leftObjectType == rightObjectType && left.Value.Equals(right.Value);
                else
                    equalityResult = ReferenceEquals(left.Value, right.Value);

                return ExpressionValue.FromValue(
                    operation == "==" ? equalityResult : !equalityResult,
                    typeof(bool),
                    null);
            }

            /// <summary>
            /// Combines two bool operands for &amp;&amp; or ||, treating any other operation string
            /// as ||. Both arrive already evaluated, so this method does not short-circuit.
            /// Non-bool operands, including a null bool?, are rejected by GetBoolean.
            /// </summary>
            private ExpressionValue ApplyLogicalOperator(
                ExpressionValue left,
                ExpressionValue right,
                string operation)
            {
                if (m_SyntaxOnly)
                    return CreateSyntaxValue(typeof(bool), null);

                bool leftValue = GetBoolean(left, operation, "左侧");
                bool rightValue = GetBoolean(right, operation, "右侧");
                bool result = operation == "&&"
                    ? leftValue && rightValue
                    : leftValue || rightValue;
                return ExpressionValue.FromValue(result, typeof(bool), null);
            }

            /// <summary>
            /// Evaluates &amp;, | and ^. At runtime the cases are handled in order: nullable bools
            /// with three-valued logic, null nullable integrals or enums, plain bools, same-type
            /// enums, then user-defined operators for non-integral types. Last come integral values
            /// computed at the widest of ulong, long, uint or int.
            /// </summary>
            private ExpressionValue ApplyBitwiseOperator(
                ExpressionValue left,
                ExpressionValue right,
                char operation)
            {
                if (m_SyntaxOnly)
                {
                    // lifted is true when either operand is declared Nullable<T>. The rules use
                    // the non-nullable type, and GetLiftedResultType wraps the result back.
                    bool lifted = IsNullableExpression(left) || IsNullableExpression(right);
                    Type syntaxLeftType = GetNonNullableExpressionType(left);
                    Type syntaxRightType = GetNonNullableExpressionType(right);

                    // bool with bool stays bool, and two operands of the same enum keep that enum
                    // type.
                    if (syntaxLeftType == typeof(bool) && syntaxRightType == typeof(bool))
                        return CreateSyntaxValue(GetLiftedResultType(typeof(bool), lifted), null);

                    if (syntaxLeftType == syntaxRightType && syntaxLeftType != null && syntaxLeftType.IsEnum)
                        return CreateSyntaxValue(GetLiftedResultType(syntaxLeftType, lifted), null);

                    // Other operands get the binary numeric promotion of both types; when one
                    // side's type is unknown, the other side's type is used unwrapped.
                    Type syntaxValueType = syntaxLeftType != null && syntaxRightType != null
                        ? GetLiftedResultType(
                            GetBinaryNumericType(syntaxLeftType, syntaxRightType),
                            lifted)
                        : syntaxLeftType ?? syntaxRightType;
                    return CreateSyntaxValue(syntaxValueType, null);
                }

                if (!left.HasValue || left.IsType || !right.HasValue || right.IsType)
                    throw Error($"按位运算符“{operation}”两侧必须是值");

                bool isLifted = IsNullableExpression(left) || IsNullableExpression(right);
                Type leftType = GetNonNullableExpressionType(left);
                Type rightType = GetNonNullableExpressionType(right);

                // Nullable bool operands follow three-valued logic: false & null is false, true |
                // null is true, and anything ^ null is null. Only fully known pairs give true for
                // & or false for |.
                if (leftType == typeof(bool) && rightType == typeof(bool) && isLifted)
                {
                    bool? leftValue = left.Value is bool v1 ? v1 : null;
                    bool? rightValue = right.Value is bool v2 ? v2 : null;
                    bool? result = operation switch
                    {
                        '&' => leftValue == false || rightValue == false
                            ? false
                            : leftValue == true && rightValue == true
                                ? true
                                : null,
                        '|' => leftValue == true || rightValue == true
                            ? true
                            : leftValue == false && rightValue == false
                                ? false
                                : null,
                        '^' => leftValue != null && rightValue != null ? leftValue.Value ^ rightValue.Value : null,
                        _ => throw new ArgumentOutOfRangeException(nameof(operation))
                    };
                    return ExpressionValue.FromValue(result, typeof(bool?), null);
                }

                // A null operand that isn't a bool? yields a typed null only when both declared
                // types are known and either the same enum or both integral. For an int? null & 3,
                // the result is a null int?.
                if (left.Value == null || right.Value==null)
                {
                    if (!isLifted || leftType == null || rightType == null)
                        throw Error($"按位运算符“{operation}”两侧必须是非null值或Nullable值");

                    if (leftType == rightType && leftType.IsEnum)
                        return CreateOperatorResult(null, leftType, true);

                    if (IsIntegralType(leftType) && IsIntegralType(rightType))
                    {
                        return CreateOperatorResult(
                            null,
                            GetBinaryNumericType(leftType, rightType),
                            true);
                    }

                    throw Error(
                        $"按位运算符“{operation}”不支持Nullable类型 {leftType.FullName} 和 {rightType.FullName}");
                }

                // Two non-null bools use the non-short-circuit operators, since both sides are
                // already evaluated.
                if (left.Value is bool leftBoolean && right.Value is bool rightBoolean)
                {
                    bool result = operation switch
                    {
                        '&' => leftBoolean & rightBoolean,
                        '|' => leftBoolean | rightBoolean,
                        '^' => leftBoolean ^ rightBoolean,
                        _ => throw new ArgumentOutOfRangeException(nameof(operation))
                    };
                    return CreateOperatorResult(result, typeof(bool), isLifted);
                }

                Type leftObjectType = left.Value.GetType();
                Type rightObjectType = right.Value.GetType();

                // An enum combines only with a value of the exact same enum type; mixing it with
                // its underlying integer or another enum is rejected.
                if (leftObjectType.IsEnum || rightObjectType.IsEnum)
                {
                    if (leftObjectType != rightObjectType || !leftObjectType.IsEnum)
                        throw Error($"按位运算符“{operation}”要求两侧枚举类型相同");

                    ExpressionValue enumResult = ApplyEnumBitwiseOperator(
                        left.Value,
                        right.Value,
                        leftObjectType,
                        operation);
                    // When lifted, the enum result's declared type becomes the nullable enum.
                    return isLifted
                        ? enumResult.WithDeclaredType(GetLiftedResultType(leftObjectType, true))
                        : enumResult;
                }

                // Floating, decimal and other non-integral operands can only use a user-defined
                // operator looked up by its CLR special name.
                if (!IsIntegralType(leftObjectType) || !IsIntegralType(rightObjectType))
                {
                    string operatorName = operation switch
                    {
                        '&' => "op_BitwiseAnd",
                        '|' => "op_BitwiseOr",
                        '^' => "op_ExclusiveOr",
                        _ => null
                    };
                    if (TryApplyUserDefinedOperator(operatorName, new[] { left, right }, out ExpressionValue customResult))
                        return customResult;

                    throw Error(
                        $"按位运算符“{operation}”不支持 {leftObjectType.FullName} 和 {rightObjectType.FullName}");
                }

                // Anything narrower than uint is computed as int, so byte 0x0F | short 0x30 yields
                // int 63 rather than a byte. The Convert calls widen each boxed operand to the
                // chosen width.
                Type integralType = GetBinaryNumericType(leftObjectType, rightObjectType);
                if (integralType == typeof(ulong))
                {
                    ulong result = CalculateUInt64Bitwise(
                        Convert.ToUInt64(left.Value, CultureInfo.InvariantCulture),
                        Convert.ToUInt64(right.Value, CultureInfo.InvariantCulture),
                        operation);
                    // Forwards isLifted, as the enum branch does explicitly with
                    // GetLiftedResultType.
                    return CreateOperatorResult(result, integralType, isLifted);
                }

                if (integralType == typeof(long))
                {
                    long result = CalculateInt64Bitwise(
                        Convert.ToInt64(left.Value, CultureInfo.InvariantCulture),
                        Convert.ToInt64(right.Value, CultureInfo.InvariantCulture),
                        operation);
                    return CreateOperatorResult(result, integralType, isLifted);
                }

                if (integralType == typeof(uint))
                {
                    uint result = CalculateUInt32Bitwise(
                        Convert.ToUInt32(left.Value, CultureInfo.InvariantCulture),
                        Convert.ToUInt32(right.Value, CultureInfo.InvariantCulture),
                        operation);
                    return CreateOperatorResult(result, integralType, isLifted);
                }

                int int32Result = CalculateInt32Bitwise(
                    Convert.ToInt32(left.Value, CultureInfo.InvariantCulture),
                    Convert.ToInt32(right.Value, CultureInfo.InvariantCulture),
                    operation);
                return CreateOperatorResult(
                    int32Result,
                    typeof(int),
                    isLifted);
            }

            /// <summary>
            /// Evaluates &lt;&lt; and &gt;&gt;. Unlike the bitwise operators, the result type
            /// depends only on the left operand: ulong, long and uint keep their type and
            /// everything else becomes int. The right operand only supplies the count.
            /// </summary>
            private ExpressionValue ApplyShiftOperator(
                ExpressionValue left,
                ExpressionValue right,
                string operation)
            {
                if (m_SyntaxOnly)
                {
                    bool lifted = IsNullableExpression(left) || IsNullableExpression(right);
                    Type syntaxLeftType = GetNonNullableExpressionType(left);
                    if (syntaxLeftType == typeof(ulong)
                        || syntaxLeftType == typeof(long)
                        || syntaxLeftType == typeof(uint))
                    {
                        return CreateSyntaxValue(GetLiftedResultType(syntaxLeftType, lifted), null);
                    }
                    return CreateSyntaxValue(GetLiftedResultType(typeof(int), lifted), null);
                }

                if (!left.HasValue
                    || left.IsType
                    || !right.HasValue
                    || right.IsType)
                {
                    throw Error("移位运算符“" + operation + "”两侧必须是整数值");
                }

                bool isLifted = IsNullableExpression(left) || IsNullableExpression(right);
                Type leftType = GetNonNullableExpressionType(left);
                Type rightType = GetNonNullableExpressionType(right);
                // Sets the width for typed null results, using the same left-operand rule as the
                // syntax-only branch.
                Type integralType = leftType == typeof(ulong) || leftType == typeof(long) || leftType == typeof(uint)
                    ? leftType
                    : typeof(int);

                if (left.Value == null || right.Value==null)
                {
                    // A null operand gives a typed null only when an operand is nullable, the left
                    // is integral and the right is an accepted count type.
                    if (isLifted && IsIntegralType(leftType) && IsShiftCountType(rightType))
                        return CreateOperatorResult(null, integralType, true);

                    throw Error($"移位运算符“{operation}”两侧必须是非null整数或Nullable整数");
                }

                Type leftObjectType = left.Value.GetType();
                Type rightObjectType = right.Value.GetType();
                // Enums on the left, and counts of unaccepted types, go to the user-defined lookup
                // instead of an integer shift.
                if (!IsIntegralType(leftObjectType) || leftObjectType.IsEnum
                    || !IsShiftCountType(rightObjectType))
                {
                    string operatorName = operation == "<<"
                        ? "op_LeftShift"
                        : "op_RightShift";
                    if (TryApplyUserDefinedOperator(operatorName, new[] { left, right }, out ExpressionValue customResult))
                        return customResult;

                    throw Error(
                        $"移位运算符“{operation}”不支持 {leftObjectType.FullName} 和 {rightObjectType.FullName}");
                }

                // The count is used as given, and C# masks it to the operand width. That is the
                // low five bits for int and uint and six bits for long and ulong, so 1 << 33 on an
                // int gives 2.
                int shiftCount = Convert.ToInt32(right.Value, CultureInfo.InvariantCulture);

                if (leftObjectType == typeof(ulong))
                {
                    ulong value = Convert.ToUInt64(left.Value, CultureInfo.InvariantCulture);
                    return CreateOperatorResult(
                        operation == "<<" ? value << shiftCount : value >> shiftCount,
                        typeof(ulong),
                        isLifted);
                }

                if (leftObjectType == typeof(long))
                {
                    long value = Convert.ToInt64(left.Value, CultureInfo.InvariantCulture);
                    return CreateOperatorResult(
                        operation == "<<" ? value << shiftCount : value >> shiftCount,
                        typeof(long),
                        isLifted);
                }

                if (leftObjectType == typeof(uint))
                {
                    uint value = Convert.ToUInt32(left.Value, CultureInfo.InvariantCulture);
                    return CreateOperatorResult(
                        operation == "<<" ? value << shiftCount : value >> shiftCount,
                        typeof(uint),
                        isLifted);
                }

                // For signed int and long, >> copies the sign bit, so -8 >> 1 is -4; for uint and
                // ulong it fills with zeros.
                int int32Value = Convert.ToInt32(left.Value, CultureInfo.InvariantCulture);
                return CreateOperatorResult(
                    operation == "<<" ? int32Value << shiftCount : int32Value >> shiftCount,
                    typeof(int),
                    isLifted);
            }

            /// <summary>
            /// Evaluates unary ~. Enums keep their type through ApplyEnumBitwiseComplement, and
            /// ulong, long and uint keep theirs. Other integrals are promoted to int, so ~(byte)0
            /// gives int -1 rather than 255. Non-integral types need a user-defined
            /// op_OnesComplement.
            /// </summary>
            private ExpressionValue ApplyBitwiseComplement(ExpressionValue value)
            {
                if (m_SyntaxOnly)
                {
                    bool syntaxLifted = IsNullableExpression(value);
                    Type syntaxType = GetNonNullableExpressionType(value);
                    if (syntaxType == typeof(ulong)
                        || syntaxType == typeof(long)
                        || syntaxType == typeof(uint)
                        || syntaxType?.IsEnum == true)
                    {
                        return CreateSyntaxValue(GetLiftedResultType(syntaxType, syntaxLifted), null);
                    }
                    return CreateSyntaxValue(GetLiftedResultType(typeof(int), syntaxLifted), null);
                }

                if (!value.HasValue || value.IsType)
                    throw Error("按位取反运算符“~”右侧必须是整数或枚举值");

                bool isLifted = IsNullableExpression(value);
                Type declaredType = GetNonNullableExpressionType(value);

                // A null operand gives a typed null only when it is declared nullable over an
                // integral or enum type, with the same width rule as non-null values.
                if (value.Value == null)
                {
                    if (isLifted && (IsIntegralType(declaredType) || declaredType?.IsEnum == true))
                    {
                        Type resultType = declaredType == typeof(ulong)
                            || declaredType == typeof(long)
                            || declaredType == typeof(uint)
                            || declaredType.IsEnum
                            ? declaredType
                            : typeof(int);
                        return CreateOperatorResult(null, resultType, true);
                    }

                    throw Error("按位取反运算符“~”右侧必须是非null整数、枚举或Nullable值");
                }

                Type objectType = value.Value.GetType();
                if (objectType.IsEnum)
                {
                    ExpressionValue enumResult = ApplyEnumBitwiseComplement(value.Value, objectType);
                    return isLifted
                        ? enumResult.WithDeclaredType(GetLiftedResultType(objectType, true))
                        : enumResult;
                }

                if (!IsIntegralType(objectType))
                {
                    if (TryApplyUserDefinedOperator(
                            "op_OnesComplement",
                            new[] { value },
                            out ExpressionValue customResult))
                    {
                        return customResult;
                    }

                    throw Error("按位取反运算符“~”不支持 " + objectType.FullName);
                }

                if (objectType == typeof(ulong))
                {
                    ulong result = ~Convert.ToUInt64(value.Value, CultureInfo.InvariantCulture);
                    return CreateOperatorResult(result, typeof(ulong), isLifted);
                }

                if (objectType == typeof(long))
                {
                    long result = ~Convert.ToInt64(value.Value, CultureInfo.InvariantCulture);
                    return CreateOperatorResult(result, typeof(long), isLifted);
                }

                if (objectType == typeof(uint))
                {
                    uint result = ~Convert.ToUInt32(value.Value, CultureInfo.InvariantCulture);
                    return CreateOperatorResult(result, typeof(uint), isLifted);
                }

                int int32Result = ~Convert.ToInt32(value.Value, CultureInfo.InvariantCulture);
                return CreateOperatorResult(int32Result, typeof(int), isLifted);
            }

            /// <summary>
            /// Evaluates unary !. A bool is negated and keeps the operand's nullability in its
            /// declared type, and a null declared as bool? stays null, as lifted ! does in C#.
            /// Anything else must have a user-defined op_LogicalNot.
            /// </summary>
            private ExpressionValue ApplyLogicalNot(ExpressionValue value)
            {
                if (m_SyntaxOnly)
                {
                    return CreateSyntaxValue(IsNullableExpression(value)
                        ? typeof(bool?)
                        : typeof(bool), null);
                }

                if (value.HasValue
                    && !value.IsType
                    && value.Value is bool booleanValue)
                {
                    return ExpressionValue.FromValue(
                        !booleanValue,
                        IsNullableExpression(value) ? typeof(bool?) : typeof(bool),
                        null);
                }
                if (value.HasValue
                    && !value.IsType
                    && value.Value == null
                    && GetExpressionType(value) == typeof(bool?))
                {
                    return ExpressionValue.FromValue(null, typeof(bool?), null);
                }

                if (TryApplyUserDefinedOperator(
                        "op_LogicalNot",
                        new[] { value },
                        out ExpressionValue customResult))
                {
                    return customResult;
                }

                throw Error("逻辑非运算符“!”右侧必须是bool值或实现了对应用户定义运算符");
            }

            /// <summary>
            /// Unwraps a bool operand for &amp;&amp; or ||; side is the label inserted into the
            /// error message. In syntax-only mode it returns false without inspecting the operand.
            /// </summary>
            private bool GetBoolean(ExpressionValue value, string operation, string side)
            {
                if (m_SyntaxOnly)
                    return false;

                if (value.HasValue && !value.IsType && value.Value is bool booleanValue)
                    return booleanValue;

                throw Error($"逻辑运算符“{operation}”{side}必须是bool值");
            }

            /// <summary>
            /// Evaluates as without conversions: the result is the operand itself when it is an
            /// instance of the target type, or of T for a Nullable&lt;T&gt; target, and null
            /// otherwise. A boxed int 5 as int? yields 5, while 5 as string yields null; the
            /// declared type is always the target.
            /// </summary>
            private ExpressionValue ApplyAsOperator(ExpressionValue value, Type targetType)
            {
                if (m_SyntaxOnly)
                    return CreateSyntaxValue(targetType, null);

                if (!value.HasValue || value.IsType)
                    throw Error("as运算符左侧必须是一个值");

                ValidateTypeOperand(targetType, "as");
                Type nullableUnderlyingType = Nullable.GetUnderlyingType(targetType);
                // A non-nullable value type can't hold the null produced on failure, so such
                // targets are rejected, as in C#.
                if (targetType.IsValueType && nullableUnderlyingType == null)
                    throw Error("as运算符目标类型 " + targetType.FullName + " 必须是引用类型或Nullable<T>");

                object result = value.Value != null
                    && (targetType.IsInstanceOfType(value.Value)
                        || (nullableUnderlyingType != null
                            && nullableUnderlyingType.IsInstanceOfType(value.Value)))
                    ? value.Value
                    : null;
                return ExpressionValue.FromValue(result, targetType, null);
            }

            /// <summary>
            /// Rejects target types no value can be an instance of: void, open generic types and
            /// static classes, which reflection reports as both abstract and sealed.
            /// </summary>
            private void ValidateTypeOperand(Type targetType, string operation)
            {
                if (targetType == typeof(void)
                    || targetType.ContainsGenericParameters
                    || (targetType.IsAbstract && targetType.IsSealed))
                {
                    throw Error(operation + "运算符不支持目标类型 " + targetType.FullName);
                }
            }

            /// <summary>
            /// Compares two non-null numeric values after converting both to the type
            /// GetBinaryNumericType picks for the pair. For int 3 and long 5, both become long,
            /// CompareTo gives a negative number, and "&lt;" yields true.
            /// </summary>
            private bool CompareNumeric(
                object left,
                object right,
                Type leftType,
                Type rightType,
                string operation)
            {
                Type comparisonType = GetBinaryNumericType(leftType, rightType);

                try
                {
                    // double and float use the language operators instead of CompareTo, so NaN is
                    // unequal and unordered to everything, including itself: NaN == NaN is false
                    // and NaN != NaN is true. CompareTo would treat NaN as equal to itself.
                    if (comparisonType == typeof(double))
                    {
                        return CompareDouble(
                            Convert.ToDouble(left, CultureInfo.InvariantCulture),
                            Convert.ToDouble(right, CultureInfo.InvariantCulture),
                            operation);
                    }

                    if (comparisonType == typeof(float))
                    {
                        return CompareSingle(
                            Convert.ToSingle(left, CultureInfo.InvariantCulture),
                            Convert.ToSingle(right, CultureInfo.InvariantCulture),
                            operation);
                    }

                    // The remaining types go through CompareTo, whose sign EvaluateComparison maps
                    // to the operator.
                    int comparison;
                    if (comparisonType == typeof(decimal))
                    {
                        comparison = decimal.Compare(
                            Convert.ToDecimal(left, CultureInfo.InvariantCulture),
                            Convert.ToDecimal(right, CultureInfo.InvariantCulture));
                    }
                    else if (comparisonType == typeof(ulong))
                    {
                        comparison = Convert.ToUInt64(left, CultureInfo.InvariantCulture)
                            .CompareTo(Convert.ToUInt64(right, CultureInfo.InvariantCulture));
                    }
                    else if (comparisonType == typeof(long))
                    {
                        comparison = Convert.ToInt64(left, CultureInfo.InvariantCulture)
                            .CompareTo(Convert.ToInt64(right, CultureInfo.InvariantCulture));
                    }
                    else if (comparisonType == typeof(uint))
                    {
                        comparison = Convert.ToUInt32(left, CultureInfo.InvariantCulture)
                            .CompareTo(Convert.ToUInt32(right, CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        comparison = Convert.ToInt32(left, CultureInfo.InvariantCulture)
                            .CompareTo(Convert.ToInt32(right, CultureInfo.InvariantCulture));
                    }

                    return EvaluateComparison(comparison, operation);
                }
                catch (Exception exception) when (
                    exception is InvalidCastException || exception is OverflowException)
                {
                    // A conversion that fails or overflows, such as a negative value converted to
                    // ulong, becomes a FormatException with position details instead of escaping
                    // as a cast or overflow error.
                    throw Error("比较运算符“" + operation + "”的数值类型无法转换");
                }
            }

            /// <summary>
            /// Maps a CompareTo result to the operator's answer. Only its sign is used, so any
            /// negative value means less than.
            /// </summary>
            private static bool EvaluateComparison(int comparison, string operation)
            {
                return operation switch
                {
                    "==" => comparison == 0,
                    "!=" => comparison != 0,
                    "<" => comparison < 0,
                    "<=" => comparison <= 0,
                    ">" => comparison > 0,
                    ">=" => comparison >= 0,
                    _ => throw new ArgumentOutOfRangeException(nameof(operation))
                };
            }

            /// <summary>
            /// Applies the operator directly to the two doubles; an unknown operation string throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            private static bool CompareDouble(double left, double right, string operation)
            {
                return operation switch
                {
                    "==" => left == right,
                    "!=" => left != right,
                    "<" => left < right,
                    "<=" => left <= right,
                    ">" => left > right,
                    ">=" => left >= right,
                    _ => throw new ArgumentOutOfRangeException(nameof(operation))
                };
            }

            private static bool CompareSingle(float left, float right, string operation)
            {
                return operation switch
                {
                    "==" => left == right,
                    "!=" => left != right,
                    "<" => left < right,
                    "<=" => left <= right,
                    ">" => left > right,
                    ">=" => left >= right,
                    _ => throw new ArgumentOutOfRangeException(nameof(operation))
                };
            }

            /// <summary>
            /// Lowest bitwise level: parses ^-level operands and folds | left to right. The "||"
            /// check stops the first '|' of a logical or from being read as a bitwise or, leaving
            /// it for the caller.
            /// </summary>
            private ExpressionValue ParseBitwiseOrExpression()
            {
                ExpressionValue left = ParseBitwiseXorExpression();
                while (true)
                {
                    SkipWhitespace();
                    if (IsCurrent("||") || !TryRead('|'))
                        return left;
                    left = ApplyBitwiseOperator(left, ParseBitwiseXorExpression(), '|');
                }
            }

            /// <summary>
            /// ^ binds tighter than | and looser than &amp;, so a | b ^ c &amp; d groups as a | (b
            /// ^ (c &amp; d)).
            /// </summary>
            private ExpressionValue ParseBitwiseXorExpression()
            {
                ExpressionValue left = ParseBitwiseAndExpression();
                while (true)
                {
                    SkipWhitespace();
                    if (!TryRead('^'))
                        return left;
                    left = ApplyBitwiseOperator(left, ParseBitwiseAndExpression(), '^');
                }
            }

            /// <summary>
            /// Folds &amp; over equality operands; like the | level, it stops at "&amp;&amp;" so a
            /// logical and is left to the caller.
            /// </summary>
            private ExpressionValue ParseBitwiseAndExpression()
            {
                ExpressionValue left = ParseEqualityExpression();
                while (true)
                {
                    SkipWhitespace();
                    if (IsCurrent("&&") || !TryRead('&'))
                        return left;
                    left = ApplyBitwiseOperator(left, ParseEqualityExpression(), '&');
                }
            }

            /// <summary>
            /// Equality binds looser than relational operators, so a &lt; b == c &lt; d compares
            /// the two bool results.
            /// </summary>
            private ExpressionValue ParseEqualityExpression()
            {
                ExpressionValue left = ParseRelationalExpression();
                while (true)
                {
                    SkipWhitespace();
                    if (TryRead("=="))
                    {
                        left = ApplyComparisonOperator(left, ParseRelationalExpression(), "==");
                    }
                    else if (TryRead("!="))
                    {
                        left = ApplyComparisonOperator(left, ParseRelationalExpression(), "!=");
                    }
                    else
                    {
                        break;
                    }
                }
                return left;
            }

            /// <summary>
            /// Tries the two-character &lt;= and &gt;= before &lt; and &gt; so they aren't split.
            /// is and as share this level as in C#, each taking the left operand built so far, and
            /// the as branch reads a type reference rather than an expression.
            /// </summary>
            private ExpressionValue ParseRelationalExpression()
            {
                ExpressionValue left = ParseRangeExpression();
                while (true)
                {
                    SkipWhitespace();
                    if (TryRead("<="))
                    {
                        left = ApplyComparisonOperator(left, ParseRangeExpression(), "<=");
                    }
                    else if (TryRead(">="))
                    {
                        left = ApplyComparisonOperator(left, ParseRangeExpression(), ">=");
                    }
                    else if (TryRead('<'))
                    {
                        left = ApplyComparisonOperator(left, ParseRangeExpression(), "<");
                    }
                    else if (TryRead('>'))
                    {
                        left = ApplyComparisonOperator(left, ParseRangeExpression(), ">");
                    }
                    else if (TryReadKeyword("is"))
                    {
                        left = ParseIsOperator(left);
                    }
                    else if (TryReadKeyword("as"))
                    {
                        left = ApplyAsOperator(left, ParseTypeReference());
                    }
                    else
                    {
                        break;
                    }
                }

                return left;
            }

            /// <summary>
            /// Folds &lt;&lt; and &gt;&gt; over additive operands left to right, so 1 &lt;&lt; 2
            /// &lt;&lt; 3 is (1 &lt;&lt; 2) &lt;&lt; 3, which is 32.
            /// </summary>
            private ExpressionValue ParseShiftExpression()
            {
                ExpressionValue left = ParseAdditiveExpression();
                while (true)
                {
                    SkipWhitespace();
                    if (TryRead("<<"))
                    {
                        left = ApplyShiftOperator(
                            left,
                            ParseAdditiveExpression(),
                            "<<");
                    }
                    else if (TryRead(">>"))
                    {
                        left = ApplyShiftOperator(
                            left,
                            ParseAdditiveExpression(),
                            ">>");
                    }
                    else
                    {
                        break;
                    }
                }
                return left;
            }
        }
    }
}
