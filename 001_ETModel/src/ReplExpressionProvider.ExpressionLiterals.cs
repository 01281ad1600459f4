/*
 * Parses C# literal forms inside an expression parser and, unless m_SyntaxOnly is set, evaluates
 * them: strings of every kind, chars, numbers, object and array creation, tuples and switch
 * expressions with patterns. Most methods read m_Text from the shared cursor m_Index up to m_End,
 * advance it past what they consumed, and report problems through Error. In syntax-only mode
 * results are typed placeholders from CreateSyntaxValue rather than values. Plain and verbatim
 * string scans are cached in the binding scope by position and kind. Raw and interpolated raw
 * strings share ApplyRawIndentation, and switch arms checkpoint and roll back pattern variables
 * held by m_Budget.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;

namespace ETModel
{
    public sealed partial class ReplExpressionProvider : AReplCommandProvider
    {
        /// <summary>
        /// Literals (strings in every C# form, chars, numbers), "new", tuples and switch
        /// expressions.
        /// </summary>
        private sealed partial class ExpressionParser
        {
            #region 字符串与字符字面量

            /// <summary>
            /// Precondition: m_Index is on the opening quote; on return it is just past the closing
            /// quote. The value comes from the binding scope's token cache, keyed by text, start
            /// and kind, or from a character scan whose result is then cached.
            /// </summary>
            private string ParseStringLiteral()
            {
                int start = m_Index;
                if (m_Budget.BindingScope.TryGetTextToken(m_Text, start, ExpressionTextTokenKind.StringLiteral, out string cached, out int cachedEnd))
                {
                    // A cache hit moves the cursor to the stored end index, so callers see the
                    // same position as after a fresh scan.
                    m_Index = cachedEnd;
                    return cached;
                }
                m_Index++;
                StringBuilder builder = new StringBuilder();
                while (true)
                {
                    if (IsEnd)
                    {
                        throw Error("字符串字面量缺少结束引号");
                    }
                    char current = m_Text[m_Index++];
                    if (current == '"')
                    {
                        break;
                    }
                    // A raw line feed inside the quotes is an error; a line break must be written
                    // as an escape such as \n.
                    if (current == '\n')
                    {
                        throw Error("字符串字面量不能换行");
                    }
                    // ReadEscapeSequence consumes the escape's characters and may return two chars
                    // for a \U code above U+FFFF.
                    builder.Append(current == '\\' ? ReadEscapeSequence() : current.ToString());
                }
                string value = builder.ToString();
                // The stored end index is just past the closing quote, which a later cache hit
                // restores.
                m_Budget.BindingScope.CacheTextToken(m_Text, start, m_Index, ExpressionTextTokenKind.StringLiteral, value);
                return value;
            }

            /// <summary>
            /// Same caching scheme as ParseStringLiteral, with m_Index on the '@' of @"…";
            /// backslashes are kept as text.
            /// </summary>
            private string ParseVerbatimStringLiteral()
            {
                int start = m_Index;
                if (m_Budget.BindingScope.TryGetTextToken(m_Text, start, ExpressionTextTokenKind.VerbatimStringLiteral, out string cached, out int cachedEnd))
                {
                    m_Index = cachedEnd;
                    return cached;
                }
                m_Index += 2;
                StringBuilder builder = new StringBuilder();
                while (true)
                {
                    if (IsEnd)
                    {
                        throw Error("逐字字符串缺少结束引号");
                    }
                    char current = m_Text[m_Index++];
                    if (current == '"')
                    {
                        // A quote followed by another quote is an escaped quote: TryRead consumes
                        // the second and the first is appended below, so @"a""b" yields a"b. A
                        // lone quote ends the literal.
                        if (!TryRead('"'))
                        {
                            break;
                        }
                    }
                    builder.Append(current);
                }
                string value = builder.ToString();
                m_Budget.BindingScope.CacheTextToken(m_Text, start, m_Index, ExpressionTextTokenKind.VerbatimStringLiteral, value);
                return value;
            }

            /// <summary>
            /// Expects m_Index on the opening apostrophe. The content must come out as exactly one
            /// UTF-16 unit: '\U00010000' yields a surrogate pair of length two and fails, and 'ab'
            /// fails because 'b' is not the closing apostrophe.
            /// </summary>
            private char ParseCharacterLiteral()
            {
                m_Index++;
                if (IsEnd || Current == '\'')
                {
                    throw Error("字符字面量不能为空");
                }
                char current = m_Text[m_Index++];
                string text = current == '\\' ? ReadEscapeSequence() : current.ToString();
                if (text.Length != 1 || !TryRead('\''))
                {
                    throw Error("字符字面量只能包含一个字符");
                }
                return text[0];
            }

            /// <summary>
            /// The character(s) of the escape sequence after a backslash: \n, \t, \0, \", \\,
            /// \uXXXX, \UXXXXXXXX, \xH..HHHH and the rest of C#'s simple escapes.
            /// </summary>
            private string ReadEscapeSequence()
            {
                // Precondition: m_Index is just past the backslash; on return it is past the whole
                // escape.
                if (IsEnd)
                {
                    throw Error("转义序列不完整");
                }
                char escape = m_Text[m_Index++];
                switch (escape)
                {
                    case '\'': return "'";
                    case '"': return "\"";
                    case '\\': return "\\";
                    case '0': return "\0";
                    case 'a': return "\a";
                    case 'b': return "\b";
                    case 'e': return "\u001b";
                    case 'f': return "\f";
                    case 'n': return "\n";
                    case 'r': return "\r";
                    case 't': return "\t";
                    case 'v': return "\v";
                    case 'u':
                    case 'U':
                    case 'x':
                        int maximum = escape == 'U' ? 8 : 4;
                        int start = m_Index;
                        while (m_Index < m_End && m_Index - start < maximum && Uri.IsHexDigit(Current))
                        {
                            m_Index++;
                        }
                        // By precedence this reads "no digits at all, or (not \x and fewer than
                        // the required count)".
                        if (m_Index == start || escape != 'x' && m_Index - start != maximum)
                        {
                            throw Error($"转义序列\\{escape}格式无效");
                        }
                        // The digits are parsed as hex without a prefix, so "41" gives 65, which
                        // ConvertFromUtf32 turns into a one-character string.
                        int code = int.Parse(m_Text.AsSpan(start, m_Index - start), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                        return char.ConvertFromUtf32(code);
                    default:
                        throw Error($"无法识别的转义序列\\{escape}");
                }
            }

            /// <summary>
            /// """…""" on one line keeps its content; spread over lines, the first and last lines
            /// are dropped and the closing line's indentation is removed from every line.
            /// </summary>
            private string ParseRawStringLiteral()
            {
                // Precondition: m_Index is on a run of three or more quotes. That run's length is
                // the delimiter, and the literal ends at the first later run of that many quotes
                // found before m_End.
                int quotes = CountRun('"');
                m_Index += quotes;
                int contentStart = m_Index;
                int close = m_Text.IndexOf(new string('"', quotes), m_Index, m_End - m_Index, StringComparison.Ordinal);
                if (close < 0)
                {
                    throw Error("原始字符串缺少结束引号");
                }
                m_Index = close + quotes;
                // The whole content becomes a single text part. For """ab""" the part is "ab",
                // which has no line break, so ApplyRawIndentation returns it unchanged.
                List<string> parts = new List<string> { m_Text.Substring(contentStart, close - contentStart) };
                return string.Concat(ApplyRawIndentation(parts));
            }

            /// <summary>
            /// Looks ahead without moving m_Index. It is true only for one or more '$' followed by
            /// at least three quotes, so $"…" and $$"" give false while $"""…""" and $$"""…""" give
            /// true.
            /// </summary>
            private bool IsInterpolatedRawStringStart()
            {
                int dollars = CountRun('$');
                if (dollars == 0)
                {
                    return false;
                }
                int quotes = 0;
                while (m_Index + dollars + quotes < m_End && m_Text[m_Index + dollars + quotes] == '"')
                {
                    quotes++;
                }
                return quotes >= 3;
            }

            /// <summary>
            /// $"…{value,alignment:format}…" (or $@"…"): holes are evaluated and formatted,
            /// "{{" and "}}" stand for braces.
            /// </summary>
            private string ParseInterpolatedStringLiteral(bool verbatim)
            {
                // Skips the two-character prefix $" or the three-character prefix of the verbatim
                // form.
                m_Index += verbatim ? 3 : 2;
                StringBuilder builder = new StringBuilder();
                while (true)
                {
                    if (IsEnd)
                    {
                        throw Error("插值字符串缺少结束引号");
                    }
                    char current = m_Text[m_Index++];
                    if (current == '"')
                    {
                        // In the verbatim form a doubled quote is a literal quote; otherwise the
                        // first quote ends the string and the accumulated text is the value.
                        if (verbatim && TryRead('"'))
                        {
                            builder.Append('"');
                            continue;
                        }
                        return builder.ToString();
                    }
                    if (current == '{')
                    {
                        // "{{" is a literal brace; a single '{' opens a hole, which
                        // ParseInterpolationHole closes with one '}'.
                        if (TryRead('{'))
                        {
                            builder.Append('{');
                            continue;
                        }
                        builder.Append(ParseInterpolationHole(1));
                        continue;
                    }
                    if (current == '}')
                    {
                        if (!TryRead('}'))
                        {
                            throw Error("插值字符串中的“}”必须写成“}}”");
                        }
                        builder.Append('}');
                        continue;
                    }
                    // Escapes apply only to the regular form; in the verbatim form a backslash
                    // falls through to the final Append as text.
                    if (!verbatim && current == '\\')
                    {
                        builder.Append(ReadEscapeSequence());
                        continue;
                    }
                    builder.Append(current);
                }
            }

            /// <summary>
            /// $$"""…{{value}}…""": as many dollars as braces open a hole; shorter brace runs are
            /// text. The raw string's line and indentation rules apply to the text parts.
            /// </summary>
            private string ParseInterpolatedRawStringLiteral()
            {
                // Precondition: m_Index is on the first '$'. The dollar count sets how many braces
                // open and close a hole, and the quote count sets the closing delimiter.
                int dollars = CountRun('$');
                m_Index += dollars;
                int quotes = CountRun('"');
                m_Index += quotes;
                // Parts alternate between text at even indexes and formatted hole output at odd
                // indexes, and the text appended after the loop closes the list. The count is
                // therefore always odd.
                List<string> parts = new List<string>();
                StringBuilder text = new StringBuilder();
                while (true)
                {
                    if (IsEnd)
                    {
                        throw Error("插值原始字符串缺少结束引号");
                    }
                    char current = Current;
                    // The string closes at the first run at least as long as the opening run; only
                    // the delimiter's own length is consumed.
                    if (current == '"' && CountRun('"') >= quotes)
                    {
                        m_Index += quotes;
                        break;
                    }
                    // A brace run shorter than the dollar count is plain text, and a longer run
                    // keeps its extra leading braces as text. In $$"""{{{x}}}""" the run of three
                    // gives one literal '{', the hole consumes two closing braces, and the last
                    // '}' is text, producing "{" + x + "}".
                    if (current == '{' && CountRun('{') >= dollars)
                    {
                        int run = CountRun('{');
                        text.Append('{', run - dollars);
                        m_Index += run;
                        parts.Add(text.ToString());
                        text.Clear();
                        parts.Add(ParseInterpolationHole(dollars));
                        continue;
                    }
                    text.Append(current);
                    m_Index++;
                }
                parts.Add(text.ToString());
                // Hole outputs get a '\0' prefix so ApplyRawIndentation leaves them untouched.
                // Without it, a value such as "  x" right after a line break would be checked for
                // indentation and have it stripped.
                for (int index = 1; index < parts.Count; index += 2)
                {
                    parts[index] = "\0" + parts[index];
                }
                List<string> result = ApplyRawIndentation(parts);
                // Removes the markers again so only the formatted values reach the result.
                for (int index = 0; index < result.Count; index++)
                {
                    if (result[index].Length > 0 && result[index][0] == '\0')
                    {
                        result[index] = result[index].Substring(1);
                    }
                }
                return string.Concat(result);
            }

            /// <summary>
            /// Evaluates "value[,alignment][:format]" up to the closing braces and formats it.
            /// </summary>
            private string ParseInterpolationHole(int closingBraces)
            {
                // Precondition: m_Index is just past the opening brace run. The expression is
                // parsed, and evaluated unless m_SyntaxOnly, before alignment, format and closing
                // braces are read.
                ExpressionValue value = ParseExpression();
                ValidateCollectionValue(value, "插值表达式");
                SkipWhitespace();
                string alignment = null;
                if (TryRead(','))
                {
                    SkipWhitespace();
                    int start = m_Index;
                    // An alignment is an optional minus sign followed by decimal digits; a ','
                    // followed by a lone '-' or by no digits is rejected. A negative alignment
                    // makes string.Format pad on the right.
                    TryRead('-');
                    while (!IsEnd && char.IsDigit(Current))
                    {
                        m_Index++;
                    }
                    alignment = m_Text.Substring(start, m_Index - start);
                    if (alignment.Length == 0 || alignment == "-")
                    {
                        throw Error("插值对齐必须是整数");
                    }
                    SkipWhitespace();
                }
                string format = null;
                if (TryRead(':'))
                {
                    int start = m_Index;
                    // The format runs to the first '}', so it cannot contain a closing brace. When
                    // two closing braces are required, the first one ends the format and both must
                    // then follow.
                    while (!IsEnd && Current != '}')
                    {
                        m_Index++;
                    }
                    format = m_Text.Substring(start, m_Index - start);
                }
                // closingBraces is 1 for $"…" and the dollar count for raw interpolation, so
                // $$"""{{x}}""" needs "}}" here.
                for (int index = 0; index < closingBraces; index++)
                {
                    if (!TryRead('}'))
                    {
                        throw Error("插值表达式缺少“}”");
                    }
                }
                // In syntax-only mode nothing is formatted and the hole adds no text.
                if (m_SyntaxOnly)
                {
                    return string.Empty;
                }
                // The hole is rebuilt as a composite format item for index 0. Alignment "8" and
                // format "F2" give "{0,8:F2}", which formats 3.14159 as "    3.14" with the
                // current culture's decimal separator.
                string composite = "{0" + (alignment == null ? "" : "," + alignment) + (format == null ? "" : ":" + format) + "}";
                return string.Format(CultureInfo.CurrentCulture, composite, value.Value);
            }

            /// <summary>
            /// The raw string line rules over text parts (holes are marked with a leading '\0' and
            /// never start a line): one line stays as it is; several lines lose the first and last
            /// line and the closing line's whitespace at every line start.
            /// </summary>
            private List<string> ApplyRawIndentation(List<string> parts)
            {
                // parts[0] is the text before the first hole, or the whole content when there are
                // no holes. With no line break and no holes, the literal is single-line and
                // returned as is.
                string first = parts[0];
                int firstBreak = first.IndexOf('\n');
                if (firstBreak < 0 && parts.Count == 1)
                {
                    return parts;
                }
                // If the first line lacks a break or has non-whitespace after the quotes, the
                // literal is valid only when it is single-line. That is tested over the text parts
                // at even indexes, so line breaks inside hole output do not count.
                if (firstBreak < 0 || first.Substring(0, firstBreak).Trim().Length != 0)
                {
                    bool multiLine = false;
                    for (int index = 0; index < parts.Count; index += 2)
                    {
                        multiLine |= parts[index].Contains('\n');
                    }
                    if (!multiLine)
                    {
                        return parts;
                    }
                    throw Error("多行原始字符串的开始引号后必须换行");
                }
                string last = parts[parts.Count - 1];
                int lastBreak = last.LastIndexOf('\n');
                // The closing line is the text after the last line break of the last text part. It
                // must be whitespace only, and that whitespace is the indentation removed from
                // content lines: last part "…b\n    " gives four spaces.
                string indentation = last.Substring(lastBreak + 1);
                if (lastBreak < 0 || indentation.Trim().Length != 0)
                {
                    throw Error("多行原始字符串的结束引号必须单独成行");
                }
                List<string> result = new List<string>(parts);
                // Cuts the closing line, its preceding break and any '\r' before that break, so
                // CRLF content does not end in '\r'. This runs before the first line is removed
                // because lastBreak was measured on the original string, and with one part both
                // indexes refer to the same element.
                result[result.Count - 1] = last.Substring(0, lastBreak > 0 && last[lastBreak - 1] == '\r' ? lastBreak - 1 : lastBreak);
                // Drops the opening line. For the single part "\n    a\n      b\n    " the two
                // cuts give "    a\n      b", and stripping below gives "a\n  b".
                result[0] = result[0].Substring(firstBreak + 1);
                for (int index = 0; index < result.Count; index++)
                {
                    if (result[index].Length > 0 && result[index][0] == '\0')
                    {
                        continue;
                    }
                    // A text part's first segment starts a line only at the very beginning or
                    // after a part ending in a line break. Otherwise it continues the line of the
                    // preceding hole and is not stripped.
                    bool lineStart = index == 0 || result[index - 1].EndsWith('\n');
                    string[] lines = result[index].Split('\n');
                    for (int line = 0; line < lines.Length; line++)
                    {
                        // Whitespace-only lines skip the check and keep their characters. Every
                        // other content line must begin with the exact indentation string, so tabs
                        // and spaces must match.
                        if ((line > 0 || lineStart) && lines[line].Trim().Length > 0)
                        {
                            if (!lines[line].StartsWith(indentation, StringComparison.Ordinal))
                            {
                                throw Error("多行原始字符串的内容行缩进少于结束引号");
                            }
                            lines[line] = lines[line].Substring(indentation.Length);
                        }
                    }
                    result[index] = string.Join('\n', lines);
                }
                return result;
            }

            /// <summary>
            /// Counts consecutive occurrences of value from m_Index up to m_End without moving the
            /// cursor; the result is 0 at the end or when the current character differs.
            /// </summary>
            private int CountRun(char value)
            {
                int count = 0;
                while (m_Index + count < m_End && m_Text[m_Index + count] == value)
                {
                    count++;
                }
                return count;
            }

            #endregion

            #region 数值字面量

            /// <summary>
            /// Integers (decimal, 0x, 0b, '_' separators, U/L suffixes, typed as C# types them:
            /// int, uint, long, ulong) and reals (1.5, 1e3, F/D/M suffixes; double by default).
            /// </summary>
            private ExpressionValue ParseNumber()
            {
                // start lets the suffix and range errors move the cursor back to the literal's
                // first character.
                int start = m_Index;
                int radix = 10;
                // For radix 16 the digit loop also takes A–F, so a trailing F or D after 0x is a
                // digit, not a suffix.
                if (IsCurrent("0x") || IsCurrent("0X"))
                {
                    radix = 16;
                    m_Index += 2;
                }
                else if (IsCurrent("0b") || IsCurrent("0B"))
                {
                    radix = 2;
                    m_Index += 2;
                }
                int digitsStart = m_Index;
                // Underscores are accepted anywhere in the run, including first and last, and
                // removed before parsing.
                while (!IsEnd && (Current == '_' || (radix == 16 ? Uri.IsHexDigit(Current) : radix == 2 ? Current == '0' || Current == '1' : char.IsDigit(Current))))
                {
                    m_Index++;
                }
                // A run with no digits once underscores are removed, such as "0x" or "0x_", is
                // rejected.
                string digits = m_Text.Substring(digitsStart, m_Index - digitsStart).Replace("_", "");
                if (digits.Length == 0)
                {
                    throw Error("数值字面量缺少数字");
                }
                bool real = false;
                if (radix == 10)
                {
                    // A '.' is a decimal point only when a digit follows, so in "1.ToString()" the
                    // number ends before the dot and member access can follow.
                    if (!IsEnd && Current == '.' && m_Index + 1 < m_End && char.IsDigit(m_Text[m_Index + 1]))
                    {
                        real = true;
                        m_Index++;
                        while (!IsEnd && (char.IsDigit(Current) || Current == '_'))
                        {
                            m_Index++;
                        }
                    }
                    if (!IsEnd && (Current == 'e' || Current == 'E'))
                    {
                        real = true;
                        m_Index++;
                        if (!IsEnd && (Current == '+' || Current == '-'))
                        {
                            m_Index++;
                        }
                        if (IsEnd || !char.IsDigit(Current))
                        {
                            throw Error("数值字面量的指数缺少数字");
                        }
                        while (!IsEnd && (char.IsDigit(Current) || Current == '_'))
                        {
                            m_Index++;
                        }
                    }
                    // For decimals the digits are re-read to include fraction and exponent:
                    // "1_000.5e3" becomes "1000.5e3".
                    digits = m_Text.Substring(digitsStart, m_Index - digitsStart).Replace("_", "");
                }
                int suffixStart = m_Index;
                // The suffix is every identifier character after the digits, upper-cased, so "ul",
                // "Lu" and "UL" are treated alike and unknown ones such as "m2" reach the error
                // branches.
                while (!IsEnd && IsIdentifierPart(Current))
                {
                    m_Index++;
                }
                string suffix = m_Text.Substring(suffixStart, m_Index - suffixStart).ToUpperInvariant();
                // F, D and M make a decimal integer a real as well, so "5f" is a float. Hex and
                // binary literals never take this path.
                if (radix == 10 && (real || suffix == "F" || suffix == "D" || suffix == "M"))
                {
                    return ParseRealNumber(digits, suffix);
                }
                // BigInteger holds any digit count, so the range checks below work before a type
                // is chosen.
                BigInteger value = radix == 10
                    ? BigInteger.Parse(digits, CultureInfo.InvariantCulture)
                    : ParseRadixInteger(digits, radix);
                switch (suffix)
                {
                    case "":
                        // Without a suffix the first of int, uint, long and ulong that holds the
                        // value wins. 2147483647 stays int, 3000000000 becomes uint, 5000000000
                        // becomes long, and 10000000000000000000 falls through to the ulong check.
                        if (value <= int.MaxValue) return ExpressionValue.FromValue((int)value, typeof(int));
                        if (value <= uint.MaxValue) return ExpressionValue.FromValue((uint)value, typeof(uint));
                        if (value <= long.MaxValue) return ExpressionValue.FromValue((long)value, typeof(long));
                        break;
                    // "U" tries uint and then ulong, "L" tries long and then ulong, and "UL" or
                    // "LU" go straight to ulong.
                    case "U":
                        if (value <= uint.MaxValue) return ExpressionValue.FromValue((uint)value, typeof(uint));
                        break;
                    case "L":
                        if (value <= long.MaxValue) return ExpressionValue.FromValue((long)value, typeof(long));
                        break;
                    case "UL":
                    case "LU":
                        break;
                    default:
                        m_Index = start;
                        throw Error($"无法识别的数值字面量后缀“{suffix}”");
                }
                // Values above ulong.MaxValue fail for every suffix, with the cursor back at the
                // literal's start.
                if (value > ulong.MaxValue)
                {
                    m_Index = start;
                    throw Error("整数字面量超出范围");
                }
                return ExpressionValue.FromValue((ulong)value, typeof(ulong));
            }

            /// <summary>
            /// digits holds the decimal text without underscores, including any fraction and
            /// exponent. The invariant culture makes '.' the decimal point whatever the current
            /// culture is.
            /// </summary>
            private ExpressionValue ParseRealNumber(string digits, string suffix)
            {
                try
                {
                    switch (suffix)
                    {
                        case "F":
                            return ExpressionValue.FromValue(float.Parse(digits, NumberStyles.Float, CultureInfo.InvariantCulture), typeof(float));
                        case "M":
                            return ExpressionValue.FromValue(decimal.Parse(digits, NumberStyles.Float, CultureInfo.InvariantCulture), typeof(decimal));
                        case "":
                        case "D":
                            return ExpressionValue.FromValue(double.Parse(digits, NumberStyles.Float, CultureInfo.InvariantCulture), typeof(double));
                        default:
                            throw Error($"无法识别的数值字面量后缀“{suffix}”");
                    }
                }
                catch (OverflowException)
                {
                    // An OverflowException from parsing, such as decimal.Parse on a value beyond
                    // the decimal range, becomes the parser's own error.
                    throw Error("实数字面量超出范围");
                }
            }

            /// <summary>
            /// Accumulates digits most significant first: "1011" in radix 2 gives 1, 2, 5, 11.
            /// Reading each digit as hex works for both radices because 0 and 1 mean the same in
            /// base 16, and the caller has already limited the characters to the radix.
            /// </summary>
            private static BigInteger ParseRadixInteger(string digits, int radix)
            {
                BigInteger value = BigInteger.Zero;
                foreach (char digit in digits)
                {
                    value = value * radix + Convert.ToInt32(digit.ToString(), 16);
                }
                return value;
            }

            #endregion

            #region new、元组与switch表达式

            /// <summary>
            /// After "new": "Type(args) { init }", "Type { init }", "Type[n, m] { … }",
            /// "Type[] { … }", "Type[,] { { … } }" and "new[] { … }".
            /// </summary>
            private ExpressionValue CreateObject()
            {
                // Precondition: "new" has been read. Each branch returns a real value or, with
                // m_SyntaxOnly, a placeholder carrying only the static type.
                SkipWhitespace();
                // "new[] {…}" takes its element type from the items: the common collection element
                // type when only checking syntax, otherwise whatever CreateInferredArray builds.
                if (TryRead('['))
                {
                    SkipWhitespace();
                    Expect(']');
                    Expect('{');
                    ExpressionValue[] items = ParseExpressionList('}');
                    return m_SyntaxOnly
                        ? CreateSyntaxValue(GetCommonCollectionElementType(items).MakeArrayType())
                        : CreateInferredArray(items);
                }
                // A target-typed "new()" is rejected because no target type is known here.
                if (IsCurrent("("))
                {
                    throw Error("new()需要明确的目标类型，例如 List<int> values = new()");
                }
                Type type = ParseTypeReference();
                SkipWhitespace();
                // A '[' after the type means written sizes such as "int[3]". An array type without
                // sizes, like "int[]" or "int[,]", must be followed by an initializer.
                if (IsCurrent("["))
                {
                    return CreateSizedArray(type);
                }
                if (!type.IsArray)
                {
                    return CreateObject(type);
                }
                Expect('{');
                Type elementType = type.GetElementType();
                int rank = type.GetArrayRank();
                if (rank == 1)
                {
                    ExpressionValue[] items = ParseExpressionList('}');
                    return m_SyntaxOnly ? CreateSyntaxValue(type) : CreateTypedArray(elementType, items);
                }
                // With no sizes written, a rank-2 or higher initializer is measured first so its
                // nested groups are parsed against known lengths.
                int[] lengths = MeasureArrayInitializer(rank);
                List<ExpressionValue> values = new List<ExpressionValue>();
                ParseMultidimensionalArrayInitializer(lengths, 0, values);
                return m_SyntaxOnly ? CreateSyntaxValue(type) : CreateFixedArray(elementType, lengths, values);
            }

            /// <summary>
            /// "Type[n]", "Type[n, m]" and "Type[n][]" with an optional initializer whose size must
            /// match.
            /// </summary>
            private ExpressionValue CreateSizedArray(Type elementType)
            {
                // Precondition: m_Index is on the '[' of the size list, and elementType is the
                // type written before it.
                Expect('[');
                ExpressionValue[] sizes = ParseIndexArguments();
                // Each later bracket group adds a jagged level, and commas inside a group raise
                // its rank, so "[][,]" records ranks 1 and 2.
                List<int> jaggedRanks = new List<int>();
                while (true)
                {
                    SkipWhitespace();
                    if (!TryRead('['))
                    {
                        break;
                    }
                    int rank = 1;
                    SkipWhitespace();
                    while (TryRead(','))
                    {
                        rank++;
                        SkipWhitespace();
                    }
                    Expect(']');
                    jaggedRanks.Add(rank);
                }
                // The last group is innermost, so wrapping runs from the end: for "new
                // int[2][][,]" the element type becomes int[,] and then an array of int[,]. Rank 1
                // uses MakeArrayType() because MakeArrayType(1) yields a multidimensional rank-1
                // type rather than a vector.
                for (int index = jaggedRanks.Count - 1; index >= 0; index--)
                {
                    elementType = jaggedRanks[index] == 1 ? elementType.MakeArrayType() : elementType.MakeArrayType(jaggedRanks[index]);
                }
                int[] lengths = new int[sizes.Length];
                long total = 1;
                for (int index = 0; index < sizes.Length; index++)
                {
                    // Size expressions carry no values in syntax-only mode, so their lengths are
                    // marked -1 and not checked.
                    if (m_SyntaxOnly)
                    {
                        lengths[index] = -1;
                        continue;
                    }
                    lengths[index] = ConvertSequenceIndex(sizes[index].Value);
                    if (lengths[index] < 0)
                    {
                        throw Error("数组长度不能为负数");
                    }
                    // The total is capped at int.MaxValue after each step, and the long product of
                    // a capped total and an int length cannot overflow: 100000 × 100000 becomes
                    // 2147483647.
                    total = Math.Min(total * lengths[index], int.MaxValue);
                }
                SkipWhitespace();
                List<ExpressionValue> values = null;
                if (TryRead('{'))
                {
                    values = new List<ExpressionValue>();
                    // A one-dimensional initializer must match its declared length; "new int[2] {
                    // 1, 2, 3 }" fails, 3 against 2.
                    if (sizes.Length == 1)
                    {
                        values.AddRange(ParseExpressionList('}'));
                        if (!m_SyntaxOnly && values.Count != lengths[0])
                        {
                            throw Error($"数组初始化元素数量 {values.Count} 与长度 {lengths[0]} 不一致");
                        }
                    }
                    else
                    {
                        ParseMultidimensionalArrayInitializer(lengths, 0, values);
                    }
                }
                // The array's own rank is the number of size expressions, wrapped around the
                // jagged element type built above.
                Type arrayType = sizes.Length == 1 ? elementType.MakeArrayType() : elementType.MakeArrayType(sizes.Length);
                if (m_SyntaxOnly)
                {
                    return CreateSyntaxValue(arrayType);
                }
                // Only an array without an initializer passes the capped total to
                // ConsumeCollectionElements. The cast is valid because total never exceeds
                // int.MaxValue.
                if (values == null)
                {
                    ConsumeCollectionElements((int)total);
                }
                return CreateFixedArray(elementType, lengths, values);
            }

            /// <summary>
            /// The lengths of a multidimensional initializer whose sizes were not written, read
            /// from its first group at each level (the parse then checks every group).
            /// </summary>
            private int[] MeasureArrayInitializer(int rank)
            {
                // Precondition: m_Index is just after the outer '{', and the scan does not move
                // it. Each level counts its depth-0 commas until the reported depth turns
                // negative, then descends into the first nested '{'. For "{ {1,2,3}, {4,5,6} }" at
                // rank 2, the first level has one comma, giving 2, and the first nested group has
                // two, giving 3.
                int[] lengths = new int[rank];
                int position = m_Index;
                for (int dimension = 0; dimension < rank; dimension++)
                {
                    int count = 0;
                    int firstNested = -1;
                    bool any = false;
                    foreach ((int index, int depth) in ScanCode(m_Text, position, m_End))
                    {
                        char current = m_Text[index];
                        if (depth < 0)
                        {
                            break;
                        }
                        if (depth == 0 && current == ',')
                        {
                            count++;
                            continue;
                        }
                        if (depth == 0 && current == '{' && firstNested < 0)
                        {
                            firstNested = index;
                        }
                        any |= !char.IsWhiteSpace(current);
                    }
                    // A group holding only whitespace has length 0; otherwise the length is the
                    // comma count plus one. A level with no nested '{' stops the loop, and deeper
                    // lengths stay 0.
                    lengths[dimension] = any ? count + 1 : 0;
                    if (firstNested < 0)
                    {
                        break;
                    }
                    position = firstNested + 1;
                }
                return lengths;
            }

            /// <summary>
            /// After '(': a parenthesized expression, or a tuple of two to seven elements whose
            /// elements may be named ("(Id: 1, Level: 2)").
            /// </summary>
            private ExpressionValue ParseParenthesizedOrTupleExpression()
            {
                // Precondition: '(' has been read. A leading "name:" forces the tuple path even
                // for one element, so "(a: 1)" reaches the count check and fails, while "(1)"
                // returns the inner expression.
                string firstName = TryParseArgumentName();
                ExpressionValue first = ParseExpression();
                SkipWhitespace();
                if (firstName == null && TryRead(')'))
                {
                    return first;
                }
                ValidateCollectionValue(first, "元组元素");
                List<ExpressionValue> items = new List<ExpressionValue> { first };
                List<string> names = new List<string> { firstName };
                while (TryRead(','))
                {
                    names.Add(TryParseArgumentName());
                    ExpressionValue item = ParseExpression();
                    ValidateCollectionValue(item, "元组元素");
                    items.Add(item);
                    SkipWhitespace();
                }
                Expect(')');
                // The range stays within the flat ValueTuple types; the eight-argument type takes
                // a nested tuple as its last element.
                if (items.Count < 2 || items.Count > 7)
                {
                    throw Error("元组只支持二至七个元素");
                }
                Dictionary<string, int> tupleNames = null;
                // Names map to 1-based positions, matching Item1, Item2 and so on. Duplicates are
                // compared ordinally, unnamed elements are absent, and the map stays null when no
                // element is named.
                for (int index = 0; index < names.Count; index++)
                {
                    if (names[index] == null)
                    {
                        continue;
                    }
                    tupleNames ??= new Dictionary<string, int>(StringComparer.Ordinal);
                    if (!tupleNames.TryAdd(names[index], index + 1))
                    {
                        throw Error($"元组元素名 {names[index]} 重复");
                    }
                }
                Type[] types = new Type[items.Count];
                for (int index = 0; index < items.Count; index++)
                {
                    // An element whose static type is unknown is typed as object.
                    types[index] = GetExpressionType(items[index]) ?? typeof(object);
                }
                // ValueTuple is in the core library, so its name resolves without an assembly
                // qualifier. Three int elements give ValueTuple<int, int, int>.
                Type tupleType = Type.GetType("System.ValueTuple`" + items.Count).MakeGenericType(types);
                if (m_SyntaxOnly)
                {
                    return CreateSyntaxValue(tupleType, tupleNames);
                }
                object[] values = new object[items.Count];
                for (int index = 0; index < items.Count; index++)
                {
                    // Each value is converted to its own element type first, since Activator picks
                    // the constructor from the argument values.
                    if (!TryConvertArgument(items[index].Value, types[index], out values[index], out _))
                    {
                        throw Error($"元组第{index + 1}个元素无法转换为 {FormatDiagnosticType(types[index])}");
                    }
                }
                return ExpressionValue.FromValue(Activator.CreateInstance(tupleType, values), tupleType, tupleNames);
            }

            /// <summary>
            /// After "switch": "{ pattern [when guard] => result, … }". Patterns: constants,
            /// "null", "_", "var x", "Type" / "Type x", relational "&lt; v" "&gt;= v",
            /// parentheses and "not" / "and" / "or". The first matching arm's result is the
            /// value; the arms after it are not evaluated. No matching arm throws.
            /// </summary>
            private ExpressionValue ParseSwitchExpression(ExpressionValue governing)
            {
                // A type name or a valueless expression cannot be switched on.
                if (!governing.HasValue || governing.IsType)
                {
                    throw Error("switch表达式左侧必须是一个值");
                }
                Expect('{');
                // resultType and first are used only in syntax-only mode, where every arm is
                // parsed and their result types are merged.
                Type resultType = null;
                bool first = true;
                while (true)
                {
                    SkipWhitespace();
                    if (TryRead('}'))
                    {
                        break;
                    }
                    // Pattern variables from this arm are rolled back in finally, so a name from
                    // one arm is not visible in the next. This holds even when the arm is skipped
                    // with continue or throws.
                    HashSet<string> checkpoint = m_Budget.CapturePatternVariables();
                    try
                    {
                        bool matched = ParseOrPattern(governing);
                        SkipWhitespace();
                        // In evaluation mode an unmatched arm is skipped as raw text, so its guard
                        // and result are neither parsed nor evaluated. SkipSwitchArm consumes the
                        // arm's ',' itself, which is why continue bypasses the comma check below.
                        if (!m_SyntaxOnly && !matched)
                        {
                            SkipSwitchArm();
                            continue;
                        }
                        if (TryReadKeyword("when"))
                        {
                            ExpressionValue guard = ParseExpression();
                            // In syntax-only mode the guard is only checked for conversion to
                            // bool. At run time a false guard skips the arm like a failed pattern.
                            if (m_SyntaxOnly)
                            {
                                if (!TryScoreExpressionArgument(guard, typeof(bool), out _))
                                {
                                    throw Error("switch分支的when条件必须返回bool");
                                }
                            }
                            else if (!GetBoolean(guard, "when", "条件"))
                            {
                                SkipSwitchArm();
                                continue;
                            }
                        }
                        SkipWhitespace();
                        if (!TryRead("=>"))
                        {
                            throw Error("switch分支缺少“=>”");
                        }
                        ExpressionValue result = ParseExpression();
                        ValidateCollectionValue(result, "switch分支结果");
                        // The first arm whose pattern and guard both hold gives the value.
                        // SkipSwitchArms moves past the rest, including the closing '}', before
                        // returning.
                        if (!m_SyntaxOnly)
                        {
                            SkipSwitchArms();
                            return result;
                        }
                        // Each later arm's type is merged with the running type through a
                        // placeholder of that type.
                        resultType = first ? GetExpressionType(result) : GetCommonExpressionType(CreateSyntaxValue(resultType), result);
                        first = false;
                    }
                    finally
                    {
                        m_Budget.RollbackPatternVariables(m_Context, checkpoint);
                    }
                    SkipWhitespace();
                    // Without a ',' the switch must close here. A trailing ',' before '}' is
                    // accepted by the '}' check at the loop start.
                    if (!TryRead(','))
                    {
                        Expect('}');
                        break;
                    }
                }
                // In evaluation mode, reaching this point means no arm matched, which includes an
                // empty "{ }".
                if (m_SyntaxOnly)
                {
                    return CreateSyntaxValue(resultType);
                }
                throw new SwitchExpressionException(governing.Value);
            }

            /// <summary>
            /// The non-short-circuit '|' makes every alternative get parsed even after a match.
            /// Parsing is what moves the cursor, so "1 or 2" always advances past both patterns.
            /// </summary>
            private bool ParseOrPattern(ExpressionValue value)
            {
                bool matched = ParseAndPattern(value);
                while (true)
                {
                    SkipWhitespace();
                    if (!TryReadKeyword("or"))
                    {
                        return matched;
                    }
                    matched = ParseAndPattern(value) | matched;
                }
            }

            /// <summary>
            /// '&amp;' likewise parses every conjunct, keeping the cursor correct when an earlier
            /// one already failed.
            /// </summary>
            private bool ParseAndPattern(ExpressionValue value)
            {
                bool matched = ParseNotPattern(value);
                while (true)
                {
                    SkipWhitespace();
                    if (!TryReadKeyword("and"))
                    {
                        return matched;
                    }
                    matched = ParseNotPattern(value) & matched;
                }
            }

            /// <summary>
            /// The recursion accepts "not not x". "not" binds tighter than "and", which binds
            /// tighter than "or".
            /// </summary>
            private bool ParseNotPattern(ExpressionValue value)
            {
                SkipWhitespace();
                if (TryReadKeyword("not"))
                {
                    return !ParseNotPattern(value);
                }
                return ParsePrimaryPattern(value);
            }

            /// <summary>
            /// Each branch reports whether the value matches. With m_SyntaxOnly most branches
            /// return false for lack of a value, while "_" and "var" still match.
            /// </summary>
            private bool ParsePrimaryPattern(ExpressionValue value)
            {
                SkipWhitespace();
                if (TryRead('('))
                {
                    bool matched = ParseOrPattern(value);
                    Expect(')');
                    return matched;
                }
                if (TryReadKeyword("null"))
                {
                    return !m_SyntaxOnly && value.Value == null;
                }
                if (TryReadKeyword("_"))
                {
                    return true;
                }
                // "<=" and ">=" are tried before "<" and ">" so a shorter operator does not take
                // the first character of a longer one.
                foreach (string relational in new[] { "<=", ">=", "<", ">" })
                {
                    if (!TryRead(relational))
                    {
                        continue;
                    }
                    // The operand is parsed at shift level, so it stops before relational and
                    // equality operators. A null value never matches, and a comparison that does
                    // not return true counts as no match.
                    ExpressionValue operand = ParseShiftExpression();
                    if (m_SyntaxOnly || value.Value == null)
                    {
                        return false;
                    }
                    return ApplyComparisonOperator(value, operand, relational).Value is bool less && less;
                }
                if (TryReadKeyword("var"))
                {
                    // "var x" always matches and binds the value with its static type, or with
                    // object when that is unknown.
                    DeclareSwitchPatternVariable(ReadIdentifier(), value, GetExpressionType(value) ?? typeof(object));
                    return true;
                }
                // The text is tried as a type first. If that fails with FormatException, or a '.'
                // or '(' follows, the cursor is restored and the text is read as a constant, so
                // member accesses and calls become constant patterns.
                int start = m_Index;
                Type type = null;
                try
                {
                    type = ParseTypeReference();
                    SkipWhitespace();
                    if (IsCurrent(".") || IsCurrent("("))
                    {
                        type = null;
                    }
                }
                catch (FormatException)
                {
                    type = null;
                }
                if (type == null)
                {
                    m_Index = start;
                    ExpressionValue constant = ParseShiftExpression();
                    ValidateCollectionValue(constant, "switch常量模式");
                    if (m_SyntaxOnly)
                    {
                        return false;
                    }
                    // A null value matches only a null constant. Otherwise the constant must be
                    // non-null and compare equal under the parser's own "==" rules through
                    // ApplyComparisonOperator.
                    return value.Value == null
                        ? constant.Value == null
                        : constant.Value != null && ApplyComparisonOperator(value, constant, "==").Value is bool equal && equal;
                }
                // A type pattern tests the runtime type, and a null value never matches.
                bool typeMatched = !m_SyntaxOnly && value.Value != null && type.IsInstanceOfType(value.Value);
                int nameStart = m_Index;
                if (TryReadIdentifier(out string name))
                {
                    // "and", "or" and "when" after a type are left for the combinators and the
                    // guard, so "int or string" is not read as a designation named "or".
                    if (name == "and" || name == "or" || name == "when")
                    {
                        m_Index = nameStart;
                    }
                    else if (typeMatched || m_SyntaxOnly)
                    {
                        // The designation is bound only when the match succeeded, or in
                        // syntax-only mode so later parts of the arm can be checked against its
                        // type.
                        DeclareSwitchPatternVariable(name, value, type);
                    }
                }
                return typeMatched;
            }

            /// <summary>
            /// The variable lives until the arm ends; while only the syntax is checked it holds
            /// null with the pattern's type.
            /// </summary>
            private void DeclareSwitchPatternVariable(string name, ExpressionValue value, Type type)
            {
                // "_" is a discard and binds nothing.
                if (name == "_")
                {
                    return;
                }
                m_Budget.DeclarePatternVariable(m_Context, name, m_SyntaxOnly ? null : value.Value, type);
            }

            /// <summary>
            /// Moves past the rest of the current arm and its ','.
            /// </summary>
            private void SkipSwitchArm()
            {
                // Only a ',' at depth 0 ends the arm, so commas at other depths are passed over. A
                // negative depth marks the switch's closing '}': the cursor stops on it
                // unconsumed, so the caller's '}' check ends the loop.
                foreach ((int index, int depth) in ScanCode(m_Text, m_Index, m_End))
                {
                    if (depth < 0 || depth == 0 && m_Text[index] == ',')
                    {
                        m_Index = depth < 0 ? index : index + 1;
                        return;
                    }
                }
                throw Error("switch表达式缺少“}”");
            }

            /// <summary>
            /// Moves past the remaining arms and the closing '}'.
            /// </summary>
            private void SkipSwitchArms()
            {
                // After the matched arm this loop handles three cases: '}' closes the switch, a
                // ',' may be followed directly by '}', and any other arm is skipped whole.
                while (true)
                {
                    SkipWhitespace();
                    if (TryRead('}'))
                    {
                        return;
                    }
                    TryRead(',');
                    SkipWhitespace();
                    if (TryRead('}'))
                    {
                        return;
                    }
                    SkipSwitchArm();
                }
            }

            #endregion
        }
    }
}
