/*
 * Turns assignment targets (lambda locals, context variables, members of the global target,
 * indexers and member accesses) into AssignmentLocation read/write pairs, and parses the top of
 * the expression grammar: switch, the conditional operator, null coalescing and the short-circuit
 * logical operators, plus typeof, default and nameof. Assignment targets are resolved from the
 * right: the last top-level indexer or dot is split off, and the parent is resolved first so that
 * a changed value-type copy can be written back to it. Operands that short-circuiting leaves
 * unevaluated are still scanned and re-parsed by a syntax-only child parser, so their errors and
 * result types are still reported. All parsing moves the shared m_Index cursor, and every child
 * parser shares m_Context, m_Budget and m_LambdaLocals.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Numerics;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace ETModel;

public sealed partial class ReplExpressionProvider : AReplCommandProvider
{
    private sealed partial class ExpressionParser
    {
        /// <summary>
        /// Resolves the trimmed text window in a fixed order. A plain identifier is tried as a
        /// lambda local, then a context variable, then a field or property of the global target.
        /// After that comes a trailing indexer, then a trailing member access. Returns false when
        /// the window has none of these shapes. Parents are resolved by recursion so that writes
        /// into value-type copies can be passed back up the chain.
        /// </summary>
        private bool TryCreateAssignmentLocation(int start, int end, out AssignmentLocation location)
        {
            // Trimming first makes the identifier test and the bracket and dot searches see only
            // the expression itself.
            TrimWindow(m_Text, ref start, ref end);
            if (IsIdentifier(m_Text, start, end))
            {
                string name = m_Text.Substring(start, end - start);
                // Lambda locals are checked before context variables, so a lambda parameter
                // shadows a context variable of the same name.
                if (m_LambdaLocals != null && m_LambdaLocals.TryCreateAssignmentLocation(name, m_SyntaxOnly, out location))
                {
                    return true;
                }
                // The declared type is captured once here and reused for every write through this
                // location.
                if (m_Context.TryGetVariable(name, out object currentValue, out Type declaredType))
                {
                    location = new AssignmentLocation(
                        () =>
                        {
                            // The reader queries the variable again on each call, so it sees
                            // writes made after the location was created; if the variable has gone
                            // it throws instead of returning stale data.
                            if (!m_Context.TryGetVariable(name, out object remoteValue, out Type remoteType))
                            {
                                throw Error($"找不到赋值变量“{name}”");
                            }

                            return ExpressionValue.FromValue(remoteValue, remoteType);
                        },
                        value => m_Context.SetVariable(name, value, declaredType));
                    return true;
                }
                // Only a name that is a field or property of the global target's binding type is
                // taken; otherwise control falls through to the indexer and member checks.
                if (TryGetGlobalTarget(out ExpressionValue globalTarget))
                {
                    Type globalType = GetBindingType(globalTarget, m_IncludeNonPublic);
                    if (FindField(globalType, name, m_IncludeNonPublic, false) != null ||
                        FindProperties(globalType, name, m_IncludeNonPublic, false).Any())
                    {
                        MemberAssignment globalMember = new(globalTarget, name);
                        location = new AssignmentLocation(
                            () => GetMember(globalMember.Target, globalMember.MemberName, true),
                            value => SetMember(globalMember, value, m_IncludeNonPublic));
                        return true;
                    }
                }
            }

            // The final top-level bracket group is the outermost indexer: for "a.b[i][j]" the
            // parent window is "a.b[i]" and the index is "j". Requiring a position after start
            // keeps a window that begins with a bracket from counting as an indexer.
            int lastIndexStart = FindFinalTopLevelIndexStart(m_Text, start, end);
            if (lastIndexStart > start)
            {
                int indexEnd = lastIndexStart;
                TrimWindow(m_Text, ref start, ref indexEnd);
                // If the parent is itself assignable, its location is kept for write-back;
                // otherwise it is null and the parent is only evaluated as a value.
                AssignmentLocation parentLocation = TryCreateAssignmentLocation(start, indexEnd, out AssignmentLocation assignableParent) ? assignableParent : null;
                ExpressionValue target = parentLocation?.Read() ?? ParseValueWindow(start, indexEnd, m_SyntaxOnly);
                // Indexing needs an instance, so a missing value, a type or null is rejected
                // before any index arguments are parsed.
                if (!target.HasValue || target.IsType || target.Value == null) throw Error("索引赋值目标必须是非null对象");
                // The window shrinks by one character at each end to drop the brackets, which
                // assumes the window ends exactly at the closing bracket.
                ExpressionValue[] indices = ParseIndexArgumentsWindow(lastIndexStart + 1, end - 1);
                if (indices.Length == 0) throw Error("索引赋值的索引必须是一个值");
                IndexAssignment assignment = new(target, indices);
                location = new AssignmentLocation(
                    () => GetIndex(assignment.Target, assignment.Indices, true),
                    value =>
                    {
                        // The write-back check runs before SetIndex, so a value-type target with
                        // no writable parent throws before anything is changed.
                        bool writeBack = RequiresValueTypeWriteBack(assignment.Target, parentLocation);
                        SetIndex(assignment, value);
                        if (writeBack)
                        {
                            // SetIndex changed the boxed copy held in assignment.Target, so that
                            // box is stored back into the parent; without this the change would
                            // stay in a detached copy.
                            parentLocation.Write(assignment.Target.Value);
                        }
                    });
                return true;
            }

            // A member access splits at the last top-level dot: "a.b.c" gives parent "a.b" and
            // member "c".
            int dotIndex = FindLastTopLevelDot(m_Text, start, end);
            // A dot at or before the start of the window leaves no parent expression, so the
            // target is not assignable.
            if (dotIndex <= start)
            {
                location = null;
                return false;
            }

            int memberStart = dotIndex + 1;
            TrimWindow(m_Text, ref memberStart, ref end);
            // Only a bare identifier can follow the dot; something like "a.M()" is not an
            // assignment target and yields false.
            if (!IsIdentifier(m_Text, memberStart, end))
            {
                location = null;
                return false;
            }

            string memberName = m_Text.Substring(memberStart, end - memberStart);
            int parentEnd = dotIndex;
            TrimWindow(m_Text, ref start, ref parentEnd);
            AssignmentLocation inheritedParentLocation = TryCreateAssignmentLocation(start, parentEnd, out AssignmentLocation assignableMemberParent) ? assignableMemberParent : null;
            ExpressionValue memberTarget = inheritedParentLocation?.Read() ?? ParseValueWindow(start, parentEnd, m_SyntaxOnly);
            // A type is allowed as the target because static members are assigned through it, but
            // a null instance is rejected.
            if (!memberTarget.HasValue || !memberTarget.IsType && memberTarget.Value == null)
            {
                throw Error("赋值目标对象为null");
            }
            MemberAssignment memberAssignment = new(memberTarget, memberName);
            // Inside a lambda the location is handed to LambdaMemberAssignmentLocation with the
            // same target and parent instead of using the closures below.
            if (m_LambdaLocals != null)
            {
                location = new LambdaMemberAssignmentLocation(this, memberAssignment, inheritedParentLocation);
                return true;
            }
            location = new AssignmentLocation(
                () => GetMember(memberAssignment.Target, memberAssignment.MemberName, true),
                value =>
                {
                    // This check also runs before SetMember, so the error for a value type with no
                    // writable parent comes before the member is touched.
                    bool writeBack = RequiresValueTypeWriteBack(memberAssignment.Target, inheritedParentLocation);
                    SetMember(memberAssignment, value, m_IncludeNonPublic);
                    if (writeBack)
                    {
                        // 记录中的值类型副本被原地改动后需要写回父对象，否则修改会丢失。
                        inheritedParentLocation.Write(memberAssignment.Target.Value);
                    }
                });
            return true;
        }

        /// <summary>
        /// String-based form of the same resolution order. It works on substrings and evaluates
        /// parents and index arguments with child ExpressionParser instances that share the
        /// context, budget and lambda locals. Each recursive call trims its own text at entry.
        /// </summary>
        private bool TryCreateAssignmentLocation(string text, out AssignmentLocation location)
        {
            text = text.Trim();
            if (IsIdentifier(text) && m_LambdaLocals != null &&
                m_LambdaLocals.TryCreateAssignmentLocation(text, m_SyntaxOnly, out location))
            {
                return true;
            }

            if (IsIdentifier(text) && m_Context.TryGetVariable(text, out object currentValue, out Type declaredType))
            {
                location = new AssignmentLocation(
                    () =>
                    {
                        if (!m_Context.TryGetVariable(text, out object remoteValue, out Type remoteType))
                        {
                            throw Error($"找不到赋值变量“{text}”");
                        }

                        return ExpressionValue.FromValue(remoteValue, remoteType);
                    },
                    value => m_Context.SetVariable(text, value, declaredType));
                return true;
            }

            if (IsIdentifier(text) && TryGetGlobalTarget(out ExpressionValue globalTarget))
            {
                Type globalType = GetBindingType(globalTarget, m_IncludeNonPublic);
                if (FindField(globalType, text, m_IncludeNonPublic, false) != null || FindProperties(globalType, text, m_IncludeNonPublic, false).Any())
                {
                    MemberAssignment globalMember = new(globalTarget, text);
                    location = new AssignmentLocation(
                        () => GetMember(globalMember.Target, globalMember.MemberName, true),
                        value => SetMember(globalMember, value, m_IncludeNonPublic));
                    return true;
                }
            }

            int lastIndexStart = FindFinalTopLevelIndexStart(text);
            // The same rule as the window form: a bracket at position 0 has no parent expression,
            // so it cannot be an indexer target.
            if (lastIndexStart > 0)
            {
                string targetText = text.Substring(0, lastIndexStart).TrimEnd();
                // The argument text drops the opening bracket and the final character, which
                // assumes the trimmed text ends with the closing bracket.
                string argumentText = text.Substring(lastIndexStart + 1, text.Length - lastIndexStart - 2);
                AssignmentLocation parentLocation = TryCreateAssignmentLocation(targetText, out AssignmentLocation assignableParent) ? assignableParent : null;
                // The child parser shares m_Budget, so its nesting counts against the same depth
                // limit as this parser.
                ExpressionValue target = parentLocation?.Read() ?? new ExpressionParser(m_Context,
                    targetText, m_IncludeNonPublic, m_SyntaxOnly, m_Budget, m_LambdaLocals).ParseValueOnly();
                if (!target.HasValue || target.IsType || target.Value == null) throw Error("索引赋值目标必须是非null对象");
                ExpressionValue[] indices = new ExpressionParser(m_Context, argumentText,
                    m_IncludeNonPublic, m_SyntaxOnly, m_Budget, m_LambdaLocals).ParseIndexArgumentsOnly();
                if (indices.Length == 0) throw Error("索引赋值的索引必须是一个值");
                IndexAssignment assignment = new(target, indices);
                location = new AssignmentLocation(
                    () => GetIndex(assignment.Target, assignment.Indices, true),
                    value =>
                    {
                        bool writeBack = RequiresValueTypeWriteBack(assignment.Target, parentLocation);
                        SetIndex(assignment, value);
                        if (writeBack)
                        {
                            parentLocation.Write(assignment.Target.Value);
                        }
                    });
                return true;
            }

            int dotIndex = FindLastTopLevelDot(text);
            if (dotIndex <= 0)
            {
                location = null;
                return false;
            }

            // The member name is trimmed here; the parent text is left as it is because the
            // recursive call trims it.
            string memberName = text.Substring(dotIndex + 1).Trim();
            if (!IsIdentifier(memberName))
            {
                location = null;
                return false;
            }

            string targetExpressionText = text.Substring(0, dotIndex);
            AssignmentLocation inheritedParentLocation = TryCreateAssignmentLocation(targetExpressionText, out AssignmentLocation assignableMemberParent) ? assignableMemberParent : null;
            ExpressionValue memberTarget = inheritedParentLocation?.Read() ?? new ExpressionParser(m_Context,
                targetExpressionText, m_IncludeNonPublic, m_SyntaxOnly, m_Budget, m_LambdaLocals).ParseValueOnly();
            if (!memberTarget.HasValue || !memberTarget.IsType && memberTarget.Value == null)
            {
                throw Error("赋值目标对象为null");
            }

            MemberAssignment memberAssignment = new(memberTarget, memberName);
            if (m_LambdaLocals != null)
            {
                location = new LambdaMemberAssignmentLocation(this, memberAssignment, inheritedParentLocation);
                return true;
            }
            location = new AssignmentLocation(
                () => GetMember(memberAssignment.Target, memberAssignment.MemberName, true),
                value =>
                {
                    bool writeBack = RequiresValueTypeWriteBack(memberAssignment.Target, inheritedParentLocation);
                    SetMember(memberAssignment, value, m_IncludeNonPublic);
                    if (writeBack)
                    {
                        // 记录中的原地改动必须写回父对象，否则修改会丢失。
                        inheritedParentLocation.Write(memberAssignment.Target.Value);
                    }
                });
            return true;
        }

        /// <summary>
        /// A target needs write-back only when it is an instance of a value type, because a member
        /// or index write changes just the boxed copy. Types and reference-type instances return
        /// false. A value-type target with no parent location, such as a struct returned by a
        /// method call, cannot be written back and throws.
        /// </summary>
        private bool RequiresValueTypeWriteBack(ExpressionValue target, AssignmentLocation parentLocation)
        {
            bool requiresWriteBack = !target.IsType && target.Value != null && target.Value.GetType().IsValueType;
            if (requiresWriteBack && parentLocation == null)
            {
                throw Error($"值类型 {target.Value.GetType().FullName} 来自不可写的临时表达式，无法回写成员修改");
            }
            return requiresWriteBack;
        }

        /// <summary>
        /// For ??= the declared type is preferred over the runtime type. A non-nullable value type
        /// such as int is rejected because it can never be null, while an unknown (null) type
        /// passes.
        /// </summary>
        private void ValidateNullCoalescingAssignmentTarget(ExpressionValue value)
        {
            Type type = value.DeclaredType ?? value.Type;
            if (type != null && type.IsValueType && Nullable.GetUnderlyingType(type) == null)
            {
                throw Error($"??=左侧成员类型 {type.FullName} 必须是引用类型或Nullable<T>");
            }
        }

        /// <summary>
        /// Counts recursion in the shared budget. When the limit is exceeded, the count is undone
        /// before throwing, because the finally block below only covers the successful path. A
        /// MaxParseDepth of zero or less turns the limit off.
        /// </summary>
        private ExpressionValue ParseExpression()
        {
            m_Budget.ParseDepth++;
            if (m_Budget.Options.MaxParseDepth > 0 && m_Budget.ParseDepth > m_Budget.Options.MaxParseDepth)
            {
                m_Budget.ParseDepth--;
                throw Error($"表达式递归深度超过限制 {m_Budget.Options.MaxParseDepth}");
            }
            try
            {
                return ParseExpressionCore();
            }
            finally
            {
                m_Budget.ParseDepth--;
            }
        }

        /// <summary>
        /// Parses a null-coalescing expression, then an optional switch or conditional operator.
        /// Both conditional branches are parsed with ParseExpression, which makes "a ? b : c ? d :
        /// e" group to the right.
        /// </summary>
        private ExpressionValue ParseExpressionCore()
        {
            ExpressionValue first = ParseNullCoalescingExpression();
            SkipWhitespace();
            if (TryReadKeyword("switch"))
            {
                return ParseSwitchExpression(first);
            }

            if (!IsConditionalQuestion()) return first;
            // Consumes the '?' that IsConditionalQuestion has just confirmed.
            m_Index++;
            // In syntax-only mode both branches are parsed for their types, and no condition is
            // evaluated.
            if (m_SyntaxOnly)
            {
                ExpressionValue syntaxTrueValue = ParseExpression();
                Expect(':');
                ExpressionValue syntaxFalseValue = ParseExpression();
                return CreateSyntaxValue(
                    GetCommonExpressionType(syntaxTrueValue, syntaxFalseValue), null);
            }
            // Only the chosen branch is evaluated; the other is skipped and re-parsed in
            // syntax-only mode. Its side effects therefore never run, but its type still feeds the
            // common result type.
            if (GetBoolean(first, "?:", "条件"))
            {
                ExpressionValue trueValue = ParseExpression();
                Expect(':');
                ExpressionValue falseValue = SkipConditionalFalseBranch();
                return trueValue.WithDeclaredType(
                    GetCommonExpressionType(trueValue, falseValue));
            }
            // The skipped true branch consumes its own closing ':', so parsing continues straight
            // into the false branch.
            ExpressionValue skippedTrueValue = SkipConditionalTrueBranch();
            ExpressionValue value = ParseExpression();
            return value.WithDeclaredType(
                GetCommonExpressionType(skippedTrueValue, value));
        }

        /// <summary>
        /// The right operand is parsed by calling this method again, so "a ?? b ?? c" groups as a
        /// ?? (b ?? c).
        /// </summary>
        private ExpressionValue ParseNullCoalescingExpression()
        {
            ExpressionValue left = ParseLogicalOrExpression();
            SkipWhitespace();
            if (!TryRead("??")) return left;
            if (!left.HasValue || left.IsType) throw Error("null合并运算符左侧必须是一个值");
            Type leftType = GetExpressionType(left);
            // A non-nullable value type on the left, such as int, can never be null, so the
            // operator is rejected rather than silently returning the left side.
            if (leftType != null && leftType.IsValueType && Nullable.GetUnderlyingType(leftType) == null)
            {
                throw Error($"null合并运算符左侧类型 {leftType.FullName} 必须是引用类型或Nullable<T>");
            }
            if (m_SyntaxOnly)
            {
                ExpressionValue skippedRight = ParseNullCoalescingExpression();
                return CreateSyntaxValue(GetNullCoalescingType(left, skippedRight), null);
            }
            // A non-null left side short-circuits: the right side is only scanned and validated,
            // but its type still shapes the declared result type.
            if (left.Value != null)
            {
                ExpressionValue skippedRight = SkipExpressionSyntax();
                return left.WithDeclaredType(GetNullCoalescingType(left, skippedRight));
            }
            ExpressionValue right = ParseNullCoalescingExpression();
            return right.WithDeclaredType(GetNullCoalescingType(left, right));
        }

        /// <summary>
        /// Loops to chain "a || b || c" from the left. Once the left side is true, each remaining
        /// operand is skipped and the running value becomes the literal true.
        /// </summary>
        private ExpressionValue ParseLogicalOrExpression()
        {
            ExpressionValue left = ParseLogicalAndExpression();
            while (true)
            {
                SkipWhitespace();
                if (!TryRead("||")) return left;
                if (m_SyntaxOnly)
                {
                    ParseLogicalAndExpression();
                    left = CreateSyntaxValue(typeof(bool), null);
                continue;
                }
                if (GetBoolean(left, "||", "左侧"))
                {
                    // Passing false lets the skip run across "&&", because && binds tighter: in
                    // "true || a && b" all of "a && b" is skipped.
                    SkipLogicalOperand(false);
                    left = ExpressionValue.FromValue(true, typeof(bool));
                    continue;
                }
                ExpressionValue right = ParseLogicalAndExpression();
                left = ApplyLogicalOperator(left, right, "||");
            }
        }

        private ExpressionValue ParseLogicalAndExpression()
        {
            ExpressionValue left = ParseBitwiseOrExpression();
            while (true)
            {
                SkipWhitespace();
                if (!TryRead("&&")) return left;
                if (m_SyntaxOnly)
                {
                    ParseBitwiseOrExpression();
                    left = CreateSyntaxValue(typeof(bool), null);
                continue;
                }
                if (!GetBoolean(left, "&&", "左侧"))
                {
                    // Skipping stops at the next "&&", so "false && a && b" skips a, then the loop
                    // meets the second && with a false left side and skips b as well.
                    SkipLogicalOperand(true);
                    left = ExpressionValue.FromValue(false, typeof(bool));
                    continue;
                }
                ExpressionValue right = ParseBitwiseOrExpression();
                left = ApplyLogicalOperator(left, right, "&&");
            }
        }

        /// <summary>
        /// Consumes the rest of a member/index chain (".", "?.", "[", "?[") after its head, passing
        /// false as the last argument to each member, index or invoke step. Index and call
        /// arguments come from syntax-only parses, and the loop stops at the first character that
        /// does not continue the chain.
        /// </summary>
        private ExpressionValue SkipConditionalMemberChain(ExpressionValue value)
        {
            while (true)
            {
                SkipWhitespace();
                if (TryRead("?[") || TryRead('['))
                {
                    value = GetIndex(value, SkipIndexExpression(), false);
                    continue;
                }
                if (TryRead("?.") || TryRead('.'))
                {
                    string name = ReadIdentifier();
                    Type[] genericArguments = TryParseGenericTypeArguments();
                    SkipWhitespace();
                    value = TryRead('(')
                        ? Invoke(value, name, genericArguments, SkipArgumentList(), false)
                        : GetMember(value, name, false);
                    continue;
                }
                return value;
            }
        }

        /// <summary>
        /// Keeps NoValue as is; otherwise the result is null carrying the lifted form of the
        /// expression's type, so a null-conditional access still has a static type.
        /// </summary>
        private static ExpressionValue CreateNullConditionalResult(ExpressionValue value)
        {
            if (!value.HasValue)
            {
                return ExpressionValue.NoValue;
            }

            Type type = GetExpressionType(value);
            return ExpressionValue.FromValue(null, LiftNullType(type));
        }

        /// <summary>
        /// Called after '(' has been read, so depth starts at 1. Literal tokens are jumped over
        /// whole, so parentheses inside strings or characters are not counted. The child parser
        /// gets the argument text plus the closing parenthesis and runs in syntax-only mode.
        /// </summary>
        private InvocationArgument[] SkipArgumentList()
        {
            int depth = 1;
            int start = m_Index;
            while (!IsEnd)
            {
                int tokenEnd = m_Index;
                if (TrySkipLiteralToken(m_Text, ref tokenEnd))
                {
                    m_Index = tokenEnd;
                    continue;
                }
                char character = m_Text[m_Index++];
                if (character == '(') depth++;
                else if (character == ')')
                {
                    if (--depth == 0)
                    {
                        string skipped = m_Text.Substring(start, m_Index - start - 1);
                        return new ExpressionParser(m_Context, skipped + ")",
                            m_IncludeNonPublic, true, m_Budget, m_LambdaLocals).ParseArguments();
                    }
                }
            }
            throw Error("方法参数缺少结束括号");
        }

        /// <summary>
        /// Called after '[' has been read. A stack checks that each closer matches the most recent
        /// opener of the same kind, so "[a)" throws. The scan ends when the first bracket closes,
        /// and the text between is parsed as index arguments in syntax-only mode.
        /// </summary>
        private ExpressionValue[] SkipIndexExpression()
        {
            Stack<char> openings = new();
            openings.Push('[');
            int start = m_Index;
            while (!IsEnd)
            {
                int tokenEnd = m_Index;
                if (TrySkipLiteralToken(m_Text, ref tokenEnd))
                {
                    m_Index = tokenEnd;
                    continue;
                }

                char character = m_Text[m_Index++];
                if (character == '[' || character == '(' || character == '{')
                {
                    openings.Push(character);
                    continue;
                }

                if (character == ']' || character == ')' || character == '}')
                {
                    char expectedOpening = character == ']' ? '[' : character == ')' ? '(' : '{';
                    if (openings.Count == 0 || openings.Pop() != expectedOpening) throw Error("索引表达式括号不匹配");
                    if (openings.Count == 0)
                    {
                        string skipped = m_Text.Substring(start, m_Index - start - 1);
                        return new ExpressionParser(m_Context, skipped, m_IncludeNonPublic,
                            true, m_Budget, m_LambdaLocals).ParseIndexArgumentsOnly();
                    }
                }
            }
            throw Error("索引表达式缺少结束方括号");
        }

        /// <summary>
        /// Scans the right operand of "??" without evaluating it. The scan stops at depth 0 on ',',
        /// ';', ':', a conditional '?' or an unmatched closer. It does not stop at "||" or
        /// "&amp;&amp;", which bind tighter than "??" and so belong to the operand.
        /// </summary>
        private ExpressionValue SkipExpressionSyntax()
        {
            SkipWhitespace();
            int start = m_Index;
            int nestedDepth = 0;
            while (!IsEnd)
            {
                int tokenEnd = m_Index;
                if (TrySkipLiteralToken(m_Text, ref tokenEnd))
                {
                    m_Index = tokenEnd;
                    continue;
                }
                char character = Current;
                if (character == '(' || character == '[' || character == '{')
                {
                    nestedDepth++;
                    m_Index++;
                    continue;
                }
                if (character == ')' || character == ']' || character == '}')
                {
                    // An unmatched closer belongs to an enclosing group, so the scan stops without
                    // consuming it.
                    if (nestedDepth == 0) break;
                    nestedDepth--;
                    m_Index++;
                    continue;
                }
                if (nestedDepth == 0)
                {
                    if (character == ',' || character == ';' || character == ':' || IsConditionalQuestion())
                    {
                        break;
                    }
                }
                m_Index++;
            }
            // Empty operand text or unbalanced brackets at the end of the input make the operand
            // incomplete.
            if (m_Index == start || nestedDepth != 0) throw Error("null合并运算符右侧表达式不完整");
            return ValidateSkippedExpression(start, m_Index, "null合并运算符右侧");
        }

        /// <summary>
        /// Skips one logical operand. It stops at "||", "??", the argument, statement and
        /// conditional separators, or an unmatched closer. It also stops at "&amp;&amp;" only when
        /// stopAtLogicalAnd is set, which matches the precedence of the operator being
        /// short-circuited.
        /// </summary>
        private void SkipLogicalOperand(bool stopAtLogicalAnd)
        {
            SkipWhitespace();
            int start = m_Index;
            int nestedDepth = 0;
            while (!IsEnd)
            {
                int tokenEnd = m_Index;
                if (TrySkipLiteralToken(m_Text, ref tokenEnd))
                {
                    m_Index = tokenEnd;
                    continue;
                }

                char character = Current;
                if (character == '(' || character == '[' || character == '{')
                {
                    nestedDepth++;
                    m_Index++;
                    continue;
                }
                if (character == ')' || character == ']' || character == '}')
                {
                    if (nestedDepth == 0) break;
                    nestedDepth--;
                    m_Index++;
                    continue;
                }
                if (nestedDepth == 0 && (IsCurrent("||") || IsCurrent("??") || stopAtLogicalAnd && IsCurrent("&&") ||
                    character == ',' || character == ';' || character == ':' || IsConditionalQuestion()))
                {
                    break;
                }
                m_Index++;
            }
            if (m_Index == start || nestedDepth != 0) throw Error("逻辑运算符右侧表达式不完整");
            // The skipped text is still parsed in syntax-only mode so that a malformed unevaluated
            // operand is reported.
            ValidateSkippedExpression(start, m_Index, "逻辑运算符右侧");
        }

        /// <summary>
        /// Skips the true branch of a false condition. Nested conditionals are counted so that each
        /// inner ':' pairs with its '?'. In "c ? x ? 1 : 2 : 3" the inner '?' raises the count, the
        /// first ':' lowers it, and the second ':' ends the branch. That colon is consumed.
        /// </summary>
        private ExpressionValue SkipConditionalTrueBranch()
        {
            SkipWhitespace();
            int start = m_Index;
            int nestedDepth = 0;
            int nestedConditionals = 0;
            while (!IsEnd)
            {
                int tokenEnd = m_Index;
                if (TrySkipLiteralToken(m_Text, ref tokenEnd))
                {
                    m_Index = tokenEnd;
                    continue;
                }
                char character = Current;
                if (character == '(' || character == '[' || character == '{')
                {
                    nestedDepth++;
                    m_Index++;
                    continue;
                }
                if (character == ')' || character == ']' || character == '}')
                {
                    if (nestedDepth == 0) break;
                    nestedDepth--;
                    m_Index++;
                    continue;
                }
                if (nestedDepth == 0 && IsConditionalQuestion())
                {
                    nestedConditionals++;
                    m_Index++;
                    continue;
                }
                if (nestedDepth == 0 && character == ':')
                {
                    if (nestedConditionals == 0)
                    {
                        // An empty branch such as "c ? : x" is rejected before validation.
                        if (m_Index == start) throw Error("条件运算符真分支不能为空");
                        ExpressionValue skipped = ValidateSkippedExpression(start, m_Index, "条件运算符真分支");
                        m_Index++;
                        return skipped;
                    }
                    m_Index++;
                    nestedConditionals--;
                    continue;
                }
                m_Index++;
            }
            throw Error("条件运算符缺少匹配的冒号");
        }

        /// <summary>
        /// Skips the false branch of a true condition. Unlike the true branch, it ends before an
        /// unmatched ':' (which belongs to an enclosing conditional), a ',' or ';', or an unmatched
        /// closer, and it leaves that character unconsumed.
        /// </summary>
        private ExpressionValue SkipConditionalFalseBranch()
        {
            SkipWhitespace();
            int start = m_Index;
            int nestedDepth = 0;
            int nestedConditionals = 0;
            while (!IsEnd)
            {
                int tokenEnd = m_Index;
                if (TrySkipLiteralToken(m_Text, ref tokenEnd))
                {
                    m_Index = tokenEnd;
                    continue;
                }
                char character = Current;
                if (character == '(' || character == '[' || character == '{')
                {
                    nestedDepth++;
                    m_Index++;
                    continue;
                }
                if (character == ')' || character == ']' || character == '}')
                {
                    if (nestedDepth == 0) break;
                    nestedDepth--;
                    m_Index++;
                    continue;
                }
                if (nestedDepth == 0 && IsConditionalQuestion())
                {
                    nestedConditionals++;
                    m_Index++;
                    continue;
                }
                if (nestedDepth == 0 && character == ':')
                {
                    if (nestedConditionals == 0) break;
                    nestedConditionals--;
                    m_Index++;
                    continue;
                }
                if (nestedDepth == 0 && (character == ',' || character == ';')) break;
                m_Index++;
            }
            // A leftover nested count means an inner '?' never found its ':'.
            if (m_Index == start || nestedDepth != 0 || nestedConditionals != 0)
            {
                throw Error("条件运算符假分支不完整");
            }
            return ValidateSkippedExpression(start, m_Index, "条件运算符假分支");
        }

        /// <summary>
        /// Re-parses the skipped text with a syntax-only child parser that shares the context and
        /// budget. This reports syntax errors and returns the branch's value type. A
        /// FormatException is rethrown with the description as a prefix, so the message names which
        /// part was invalid.
        /// </summary>
        private ExpressionValue ValidateSkippedExpression(int start, int end, string description)
        {
            string skipped = m_Text.Substring(start, end - start).Trim();
            if (skipped.Length == 0) throw Error(description + "不能为空");
            try
            {
                return new ExpressionParser(m_Context, skipped, m_IncludeNonPublic,
                    true, m_Budget, m_LambdaLocals).ParseValueOnly();
            }
            catch (FormatException exception)
            {
                throw Error(description + "语法无效：" + exception.Message);
            }
        }

        /// <summary>
        /// A '?' counts as the conditional operator only when it is not followed by '?', '.' or
        /// '[', so "??", "?." and "?[" are excluded. The lookahead is bounded by m_End, not by the
        /// text length.
        /// </summary>
        private bool IsConditionalQuestion()
        {
            return !IsEnd && Current == '?' &&
                !(m_Index + 1 < m_End && (m_Text[m_Index + 1] == '?' ||
                    m_Text[m_Index + 1] == '.' || m_Text[m_Index + 1] == '['));
        }

        /// <summary>
        /// Uses an ordinal comparison limited to m_End, so a match never reads past the parser's
        /// window.
        /// </summary>
        private bool IsCurrent(string value)
        {
            return m_Index + value.Length <= m_End &&
                string.CompareOrdinal(m_Text, m_Index, value, 0, value.Length) == 0;
        }

        private ExpressionValue ParseTypeOf()
        {
            Expect('(');
            Type type = ParseTypeReference();
            Expect(')');
            // The result is the Type object itself, typed as System.Type.
            return ExpressionValue.FromValue(type, typeof(Type));
        }

        private ExpressionValue ParseDefaultValue()
        {
            Expect('(');
            Type type = ParseTypeReference();
            Expect(')');
            return CreateDefaultValue(type);
        }

        /// <summary>
        /// void has no default value. Value types get an instance from Activator.CreateInstance and
        /// reference types get null. In syntax-only mode only the type is recorded and no instance
        /// is created.
        /// </summary>
        private ExpressionValue CreateDefaultValue(Type type)
        {
            if (type == typeof(void))
            {
                throw Error("default运算符不能用于void类型");
            }
            if (m_SyntaxOnly)
            {
                return CreateSyntaxValue(type, null);
            }
            return ExpressionValue.FromValue(type.IsValueType ? Activator.CreateInstance(type) : null, type);
        }

        /// <summary>
        /// Parses a dotted name list in which each segment may carry generic arguments, a '?'
        /// suffix and empty "[]" suffixes. The name is checked before returning, and the result is
        /// the last segment's name, so "nameof(List&lt;int&gt;.Count)" yields "Count".
        /// </summary>
        private ExpressionValue ParseNameOf()
        {
            Expect('(');
            List<NameOfSegment> segments = new();
            do
            {
                string name = ReadIdentifier();
                Type[] genericArguments = ParseConstructedTypeArguments();
                bool nullable = false;
                int arrayCount = 0;
                SkipWhitespace();
                if (TryRead('?')) nullable = true;
                while (true)
                {
                    SkipWhitespace();
                    if (!TryRead('[')) break;
                    // Only empty brackets are accepted; each "[]" adds one array level.
                    Expect(']');
                    arrayCount++;
                }
                segments.Add(new NameOfSegment(name, genericArguments, nullable, arrayCount));
                SkipWhitespace();
            } while (TryRead('.'));
            Expect(')');
            ValidateNameOf(segments);
            return ExpressionValue.FromValue(segments[segments.Count - 1].Name, typeof(string));
        }

        /// <summary>
        /// Checks that a nameof path resolves. A plain first segment that names a context variable
        /// is used first; its type then anchors member lookup. Otherwise the longest dotted prefix
        /// that resolves to a type wins, and the remaining segments are looked up as members of it.
        /// </summary>
        private void ValidateNameOf(IReadOnlyList<NameOfSegment> segments)
        {
            Type current;
            int firstMember = 0;
            NameOfSegment first = segments[0];
            if (first.GenericArguments == null && !first.NullableSuffix && first.ArraySuffixCount == 0 &&
                m_Context.TryGetVariable(first.Name, out object value, out Type declaredType))
            {
                firstMember = 1;
                // A lone variable name needs no member check.
                if (segments.Count == 1) return;
                // A null value with no declared type gives no type to look members up on.
                if (value == null && declaredType == null)
                {
                    throw Error($"变量 {first.Name} 当前为null，无法验证其成员类型");
                }
                current = GetBindingType(ExpressionValue.FromValue(value, declaredType), m_IncludeNonPublic);
            }
            else
            {
                current = null;
                StringBuilder nameBuilder = new();
                // For "A.B.C" the candidates are tried as "A.B.C", then "A.B", then "A". A prefix
                // is skipped when any segment before its last carries generic, '?' or array
                // suffixes, because only the last segment of a type name may carry them.
                for (int start = segments.Count; start > 0; start--)
                {
                    bool unsupportedOwner = false;
                    for (int index = 0; index < start - 1; index++)
                    {
                        NameOfSegment owner = segments[index];
                        if (owner.GenericArguments != null || owner.NullableSuffix || owner.ArraySuffixCount > 0)
                        {
                            unsupportedOwner = true;
                            break;
                        }
                    }
                    if (unsupportedOwner) continue;

                    NameOfSegment typeSegment = segments[start - 1];
                    nameBuilder.Clear();
                    for (int index = 0; index < start; index++)
                    {
                        if (index > 0) nameBuilder.Append('.');
                        nameBuilder.Append(segments[index].Name);
                    }

                    // The generic arity is passed so that a generic definition such as List`1 can
                    // be found by name.
                    int typeArgumentCount = typeSegment.GenericArguments?.Length ?? 0;
                    Type resolvedType = ResolveTypeReference(nameBuilder.ToString(), typeArgumentCount);
                    if (resolvedType != null)
                    {
                        current = ConstructNameOfType(resolvedType, typeSegment);
                        firstMember = start;
                        break;
                    }
                }
                if (current == null)
                {
                    throw Error($"nameof找不到变量或类型“{first.Name}”");
                }
            }

            // Each segment after the resolved type or variable is looked up as a member of the
            // current type; the last argument marks the final segment.
            for (int index = firstMember; index < segments.Count; index++)
            {
                current = ResolveNameOfMember(current, segments[index], index == segments.Count - 1);
            }
        }

        /// <summary>
        /// Applies the segment's suffixes in a fixed order: generic arguments, then Nullable, then
        /// array levels, so "int?[]" becomes an array of Nullable&lt;int&gt;. A '?' on a reference
        /// type adds nothing.
        /// </summary>
        private Type ConstructNameOfType(Type type, NameOfSegment segment)
        {
            if (segment.GenericArguments != null)
            {
                // Generic arguments are only valid on an open generic definition with exactly that
                // many parameters.
                if (!type.IsGenericTypeDefinition || type.GetGenericArguments().Length != segment.GenericArguments.Length)
                {
                    throw Error($"类型 {type.FullName} 的泛型参数数量不匹配");
                }
                try
                {
                    // MakeGenericType throws ArgumentException when an argument breaks a
                    // constraint; that error is rethrown with the type name.
                    type = type.MakeGenericType(segment.GenericArguments);
                }
                catch (ArgumentException exception)
                {
                    throw Error($"无法构造泛型类型 {type.FullName}：{exception.Message}");
                }
            }
            if (segment.NullableSuffix && type.IsValueType)
            {
                // void and types that are already Nullable<T> cannot be wrapped in Nullable<T>
                // again.
                if (type == typeof(void) || Nullable.GetUnderlyingType(type) != null)
                {
                    throw Error($"类型 {type.FullName} 不能添加Nullable后缀");
                }
                type = typeof(Nullable<>).MakeGenericType(type);
            }
            for (int index = 0; index < segment.ArraySuffixCount; index++)
            {
                type = type.MakeArrayType();
            }
            return type;
        }
    }
}
