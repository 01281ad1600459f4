/*
 * Evaluates C#-style expressions while parsing them, in one recursive-descent pass over m_Text
 * with m_Index as the shared cursor. Additive parsing calls multiplicative parsing, which calls
 * unary parsing, which ends in ParseMemberExpression; that order gives the operator precedence.
 * ParseMemberExpression reads a primary value and then a chain of calls, indexers, member accesses
 * and postfix increments, and GetIndex, SetIndex and ApplyBinaryOperator do the reflection-based
 * work. When m_SyntaxOnly is set, most steps check the syntax and return only a result type from
 * CreateSyntaxValue, without evaluating or writing anything. m_CheckedArithmetic is saved and
 * restored around checked/unchecked blocks and is read by casts and integer arithmetic.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Numerics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        private sealed partial class ExpressionParser
        {
            #region 运算符、模式匹配和类型操作解析

            /// <summary>
            /// Reads the pattern that follows an is keyword the caller has already consumed. It
            /// handles three forms, each of which may be negated with not: the null pattern, a
            /// relational pattern (&lt;, &lt;=, &gt;, &gt;=) and a type pattern with an optional
            /// variable declaration.
            /// </summary>
            private ExpressionValue ParseIsOperator(ExpressionValue value)
            {
                if (!value.HasValue || value.IsType)
                    throw Error("is运算符左侧必须是一个值");
                SkipWhitespace();
                bool negated = TryReadKeyword("not");
                // After not, at least one whitespace character is required before the pattern;
                // otherwise the pattern is reported as missing.
                if (negated && !SkipRequiredWhitespace())
                    throw Error("is not后缺少类型或null");
                bool matched;
                if (TryReadKeyword("null"))
                {
                    // Only a null value matches here, so `x is null` is true for a null reference
                    // and for an empty Nullable value.
                    matched = value.Value == null;
                }
                else
                {
                    string relationalOperator = null;
                    // The two-character operators are tried before "<" and ">", so "<=" is never
                    // read as "<" followed by a stray "=".
                    foreach (string candidate in new[] { "<=", ">=", "<", ">" })
                    {
                        if (TryRead(candidate))
                        {
                            relationalOperator = candidate;
                            break;
                        }
                    }
                    if (relationalOperator != null)
                    {
                        // A relational pattern reuses the ordinary comparison code, with the right
                        // operand parsed at range level. For `x is > 3` with x = 5 it compares 5 >
                        // 3, giving true, and `is not > 3` then gives false. This branch returns
                        // at once, so a relational pattern never declares a variable.
                        ExpressionValue comparisonValue = ApplyComparisonOperator(value, ParseRangeExpression(), relationalOperator);
                        if (m_SyntaxOnly)
                            return CreateSyntaxValue(typeof(bool));
                        matched = (bool)comparisonValue.Value;
                        return ExpressionValue.FromValue(negated ? !matched : matched, typeof(bool));
                    }
                    Type targetType = ParseTypeReference();
                    ValidateTypeOperand(targetType, "is");
                    // Boxing an int? produces a boxed int or null, never a boxed Nullable<T>, so a
                    // Nullable<T> type pattern is rejected rather than quietly failing to match.
                    if (Nullable.GetUnderlyingType(targetType) != null)
                        throw Error("is运算符不支持Nullable<T>类型模式");
                    // A null value never matches a type pattern. For example, `s is string` is
                    // false when s holds null, even if s is declared as string.
                    matched = value.Value != null && targetType.IsInstanceOfType(value.Value);
                    SkipWhitespace();
                    // An identifier after the type declares a pattern variable. It is stored only
                    // when the match succeeded and the parser is evaluating, and a declaration
                    // after not is rejected because that variable would only exist when the match
                    // fails.
                    bool declarationPresent = TryReadIdentifier(out string variableName);
                    if (declarationPresent && negated)
                        throw Error("is not模式中不能声明模式变量");
                    if (declarationPresent && matched && !m_SyntaxOnly)
                        m_Budget.DeclarePatternVariable(m_Context, variableName, value.Value, targetType);
                }
                if (m_SyntaxOnly)
                    return CreateSyntaxValue(typeof(bool));
                return ExpressionValue.FromValue(negated ? !matched : matched, typeof(bool));
            }

            /// <summary>
            /// The loop folds operands into the left value, which makes + and - left-associative.
            /// For `10 - 3 - 2`, left goes from 10 to 7 to 5, rather than 10 - (3 - 2) = 9.
            /// </summary>
            private ExpressionValue ParseAdditiveExpression()
            {
                // Operands come from the multiplicative level, so `2 + 3 * 4` reads 3 * 4 as one
                // operand and gives 14.
                ExpressionValue left = ParseMultiplicativeExpression();
                while (true)
                {
                    SkipWhitespace();
                    if (TryRead('+'))
                    {
                        left = ApplyBinaryOperator(left, ParseMultiplicativeExpression(), '+');
                        continue;
                    }
                    if (TryRead('-'))
                    {
                        left = ApplyBinaryOperator(left, ParseMultiplicativeExpression(), '-');
                        continue;
                    }
                    break;
                }
                return left;
            }

            /// <summary>
            /// Uses the same left-fold as the additive level, one precedence step higher. `20 / 2 *
            /// 5` gives 50 because it evaluates (20 / 2) * 5.
            /// </summary>
            private ExpressionValue ParseMultiplicativeExpression()
            {
                ExpressionValue left = ParseUnaryExpression();
                while (true)
                {
                    SkipWhitespace();
                    if (TryRead('*'))
                    {
                        left = ApplyBinaryOperator(left, ParseUnaryExpression(), '*');
                        continue;
                    }
                    if (TryRead('/'))
                    {
                        left = ApplyBinaryOperator(left, ParseUnaryExpression(), '/');
                        continue;
                    }
                    if (TryRead('%'))
                    {
                        left = ApplyBinaryOperator(left, ParseUnaryExpression(), '%');
                        continue;
                    }
                    break;
                }
                return left;
            }

            /// <summary>
            /// The order of tests matters. A cast is tried first because "(" could also start a
            /// grouped expression. ++ and -- are tested before single + and -, so `++x` is not read
            /// as +(+x).
            /// </summary>
            private ExpressionValue ParseUnaryExpression()
            {
                SkipWhitespace();
                if (TryParseCastExpression(out ExpressionValue castResult))
                    return castResult;
                if (IsCurrent("++") || IsCurrent("--"))
                {
                    // Current still points at the first character of "++" or "--", so that
                    // character becomes the operation handed on to the compound-assignment
                    // arithmetic.
                    string prefixOperation = Current == '+' ? "+" : "-";
                    m_Index += 2;
                    SkipWhitespace();
                    // The operand is evaluated first to get its current value. Its source text,
                    // trimmed to the window between operandStart and operandEnd, is then parsed
                    // again as a location so the new value can be written back.
                    int operandStart = m_Index;
                    ExpressionValue operandValue = ParseMemberExpression();
                    int operandEnd = m_Index;
                    TrimWindow(m_Text, ref operandStart, ref operandEnd);
                    // Only a bare identifier is accepted, so `++count` works while `++a.b` or
                    // `++arr[0]` raise this error.
                    if (!IsIdentifier(m_Text, operandStart, operandEnd))
                        throw Error("当前只支持将简单变量的前置自增自减用作表达式");
                    AssignmentLocation operandLocation = ParseAssignmentLocation(operandStart, operandEnd);
                    return ApplyIncrementExpression(operandLocation, operandValue, prefixOperation, true);
                }
                if (TryRead('!'))
                    return ApplyLogicalNot(ParseUnaryExpression());
                if (TryRead('~'))
                    return ApplyBitwiseComplement(ParseUnaryExpression());
                // ^ builds an index counted from the end. Its operand is parsed at unary level, so
                // `^n + 1` is read as (^n) + 1.
                if (TryRead('^'))
                    return ApplyFromEndIndex(ParseUnaryExpression());
                if (TryRead('+'))
                    return ApplyUnaryOperator(ParseUnaryExpression(), '+');
                if (TryRead('-'))
                    return ApplyUnaryOperator(ParseUnaryExpression(), '-');
                return ParseMemberExpression();
            }

            /// <summary>
            /// Converts the operand to an Int32 and wraps it in a from-end Index. For example, ^1
            /// against length 5 gives offset 4 when GetOffset later resolves it.
            /// </summary>
            private ExpressionValue ApplyFromEndIndex(ExpressionValue value)
            {
                if (m_SyntaxOnly)
                    return CreateSyntaxValue(typeof(Index));
                int fromEnd = ConvertSequenceIndex(value.Value);
                // The Index constructor does not accept negative values, so a negative offset is
                // caught here with the parser's own message.
                if (fromEnd < 0)
                    throw Error("^索引不能为负数");
                return ExpressionValue.FromValue(new Index(fromEnd, true), typeof(Index));
            }

            /// <summary>
            /// Tries to read `(Type)` followed by a unary expression. If the type cannot be read,
            /// or what follows cannot start an operand, the cursor is restored to the "(" and the
            /// text is parsed again as a grouped or tuple expression.
            /// </summary>
            private bool TryParseCastExpression(out ExpressionValue result)
            {
                result = ExpressionValue.NoValue;
                if (IsEnd || Current != '(')
                    return false;
                int start = m_Index;
                Type targetType;
                try
                {
                    m_Index++;
                    targetType = ParseTypeReference();
                    Expect(')');
                    SkipWhitespace();
                    // With this check `(int)-1` is a cast of -1, while in `(a) * b` the "*" cannot
                    // start an operand, so the cursor rewinds and `(a)` is treated as a
                    // parenthesised value.
                    if (!CanStartUnaryExpression())
                    {
                        m_Index = start;
                        return false;
                    }
                }
                catch (FormatException)
                {
                    m_Index = start;
                    return false;
                }
                result = ApplyExplicitConversion(ParseUnaryExpression(), targetType);
                return true;
            }

            /// <summary>
            /// Lists the characters that can begin an operand: prefix operators, an opening bracket
            /// of any kind, a string or character quote, a digit, or an identifier start. A cast is
            /// only accepted when one of these follows ")".
            /// </summary>
            private bool CanStartUnaryExpression()
            {
                if (IsEnd)
                    return false;
                return Current == '!' ||
                    Current == '~' ||
                    Current == '^' ||
                    Current == '+' ||
                    Current == '-' ||
                    Current == '(' ||
                    Current == '[' ||
                    Current == '{' ||
                    Current == '"' ||
                    Current == '\'' ||
                    char.IsDigit(Current) ||
                    IsIdentifierStart(Current);
            }

            /// <summary>
            /// Builds and compiles an expression tree for each conversion. The tree takes object,
            /// converts it to the value's runtime type, converts that to the target type (checked
            /// when checked arithmetic applies to a numeric target), and boxes the result. Under
            /// unchecked, (byte)300 gives 44, while under checked the compiled call throws an
            /// OverflowException that this method does not catch.
            /// </summary>
            private ExpressionValue ApplyExplicitConversion(ExpressionValue value, Type targetType)
            {
                if (m_SyntaxOnly)
                    return CreateSyntaxValue(targetType);
                if (!value.HasValue || value.IsType)
                    throw Error("显式转换右侧必须是一个值");
                if (targetType == typeof(void))
                    throw Error("不能显式转换为void类型");
                // A null value can be cast to a reference type or to a Nullable<T>, and keeps the
                // target as its declared type. Casting null to a plain value type such as int is
                // rejected.
                if (value.Value == null)
                {
                    if (targetType.IsValueType && Nullable.GetUnderlyingType(targetType) == null)
                        throw Error("不能将null转换为非Nullable值类型 " + targetType.FullName);
                    return ExpressionValue.FromValue(null, targetType);
                }
                try
                {
                    ParameterExpression source = Expression.Parameter(typeof(object), "value");
                    // The tree first converts object to the value's real runtime type. Converting
                    // object straight to a numeric target would only unbox, so a boxed long cast
                    // to int would fail instead of converting.
                    UnaryExpression dynamicValue = Expression.Convert(source, value.Value.GetType());
                    Expression convertedValue = m_CheckedArithmetic && Reflection.IsNumeric(targetType)
                        ? Expression.ConvertChecked(dynamicValue, targetType)
                        : Expression.Convert(dynamicValue, targetType);
                    var conversion = (Func<object, object>)Expression.Lambda(Expression.Convert(convertedValue, typeof(object)), source).Compile();
                    return ExpressionValue.FromValue(conversion(value.Value), targetType);
                }
                catch (InvalidOperationException exception)
                {
                    throw Error($"无法从 {value.Value.GetType().FullName} 显式转换为 {targetType.FullName}：{exception.Message}");
                }
            }

            #endregion

            #region 成员访问链和复合表达式解析

            /// <summary>
            /// Reads one primary value and then loops over its postfix chain: calls, indexers,
            /// member access, the null-conditional forms, and postfix ++/--. The chain stops at
            /// "..", so a range operator is left for the caller. The root position is kept so a
            /// postfix increment can find the operand's source text.
            /// </summary>
            private ExpressionValue ParseMemberExpression()
            {
                SkipWhitespace();
                if (IsEnd)
                    throw Error("缺少表达式");
                int root = m_Index;
                ExpressionValue result;
                // The literal prefixes are tested from longest to shortest. An interpolated raw
                // string is tested before $@, and a triple quote before a single quote, so `"""`
                // is not read as an empty string followed by a quote.
                if (IsInterpolatedRawStringStart())
                    result = ExpressionValue.FromValue(ParseInterpolatedRawStringLiteral(), typeof(string));
                else if (IsCurrent("$@\"") || IsCurrent("@$\""))
                    result = ExpressionValue.FromValue(ParseInterpolatedStringLiteral(true), typeof(string));
                else if (IsCurrent("$\""))
                    result = ExpressionValue.FromValue(ParseInterpolatedStringLiteral(false), typeof(string));
                else if (IsCurrent("@\""))
                    result = ExpressionValue.FromValue(ParseVerbatimStringLiteral(), typeof(string));
                else if (IsCurrent("\"\"\""))
                    result = ExpressionValue.FromValue(ParseRawStringLiteral(), typeof(string));
                else if (Current == '"')
                    result = ExpressionValue.FromValue(ParseStringLiteral(), typeof(string));
                else if (Current == '\'')
                    result = ExpressionValue.FromValue(ParseCharacterLiteral(), typeof(char));
                else if (Current == '(')
                {
                    // Only the "(" is consumed here; the called method reads the rest, including
                    // the closing parenthesis.
                    m_Index++;
                    result = ParseParenthesizedOrTupleExpression();
                }
                else if (Current == '[')
                    result = ParseCollectionExpression();
                else if (Current == '{')
                    result = ParseObjectExpression();
                else if (TryReadKeyword("await"))
                {
                    if (!SkipRequiredWhitespace())
                        throw Error("await关键字后缺少表达式");
                    // The awaited operand is parsed at unary level, and its type must pass
                    // IsAwaitableType before it is used as the result.
                    result = ParseUnaryExpression();
                    if (!IsAwaitableType(GetExpressionType(result)))
                        throw Error("await运算符不支持类型 " + (GetExpressionType(result)?.FullName ?? "null"));
                }
                else if (TryReadKeyword("new"))
                {
                    // new must be followed by whitespace, except for the implicitly typed array
                    // form `new[...]`, which may follow the keyword directly.
                    if (!SkipRequiredWhitespace() && !IsCurrent("["))
                        throw Error("new关键字后缺少类型名称");
                    result = CreateObject();
                }
                else if (TryReadKeyword("typeof"))
                    result = ParseTypeOf();
                else if (TryReadKeyword("default"))
                    result = ParseDefaultValue();
                else if (TryReadKeyword("nameof"))
                    result = ParseNameOf();
                else if (TryReadKeyword("checked"))
                    result = ParseCheckedExpression(true);
                else if (TryReadKeyword("unchecked"))
                    result = ParseCheckedExpression(false);
                else if (char.IsDigit(Current))
                    result = ParseNumber();
                else
                    result = ParseIdentifierRoot();
                while (true)
                {
                    // tailStart is taken before whitespace is skipped. The operand window for a
                    // postfix ++ therefore ends right after the operand's text, and trimming
                    // removes any remaining padding.
                    int tailStart = m_Index;
                    SkipWhitespace();
                    if (TryRead('('))
                    {
                        result = InvokeDelegate(result, ParseArguments());
                        continue;
                    }
                    // "?[" is tried before "[", so a null-conditional indexer is never read as a
                    // "?" followed by a plain indexer.
                    bool nullableIndexer = TryRead("?[");
                    if (nullableIndexer || TryRead('['))
                    {
                        if (!result.HasValue || result.IsType)
                            throw Error("索引访问左侧必须是一个对象值");
                        // When the target is null, the index expressions are skipped, GetIndex
                        // only works out a result type, and the rest of the member chain is
                        // skipped as well. The whole chain then yields one null-conditional
                        // result.
                        if (nullableIndexer && result.Value == null)
                        {
                            ExpressionValue shortCircuitedIndex = GetIndex(result, SkipIndexExpression(), false);
                            return CreateNullConditionalResult(SkipConditionalMemberChain(shortCircuitedIndex));
                        }
                        if (nullableIndexer)
                            ValidateNullConditionalTarget(result);
                        if (result.Value == null)
                            throw Error("不能索引null对象");
                        result = GetIndex(result, ParseIndexArguments());
                        // After ?[ on a value that is not null, the declared type is passed
                        // through LiftNullType, the same step used for ?. results below.
                        if (nullableIndexer)
                            result = result.WithDeclaredType(LiftNullType(GetExpressionType(result)));
                        continue;
                    }
                    bool nullConditional = TryRead("?.");
                    // Two dots belong to a range such as `a..b`, so the chain ends here and the
                    // caller reads the range operator.
                    if (!nullConditional && IsCurrent(".."))
                        return result;
                    if (!nullConditional && !TryRead('.'))
                    {
                        // A postfix ++ or -- is only accepted when the text from root up to this
                        // point is a single identifier. `x++` is accepted and `a.b++` is rejected.
                        // The two characters are consumed only after that check.
                        if ((IsCurrent("++") || IsCurrent("--")))
                        {
                            string postfixOperation = Current == '+' ? "+" : "-";
                            int operandStart = root;
                            int operandEnd = tailStart;
                            TrimWindow(m_Text, ref operandStart, ref operandEnd);
                            if (!IsIdentifier(m_Text, operandStart, operandEnd))
                                throw Error("当前只支持将简单变量的后置自增自减用作表达式");
                            m_Index += 2;
                            AssignmentLocation operandLocation = ParseAssignmentLocation(operandStart, operandEnd);
                            // The postfix form returns the value from before the increment, which
                            // was already evaluated as result.
                            return ApplyIncrementExpression(operandLocation, result, postfixOperation, false);
                        }
                        return result;
                    }
                    if (nullConditional)
                    {
                        if (!result.HasValue || result.IsType)
                            throw Error("null条件成员访问左侧必须是一个对象值");
                    }
                    if (nullConditional)
                        ValidateNullConditionalTarget(result);
                    string memberName = ReadIdentifier();
                    Type[] typeArguments = TryParseGenericTypeArguments();
                    SkipWhitespace();
                    bool methodInvocation = TryRead('(');
                    // For ?. on a null target, the member or call is still bound, without being
                    // evaluated and with its argument list skipped, so that a type is known for
                    // the result. The rest of the chain is then skipped.
                    if (nullConditional && result.Value == null)
                    {
                        ExpressionValue shortCircuited = methodInvocation
                            ? Invoke(result, memberName, typeArguments, SkipArgumentList(), false)
                            : GetMember(result, memberName, false);
                        return CreateNullConditionalResult(SkipConditionalMemberChain(shortCircuited));
                    }
                    Type nullableUnderlyingType = Nullable.GetUnderlyingType(GetExpressionType(result));
                    // Null is only rejected when the receiver is not a type name and not a
                    // Nullable<T>. Static member access on a type has no value to check.
                    if (!result.IsType && result.Value == null && nullableUnderlyingType == null)
                        throw Error("不能访问null对象的成员");
                    // An empty Nullable<T> allows only HasValue and Value, and the ToString,
                    // GetHashCode and Equals methods. For example, with int? n = null,
                    // `n.HasValue` is allowed while `n.CompareTo(1)` raises this error.
                    if (!result.IsType && result.Value == null && nullableUnderlyingType != null && !nullConditional)
                    {
                        bool isPropertyAccess = !methodInvocation &&
                            (memberName == "HasValue" || memberName == "Value");
                        bool objectMethod = methodInvocation &&
                            (memberName == "ToString" || memberName == "GetHashCode" || memberName == "Equals");
                        if (!isPropertyAccess && !objectMethod)
                            throw Error("不能通过空Nullable值访问底层类型成员");
                    }
                    result = methodInvocation
                        ? Invoke(result, memberName, typeArguments, ParseArguments())
                        : GetMember(result, memberName);
                    // A successful ?. access lifts its declared type in the same way as the ?[
                    // path, so chained accesses keep a consistent type.
                    if (nullConditional)
                        result = result.WithDeclaredType(LiftNullType(GetExpressionType(result)));
                }
            }

            /// <summary>
            /// Adds or subtracts the int 1 through the compound-assignment arithmetic, writes the
            /// result to the location, and returns the new value for prefix or the old value for
            /// postfix. For example, with x = 5, `++x` stores 6 and yields 6, and `x++` stores 6
            /// and yields 5.
            /// </summary>
            private ExpressionValue ApplyIncrementExpression(
                AssignmentLocation location,
                ExpressionValue current,
                string operation,
                bool prefix)
            {
                Type currentType = GetExpressionType(current);
                // The numeric check uses the underlying type, so int? variables are accepted as
                // well as int.
                Type underlyingType = Nullable.GetUnderlyingType(currentType) ?? currentType;
                if (m_SyntaxOnly)
                {
                    if (underlyingType == null || !Reflection.IsNumeric(underlyingType))
                        throw Error("自增自减运算符不支持 " + (currentType?.FullName ?? "null"));
                    // In syntax-only mode the operand type is validated, but nothing is written
                    // and the location is left untouched.
                    return CreateSyntaxValue(currentType);
                }
                if (!current.HasValue || current.IsType || underlyingType == null || !Reflection.IsNumeric(underlyingType))
                    throw Error("自增自减运算符不支持 " + (currentType?.FullName ?? "null"));
                ExpressionValue updated = ApplyCompoundAssignment(
                    current,
                    ExpressionValue.FromValue(1, typeof(int)),
                    operation);
                location.Write(updated.Value);
                return prefix ? updated : current;
            }

            /// <summary>
            /// Parses `(expression)` with checked arithmetic switched on or off. The previous
            /// setting is restored in finally, so for `checked(unchecked(a) + b)` only a runs
            /// unchecked, and an error inside does not leave the flag changed.
            /// </summary>
            private ExpressionValue ParseCheckedExpression(bool checkedArithmetic)
            {
                Expect('(');
                bool previous = m_CheckedArithmetic;
                m_CheckedArithmetic = checkedArithmetic;
                try
                {
                    ExpressionValue result = ParseExpression();
                    Expect(')');
                    return result;
                }
                finally
                {
                    m_CheckedArithmetic = previous;
                }
            }

            /// <summary>
            /// Rejects ?. and ?[ on a non-nullable value type, such as int, which can never be
            /// null. A null type means the type is unknown, and that passes.
            /// </summary>
            private void ValidateNullConditionalTarget(ExpressionValue value)
            {
                Type type = GetExpressionType(value);
                if (type != null && type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                    throw Error("空条件访问左侧类型 " + type.FullName + " 必须是引用类型或Nullable<T>");
            }

            #endregion

            #region 索引读取和索引写入解析

            /// <summary>
            /// Reads an indexed value. Arrays and strings are handled directly, including Index and
            /// Range arguments; any other type goes through overload resolution on its Item indexer
            /// properties. When evaluate is false, as on null-conditional short-circuit paths, only
            /// the result type is returned.
            /// </summary>
            private ExpressionValue GetIndex(ExpressionValue target, ExpressionValue[] indices, bool evaluate = true)
            {
                if (indices.Length == 0)
                    throw Error("索引必须是一个值");
                for (int i = 0; i < indices.Length; i++)
                {
                    if (!indices[i].HasValue || indices[i].IsType)
                        throw Error("索引必须是一个值");
                }
                Type targetType = GetExpressionType(target);
                Type firstIndexType = indices.Length == 1 ? GetExpressionType(indices[0]) : null;
                // A Range on an array yields the same array type and any other index yields the
                // element type. Other targets fall through to indexer binding below, so a missing
                // indexer is still reported in syntax mode.
                if ((m_SyntaxOnly || !evaluate) && targetType?.IsArray == true)
                {
                    Type elementType = targetType.GetElementType();
                    return CreateSyntaxValue(indices.Length == 1 && firstIndexType == typeof(Range) ? targetType : elementType);
                }
                if ((m_SyntaxOnly || !evaluate) && targetType == typeof(string))
                {
                    return CreateSyntaxValue(indices.Length == 1 && firstIndexType == typeof(Range) ? typeof(string) : typeof(char));
                }
                //数组
                if (target.Value is Array array)
                {
                    if (indices.Length == 1 && indices[0].Value is Range range)
                    {
                        if (array.Rank != 1)
                            throw Error("Range切片仅支持一维数组");
                        // GetOffsetAndLength resolves the range against the length. With length 5,
                        // `1..^1` gives start 1 and length 3. The elements are copied into a new
                        // array, so changes to the slice do not reach the source.
                        var (rangeStart, rangeLength) = range.GetOffsetAndLength(array.Length);
                        Array slice = Array.CreateInstance(array.GetType().GetElementType(), rangeLength);
                        Array.Copy(array, rangeStart, slice, 0, rangeLength);
                        return ExpressionValue.FromValue(slice, slice.GetType());
                    }
                    if (indices.Length != array.Rank)
                        throw Error($"数组秩为 {array.Rank}，实际提供了 {indices.Length} 个索引");
                    int[] dimensions = new int[indices.Length];
                    // Each dimension accepts either an Index, resolved against that dimension's
                    // own length, or an integer. For a 3x4 array, [^1, 0] becomes [2, 0].
                    for (int i = 0; i < indices.Length; i++)
                        dimensions[i] = indices[i].Value is Index index
                            ? index.GetOffset(array.GetLength(i))
                            : ConvertSequenceIndex(indices[i].Value);
                    return ExpressionValue.FromValue(array.GetValue(dimensions), array.GetType().GetElementType());
                }
                //字符串
                if (target.Value is string text)
                {
                    if (indices.Length != 1)
                        throw Error("字符串索引只允许一个参数");
                    if (indices[0].Value is Range stringRange)
                    {
                        // A string range becomes a Substring call. "hello"[1..3] resolves to start
                        // 1, length 2 and gives "el".
                        var (start, length) = stringRange.GetOffsetAndLength(text.Length);
                        return ExpressionValue.FromValue(text.Substring(start, length), typeof(string));
                    }
                    int offset = indices[0].Value is Index stringIndex
                        ? stringIndex.GetOffset(text.Length)
                        : ConvertSequenceIndex(indices[0].Value);
                    return ExpressionValue.FromValue(text[offset], typeof(char));
                }
                Type bindingType = GetBindingType(target, m_IncludeNonPublic);
                InvocationArgument[] arguments = new InvocationArgument[indices.Length];
                for (int i = 0; i < indices.Length; i++)
                    arguments[i] = InvocationArgument.FromValue(indices[i]);
                var candidates = new List<MethodInfo>();
                // Indexers are found by the property name Item, keeping only those whose parameter
                // count matches and that have a getter, with the getter visible under the current
                // non-public setting.
                foreach (PropertyInfo property in FindProperties(bindingType, "Item", m_IncludeNonPublic, false))
                {
                    if (property.GetIndexParameters().Length != indices.Length)
                        continue;
                    MethodInfo getter = property.GetGetMethod(m_IncludeNonPublic);
                    if (getter != null)
                        candidates.Add(getter);
                }
                // An ambiguous overload set is reported before the case of no match, so two
                // equally good indexers give the more specific error.
                SelectMethod(candidates, arguments, null, out MethodInfo indexer, out PreparedInvocation indexerInvocation, out bool indexerUnresolved);
                if (indexerUnresolved)
                    throw Error("类型 " + bindingType.FullName + " 存在无法确定的索引器重载");
                if (indexer == null)
                    throw Error($"类型 {bindingType.FullName} 中不存在匹配索引的{(m_IncludeNonPublic ? "" : "公开")}索引器");
                if (m_SyntaxOnly || !evaluate)
                    return CreateSyntaxValue(indexer.ReturnType);
                return ExpressionValue.FromValue(InvokeMember(indexer, target.Value, indexerInvocation.Values), indexer.ReturnType);
            }

            /// <summary>
            /// Assigns through an index target. Arrays are written with SetValue after the value is
            /// converted to the element type. Strings are refused. Other types go through setter
            /// overload resolution on their Item properties.
            /// </summary>
            public void SetIndex(IndexAssignment assignment, object value)
            {
                if (assignment.Target.Value is Array array)
                {
                    Type elementType = array.GetType().GetElementType();
                    //数据校验
                    if (!TryConvertArgument(value, elementType, out object converted, out _))
                        throw Error("无法将赋值转换为数组元素类型 " + elementType.FullName);
                    // A Range slice is a new array built by copying, so writing into it could
                    // never change the original, and it is refused as an assignment target.
                    if (assignment.Indices.Length == 1 && assignment.Indices[0].Value is Range)
                        throw Error("数组Range切片返回新数组，不能作为赋值目标");
                    if (assignment.Indices.Length != array.Rank)
                        throw Error($"数组秩为 {array.Rank}，实际提供了 {assignment.Indices.Length} 个索引");
                    int[] dimensions = new int[assignment.Indices.Length];
                    for (int i = 0; i < assignment.Indices.Length; i++)
                        dimensions[i] = assignment.Indices[i].Value is Index index
                            ? index.GetOffset(array.GetLength(i))
                            : ConvertSequenceIndex(assignment.Indices[i].Value);
                    array.SetValue(converted, dimensions);
                    return;
                }
                if (assignment.Target.Value is string)
                    throw Error("字符串索引为只读，不能赋值");
                Type bindingType = GetBindingType(assignment.Target, m_IncludeNonPublic);
                // The indexer setter takes the index parameters first and the value last, so the
                // value is appended after the indices for overload matching.
                InvocationArgument[] arguments = new InvocationArgument[assignment.Indices.Length + 1];
                for (int i = 0; i < assignment.Indices.Length; i++)
                    arguments[i] = InvocationArgument.FromValue(assignment.Indices[i]);
                arguments[arguments.Length - 1] = InvocationArgument.FromValue(ExpressionValue.FromValue(value));
                var candidates = new List<MethodInfo>();
                foreach (PropertyInfo property in FindProperties(bindingType, "Item", m_IncludeNonPublic, false))
                {
                    if (property.GetIndexParameters().Length != assignment.Indices.Length)
                        continue;
                    MethodInfo setter = property.GetSetMethod(m_IncludeNonPublic);
                    if (setter != null)
                        candidates.Add(setter);
                }
                SelectMethod(candidates, arguments, null, out MethodInfo indexer, out PreparedInvocation indexerInvocation, out bool indexerUnresolved);
                if (indexerUnresolved)
                    throw Error("类型 " + bindingType.FullName + " 存在无法确定的可写索引器重载");
                if (indexer == null)
                    throw Error($"类型 {bindingType.FullName} 中不存在可写入的匹配{(m_IncludeNonPublic ? "" : "公开")}索引器");
                InvokeMember(indexer, assignment.Target.Value, indexerInvocation.Values);
            }

            /// <summary>
            /// Accepts only integral runtime types, from Char through UInt64 in TypeCode order, and
            /// converts them to Int32. For example, 'A' becomes 65, while a double, decimal or bool
            /// is rejected. A long such as 3000000000 is too large for Int32 and raises the range
            /// error.
            /// </summary>
            private int ConvertSequenceIndex(object value)
            {
                if (value == null)
                    throw Error("数组或字符串索引不能为null");
                TypeCode code = Type.GetTypeCode(value.GetType());
                if (code < TypeCode.Char || code > TypeCode.UInt64)
                    throw Error("数组或字符串索引必须是整数，实际为 " + value.GetType().FullName);
                try { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }
                catch (OverflowException) { throw Error($"索引 {value} 超出Int32范围"); }
            }

            #endregion

            #region 二元运算、数值提升和运算符重载解析

            /// <summary>
            /// Evaluates +, -, *, / and %. String concatenation is handled first, then user-defined
            /// operators, then null operands, and then built-in numeric arithmetic in the promoted
            /// type. In syntax-only mode the same rules are applied to types alone.
            /// </summary>
            private ExpressionValue ApplyBinaryOperator(ExpressionValue left, ExpressionValue right, char operation)
            {
                if (m_SyntaxOnly)
                {
                    Type syntaxLeftType = GetExpressionType(left);
                    Type syntaxRightType = GetExpressionType(right);
                    // In syntax-only mode, if either side is known to be a string, + is
                    // concatenation. Otherwise the promoted numeric type is lifted when either
                    // side is Nullable, and if only one side's type is known, that type is used.
                    if (operation == '+' && (syntaxLeftType == typeof(string) || syntaxRightType == typeof(string)))
                        return CreateSyntaxValue(typeof(string));
                    bool nullableSyntax = Nullable.GetUnderlyingType(syntaxLeftType) != null ||
                        Nullable.GetUnderlyingType(syntaxRightType) != null;
                    Type numericSyntaxType = syntaxLeftType != null && syntaxRightType != null
                        ? GetLiftedResultType(
                            GetBinaryNumericType(Nullable.GetUnderlyingType(syntaxLeftType) ?? syntaxLeftType,
                                Nullable.GetUnderlyingType(syntaxRightType) ?? syntaxRightType),
                            nullableSyntax)
                        : (syntaxLeftType ?? syntaxRightType);
                    return CreateSyntaxValue(numericSyntaxType);
                }
                if (!left.HasValue || left.IsType || !right.HasValue || right.IsType)
                    throw Error($"运算符“{operation}”两侧必须是值");
                Type leftType = left.Type == null ? null : Nullable.GetUnderlyingType(left.Type) ?? left.Type;
                Type rightType = right.Type == null ? null : Nullable.GetUnderlyingType(right.Type) ?? right.Type;
                // The declared types decide concatenation, and String.Concat treats a null operand
                // as empty, so "a" + null gives "a".
                if (operation == '+' && (leftType == typeof(string) || rightType == typeof(string)))
                    return ExpressionValue.FromValue(String.Concat(left.Value, right.Value), typeof(string));
                // Maps each operator to its CLR operator method name, which is used to look for a
                // user-defined overload on either operand. Any other character maps to null.
                string operatorName = operation switch
                {
                    '+' => "op_Addition",
                    '-' => "op_Subtraction",
                    '*' => "op_Multiply",
                    '/' => "op_Division",
                    '%' => "op_Modulus",
                    _ => null
                };
                if (TryApplyUserDefinedOperator(operatorName, new[] { left, right }, out ExpressionValue operatorResult))
                    return operatorResult;
                bool nullableOperation = IsNullableExpression(left) || IsNullableExpression(right);
                // When a null operand meets a numeric one and either side is Nullable, the result
                // is a null of the promoted type. Otherwise the result is an untyped null.
                if (left.Value == null || right.Value == null)
                {
                    if ((leftType != null && Reflection.IsNumeric(leftType) && rightType != null && Reflection.IsNumeric(rightType)) &&
                        nullableOperation)
                        return CreateOperatorResult(null, GetBinaryNumericType(leftType, rightType), true);
                    return ExpressionValue.FromValue(null);
                }
                // From here the runtime types of the values replace the declared types, so
                // promotion follows the values actually held.
                leftType = left.Value.GetType();
                rightType = right.Value.GetType();
                if (!Reflection.IsNumeric(leftType) || !Reflection.IsNumeric(rightType))
                    throw Error($"运算符“{operation}”不支持 {leftType.FullName} 和 {rightType.FullName}");
                Type resultType = GetBinaryNumericType(leftType, rightType);
                try
                {
                    // The promoted type is tested from decimal down to uint, and anything narrower
                    // falls back to int. Two bytes 200 and 100 therefore give the int 300, not an
                    // overflowing byte.
                    if (resultType == typeof(decimal))
                        return CreateOperatorResult(CalculateDecimal(Convert.ToDecimal(left.Value, CultureInfo.InvariantCulture), Convert.ToDecimal(right.Value, CultureInfo.InvariantCulture), operation), resultType, nullableOperation);
                    if (resultType == typeof(double))
                        return CreateOperatorResult(CalculateDouble(Convert.ToDouble(left.Value, CultureInfo.InvariantCulture), Convert.ToDouble(right.Value, CultureInfo.InvariantCulture), operation), resultType, nullableOperation);
                    if (resultType == typeof(float))
                        return CreateOperatorResult(CalculateSingle(Convert.ToSingle(left.Value, CultureInfo.InvariantCulture), Convert.ToSingle(right.Value, CultureInfo.InvariantCulture), operation), resultType, nullableOperation);
                    // Only the integer calculators receive the checked flag. Decimal arithmetic
                    // and floating-point arithmetic ignore it.
                    if (resultType == typeof(ulong))
                        return CreateOperatorResult(CalculateUInt64(Convert.ToUInt64(left.Value, CultureInfo.InvariantCulture),Convert.ToUInt64(right.Value, CultureInfo.InvariantCulture), operation, m_CheckedArithmetic), resultType, nullableOperation);
                    if (resultType == typeof(long))
                        return CreateOperatorResult(CalculateInt64(Convert.ToInt64(left.Value, CultureInfo.InvariantCulture), Convert.ToInt64(right.Value, CultureInfo.InvariantCulture), operation, m_CheckedArithmetic), resultType, nullableOperation);
                    if (resultType == typeof(uint))
                        return CreateOperatorResult(CalculateUInt32(Convert.ToUInt32(left.Value, CultureInfo.InvariantCulture), Convert.ToUInt32(right.Value, CultureInfo.InvariantCulture), operation, m_CheckedArithmetic), resultType, nullableOperation);
                    return CreateOperatorResult(CalculateInt32(Convert.ToInt32(left.Value, CultureInfo.InvariantCulture), Convert.ToInt32(right.Value, CultureInfo.InvariantCulture), operation, m_CheckedArithmetic), typeof(int), nullableOperation);
                }
                catch (Exception exception) when (exception is InvalidCastException || exception is OverflowException)
                {
                    throw Error($"运算符“{operation}”的数值类型无法转换");
                }
            }

            #endregion
        }
    }
}
