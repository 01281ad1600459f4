/*
 * Types evaluator lines into a ReplTestConsole and compares the printed value and runtime type
 * with what C# itself gives. Multi-line cases rely on variables surviving from line to line in one
 * console. Error cases check message text, and limit cases change the console's Options between
 * lines.
 */
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The rules of the console's expression evaluator and its error paths, line by line as typed.
    /// </summary>
    [Collection("Scene")]
    public class ReplParserTests
    {
        /// <summary>
        /// 59 + 5 + 1000 = 1064. 3000000000 is too big for int, so it takes uint as in C#.
        /// {12,5:D3} pads 012 to width 5. In the $$ raw string only double braces interpolate, so
        /// {x} stays text.
        /// </summary>
        [Theory]
        [InlineData("!0x3b + 0b101 + 1_000", "1064 (System.Int32)")]
        [InlineData("!3000000000", "3000000000 (System.UInt32)")]
        [InlineData("!1L << 40", "1099511627776 (System.Int64)")]
        [InlineData("!1.5f * 2", "3 (System.Single)")]
        [InlineData("!0.1m + 0.2m", "0.3 (System.Decimal)")]
        [InlineData("!'\\u0041'", "'A' (System.Char)")]
        [InlineData("!\"a\\tb\".Length", "3 (System.Int32)")]
        [InlineData("!@\"a\\b\"\"c\"", "\"a\\b\"c\" (System.String)")]
        [InlineData("!\"\"\"a \"b\" c\"\"\"", "\"a \"b\" c\" (System.String)")]
        [InlineData("!$\"{12,5:D3}|{\"x\"}|{{}}\"", "\"  012|x|{}\" (System.String)")]
        [InlineData("!$$\"\"\"{{1 + 1}}{x}\"\"\"", "\"2{x}\" (System.String)")]
        public void LiteralsReadAsCSharpReadsThem(string line, string expected)
        {
            Assert.Equal(expected, new ReplTestConsole().Run(line));
        }

        /// <summary>
        /// + binds tighter than &lt;&lt;, so (1 + 6) &lt;&lt; 1 = 14. An int shift count is masked
        /// to 5 bits, so 1 &lt;&lt; 33 = 2. Bytes add as int, giving 260, and negating a uint
        /// widens to long. 3 + 3 + 3.5 = 9.5. checked overflow comes back as an error with its
        /// position.
        /// </summary>
        [Theory]
        [InlineData("!1 + 2 * 3 << 1", "14 (System.Int32)")]
        [InlineData("!1 << 33", "2 (System.Int32)")]
        [InlineData("!(byte)250 + (byte)10", "260 (System.Int32)")]
        [InlineData("!-(uint)5", "-5 (System.Int64)")]
        [InlineData("!7 / 2 + 7 % 4 + 7 / 2.0", "9.5 (System.Double)")]
        [InlineData("!ConsoleColor.Red | ConsoleColor.Blue", "Magenta (System.ConsoleColor)")]
        [InlineData("!unchecked(int.MaxValue + 1)", "-2147483648 (System.Int32)")]
        [InlineData("!checked(int.MaxValue + 1)", "运算符“+”的数值类型无法转换，位置：24，表达式：checked(int.MaxValue + 1)")]
        [InlineData("!1 == 1.0", "true (System.Boolean)")]
        [InlineData("!TimeSpan.FromSeconds(1) + TimeSpan.FromSeconds(2)", "00:00:03 (System.TimeSpan)")]
        [InlineData("!(Id: 1, Level: 2).Level", "2 (System.Int32)")]
        [InlineData("!new[] { 1, 2, 3, 4 }[1..^1]", "[2, 3] (System.Int32[])")]
        [InlineData("!new int[2, 2] { { 1, 2 }, { 3, 4 } }[1, 0]", "3 (System.Int32)")]
        public void OperatorsFollowCSharpPrecedenceAndPromotion(string line, string expected)
        {
            Assert.Equal(expected, new ReplTestConsole().Run(line));
        }

        [Fact]
        public void ShortCircuitsAndSwitchArmsLeaveTheOtherBranchUnrun()
        {
            ReplTestConsole console = new ReplTestConsole();
            // Each right side below would remove the only element, so a final Count of 1 proves
            // none of them ran.
            console.Run("!var list = new List<int> { 1 }");
            Assert.Equal("false (System.Boolean)", console.Run("!false && list.Remove(1)"));
            Assert.Equal("true (System.Boolean)", console.Run("!list.Count == 1 || list.Remove(1)"));
            Assert.Equal("\"a\" (System.String)", console.Run("!1 switch { 1 => \"a\", _ => list.Remove(1).ToString() }"));
            Assert.Equal("1 (System.Int32)", console.Run("!list.Count"));
        }

        [Fact]
        public void AssignmentsConvertToTheTargetAndDeclarationsKeepTheirType()
        {
            ReplTestConsole console = new ReplTestConsole();
            // 250 + 10 = 260 is converted back to byte by the compound assignment and wraps to 4.
            // A declared long stays long after assigning 7.
            Assert.Equal("4 (System.Byte)", console.Run("!byte b = (byte)250", "!b += 10", "!b"));
            Assert.Equal("7 (System.Int64)", console.Run("!long big = 5", "!big = 7", "!big"));
            Assert.Contains("赋值转换失败：无法将赋值转换为变量 i 的声明类型 System.Int32", console.Run("!int i = \"x\""));
            Assert.Equal("\"two\" (System.String)", console.Run("!var (_, second) = (1, \"two\")", "!second"));
            // Capacity goes 10, then 11 after ++, then 16 after += 5, through property get and
            // set.
            Assert.Equal("16 (System.Int32)", console.Run("!var sb = new System.Text.StringBuilder { Capacity = 10 }", "!sb.Capacity++", "!sb.Capacity += 5", "!sb.Capacity"));
            // Postfix yields the old value: 16 + 1 = 17, and c becomes 2.
            Assert.Equal("17 (System.Int32)", console.Run("!var c = 1", "!sb.Capacity + c++"));
            // l[0]++ makes 6, so 2 + 6 - 2 = 6.
            Assert.Equal("6 (System.Int32)", console.Run("!var l = new List<int> { 5 }", "!l[0]++", "!c + l[0] - 2"));
            Assert.Contains("暂不支持var独立Lambda", console.Run("!var f = x => x"));
        }

        [Fact]
        public void NullCoalescingAssignmentRunsItsRightSideOnlyForNull()
        {
            ReplTestConsole console = new ReplTestConsole();
            // kept is not null, so the right side with its Remove never runs.
            console.Run("!var list = new List<int> { 1 }", "!string kept = \"k\"", "!kept ??= list.Remove(1).ToString()");
            Assert.Equal("1 (System.Int32)", console.Run("!list.Count"));
            // For the null string, Remove(1) runs and returns true, and that text is assigned.
            Assert.Equal("\"True\" (System.String)", console.Run("!string empty = null", "!empty ??= list.Remove(1).ToString()", "!empty"));
            Assert.Equal("0 (System.Int32)", console.Run("!list.Count"));
        }

        [Fact]
        public void SwitchExpressionsMatchPatternsInOrder()
        {
            ReplTestConsole console = new ReplTestConsole();
            // Arms are tried in order. 7 fails < 0 and matches the and-pattern. "abc" is not an
            // int, fails the length guard with 3 and takes the third arm.
            Assert.Equal("\"small\" (System.String)", console.Run("!7 switch { < 0 => \"neg\", > 0 and < 10 => \"small\", _ => \"big\" }"));
            Assert.Equal("3 (System.Int32)", console.Run("!(object)\"abc\" switch { int n => n, string text when text.Length > 5 => 0, string text => text.Length, _ => -1 }"));
            // When no arm matches, the answer carries the switch exception's message.
            Assert.Contains("Unmatched value was 5", console.Run("!5 switch { 1 => \"one\" }"));
        }

        [Fact]
        public void BindingFailuresNameTheCandidatesAndWhyTheyFailed()
        {
            ReplTestConsole console = new ReplTestConsole();
            // Overload failures list each candidate with its reason: an argument type mismatch by
            // position, a wrong count, or a tie. A missing method gets close names.
            string mismatch = console.Run("!Math.Max(\"a\", 1)");
            Assert.StartsWith("反射REPL预检的重载绑定失败：找不到匹配参数的公开方法 System.Math.Max；候选：", mismatch);
            Assert.Contains("第1个参数类型不匹配，实际为 System.String", mismatch);
            Assert.Contains("ETModel.Component.GetComponent(System.Type type)（参数数量不匹配）", console.Run("!Game.Scene.GetComponent()"));
            Assert.Contains("存在无法确定的重载；并列候选：", console.Run("!Console.WriteLine(null)"));
            Assert.Contains("不存在名为 Appendd 的公开方法。可能的方法：Append", console.Run("!new System.Text.StringBuilder().Appendd(1)"));
        }

        [Fact]
        public void TopLevelIfRefusesWhatItCannotRunAndDropsPatternVariables()
        {
            ReplTestConsole console = new ReplTestConsole();
            // A top-level if takes one statement and needs a bool condition.
            Assert.Contains("顶层if暂不支持代码块", console.Run("!if (true) { }"));
            Assert.Contains("条件必须返回bool", console.Run("!if (1) Console.WriteLine();"));
            console.Run("!object o = \"s\"");
            // A pattern variable is refused under || but usable under && inside the body, and it
            // is gone afterwards. Since o is by then a string, the int pattern fails and the else
            // runs.
            Assert.Contains("不支持逻辑或||", console.Run("!if (o is string str || true) o = 1;"));
            Assert.Equal("\"s!\" (System.String)", console.Run("!if (o is string str && str.Length == 1) o = str + \"!\";", "!o"));
            Assert.Contains("找不到变量或类型“str”", console.Run("!str"));
            Assert.Equal("\"else\" (System.String)", console.Run("!if (o is int number) o = number; else o = \"else\";", "!o"));
        }

        [Fact]
        public void LimitsStopOversizedCommands()
        {
            ReplTestConsole console = new ReplTestConsole();
            // Setting 0 turns the length check off, so the longer lines that follow reach the
            // other limits.
            console.Console.Options.MaxExpressionLength = 5;
            Assert.Equal("反射REPL表达式长度 9 超过限制 5。", console.Run("!1 + 2 + 3"));
            console.Console.Options.MaxExpressionLength = 0;
            console.Console.Options.MaxCollectionElements = 2;
            Assert.Contains("集合元素数量超过限制 2", console.Run("![1, 2, 3]"));
            console.Console.Options.MaxParseDepth = 3;
            // Four nested parentheses go past a depth of 3.
            Assert.Contains("表达式递归深度超过限制 3", console.Run("!((((1))))"));
            console.Console.Options.MaxOutputLength = 10;
            // Output is cut to 10 characters (the quote and nine x) and ends with an ellipsis.
            Assert.Equal("\"xxxxxxxxx…", console.Run("!new string('x', 50)"));
            console.Console.Options.MaxExecutionMilliseconds = 50;
            // A 50 ms limit stops the 5000 ms timer wait.
            Assert.StartsWith("REPL执行超时（已运行", console.Run("!Game.Scene.GetComponent<TimerComponent>().WaitAsync(5000)"));
        }

        [Fact]
        public void LambdaBlocksComputeLocalsConditionsAndMemberWrites()
        {
            ReplTestConsole console = new ReplTestConsole();
            // h(5): s is 6, then 8, and 8 > 3 returns 8. h(0): s is 1, then 3, which is not > 3,
            // so it returns 0.
            console.Run("!Func<int, int> h = v => { var s = 0; s = v + 1; s += 2; if (s > 3) { return s; } else { return 0; } }");
            Assert.Equal("8 (System.Int32)", console.Run("!h(5)"));
            Assert.Equal("0 (System.Int32)", console.Run("!h(0)"));
            // 3 << 2 = 12, minus 1 gives 11, typed long throughout.
            Assert.Equal("11 (System.Int64)", console.Run("!Func<long, long> k = n => { long t = n; t <<= 2; t -= 1; return t; }", "!k(3)"));
            Assert.Equal("25 (System.Int32)", console.Run("!Action<System.Text.StringBuilder> grow = b => { b.Capacity = 20; b.Capacity += 5; }",
                "!var target = new System.Text.StringBuilder()", "!grow(target)", "!target.Capacity"));
            // record(0) returns before adding anything. record(10) adds 10, awaits the timer, then
            // adds 11, and the task is awaited before the next line reads hits.
            Assert.Equal("[10, 11] (System.Collections.Generic.List<System.Int32>)", console.Run("!var hits = new List<int>()",
                "!Func<int, ETTask> record = async v => { if (v <= 0) return; hits.Add(v); await Game.Scene.GetComponent<TimerComponent>().WaitAsync(1); hits.Add(v + 1); }",
                "!record(0)", "!record(10)", "!hits"));
            // An await inside an if condition is refused, and the message names await.
            Assert.Contains("await", console.Run("!Func<int, ETTask> bad = async v => { if (await Game.Scene.GetComponent<TimerComponent>().WaitAsync(1)) return; }"));
        }

        [Fact]
        public void ParenthesizedAwaitContinuesTheChainButNotAfterShortCircuits()
        {
            ReplTestConsole console = new ReplTestConsole();
            // A parenthesized await can be followed by a member call; after ?: it is refused and
            // the line must be split in two.
            Assert.Equal("\"True\" (System.String)", console.Run("!(await Game.Scene.GetComponent<TimerComponent>().WaitAsync(1)).ToString()"));
            Assert.Contains("请拆分为两条指令", console.Run("!(await Game.Scene.GetComponent<TimerComponent>().WaitAsync(1)) ? 1 : 2"));
        }

        [Fact]
        public void GenericOverloadsOfOneArityStayApart()
        {
            // The indexed Select overload is chosen: 1*0 + 2*1 + 3*2 = 8.
            Assert.Equal("8 (System.Int32)", new ReplTestConsole().Run("!Enumerable.Select(new[] { 1, 2, 3 }, (x, i) => x * i).Sum()"));
        }

        [Fact]
        public void AGenericTypeWinsOverTheNonGenericTypeOfItsName()
        {
            // ETTask<int> binds to the generic type and its awaited 5 prints. Tuple<int, int> also
            // binds to the generic type, though a non-generic Tuple shares the name.
            Assert.Equal("5 (System.Int32)", new ReplTestConsole().Run("!ETTask<int>.FromResult(5)"));
            Assert.Equal("true (System.Boolean)", new ReplTestConsole().Run("!System.Tuple<int, int>.ReferenceEquals(null, null)"));
        }

        [Fact]
        public void ConsoleLinesOutsideTheExpressionsAreRoutedOrRefused()
        {
            ReplTestConsole console = new ReplTestConsole();
            // A blank line prints nothing, and unknown directives or a replmode outside 0 to 2 are
            // refused. In the default mode a bare line goes to the script compiler, whose CS1733
            // error returns as text.
            Assert.Equal("", console.Run("   "));
            Assert.Equal("未知指令 #nothing，输入help查看指令。", console.Run("#nothing"));
            Assert.Equal("#replmode的参数必须是0、1或2。", console.Run("#replmode(3)"));
            Assert.Contains("error CS1733", console.Run("a +"));
            try
            {
                // In mode 1 a bare line still gives 3; in mode 2 it reaches a non-public member as
                // !! does. The finally restores mode 0 even if an assertion throws.
                Assert.Equal("3 (System.Int32)", console.Run("#replmode(1)", "1 + 2"));
                Assert.Equal("true (System.Boolean)", console.Run("#replmode(2)", "Game.Scene.m_Components.Count > 0"));
            }
            finally
            {
                console.Run("#replmode(0)");
            }
        }
    }
}
