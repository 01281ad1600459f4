/*
 * Drives the game console through ReplTestConsole, whose Run feeds lines in order to one session
 * and returns the last line's output. Lines with ! or !! go to the reflection evaluator, # lines
 * are directives and plain lines run as C# script. Variables and usings last across Run calls on
 * one console. The last test drives a real server process over standard input.
 */
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// One test a console job, each typing lines into the console's dispatch.
    /// </summary>
    [Collection("Scene")]
    public class ReplConsoleTests
    {
        [Fact]
        public void ExpressionPrintsResultAndTypeAndAwaitsETTask()
        {
            ReplTestConsole console = new ReplTestConsole();
            // 2 + 4 + 6 = 12, plus Math.Max(1, 2), gives 14, printed with its runtime type.
            Assert.Equal("14 (System.Int32)", console.Run("!new List<int> { 1, 2, 3 }.Select(x => x * 2).Sum() + Math.Max(1, 2)"));
            // An ETTask result is awaited and its value is printed, not the task.
            Assert.Equal("true (System.Boolean)", console.Run("!Game.Scene.GetComponent<TimerComponent>().WaitAsync(1)"));
            // A misspelt member gets close names as suggestions.
            Assert.Contains("可能的成员：Name", console.Run("!Game.Scene.Nme"));
        }

        [Fact]
        public void DoubleBangReachesNonPublicMembers()
        {
            ReplTestConsole console = new ReplTestConsole();
            Assert.Contains("不存在公开成员 m_Components", console.Run("!Game.Scene.m_Components"));
            // A single ! refuses the non-public field; !! resolves it.
            Assert.Equal("true (System.Boolean)", console.Run("!!Game.Scene.m_Components.ContainsKey(typeof(ConsoleComponent))"));
        }

        [Fact]
        public void UsingsVariablesAndTopLevelIfKeepSessionState()
        {
            ReplTestConsole console = new ReplTestConsole();
            Assert.Contains("找不到类型“StringBuilder”", console.Run("!new StringBuilder(\"ab\").Length"));
            // After the using, the same line binds StringBuilder.
            Assert.Equal("2 (System.Int32)", console.Run("!using System.Text", "!new StringBuilder(\"ab\").Length"));
            Assert.Contains("  System.Text", console.Run("!usings"));
            Assert.Equal("1 (System.Int32)", console.Run("!var x = 5", "!if (x > 3) x = 1; else x = 2;", "!x"));
            // x is 1 from the previous call, so the else sets 2: variables outlive a Run call.
            Assert.Equal("2 (System.Int32)", console.Run("!if (x > 3) x = 1; else x = 2;", "!x"));
        }

        [Fact]
        public void ExtensionsDirectiveListsApplicableExtensionMethods()
        {
            ReplTestConsole console = new ReplTestConsole();
            string output = console.Run("#extensions(typeof(List<int>), Sum)");
            Assert.StartsWith("类型 System.Collections.Generic.List<System.Int32> 的适用扩展方法（11个）", output);
            Assert.Contains("System.Linq.Enumerable.Sum(this System.Collections.Generic.IEnumerable<System.Int32> source)", output);
        }

        [Fact]
        public void ScriptKeepsItsVariablesFromOneRunToTheNext()
        {
            ReplTestConsole console = new ReplTestConsole();
            // A plain-line declaration stays visible to the next script line.
            Assert.Equal("6 (System.Int32)", console.Run("int a = 5;", "a + 1"));
        }

        [Fact]
        public void ScriptLineKeepsTheTimeAndLengthLimits()
        {
            ReplTestConsole console = new ReplTestConsole();
            console.Console.Options.MaxExecutionMilliseconds = 200;
            Stopwatch watch = Stopwatch.StartNew();
            // With a 200 ms limit the 5-second delay is cut off, and the stopwatch shows the
            // answer came well before the delay would end.
            Assert.StartsWith("REPL执行超时（已运行", console.Run("await System.Threading.Tasks.Task.Delay(5000);"));
            Assert.True(watch.ElapsedMilliseconds < 4000);
            console.Console.Options.MaxExpressionLength = 5;
            // The script "1 + 2 + 3" is 9 characters against a limit of 5.
            Assert.Equal("脚本长度 9 超过限制 5。", console.Run("1 + 2 + 3"));
        }

        [Fact]
        public void HelpListsTheCommands()
        {
            ReplTestConsole console = new ReplTestConsole();
            string help = console.Run("help");
            Assert.Contains("#extensions(目标[, 名称模式[, 是否非公开]])", help);
            Assert.Contains("!using 命名空间", help);
            Assert.Contains("不带前缀的行作为C#脚本执行", help);
        }

        [Fact]
        public void ServerConsoleReadsStandardInputAndStopsAtItsEnd()
        {
            StringBuilder output = new StringBuilder();
            using Process process = TestHelper.StartServer("--AppType=Game", output);
            // An empty line, an incomplete expression and a full one; closing input ends the
            // console loop so the process can exit.
            process.StandardInput.WriteLine("");
            process.StandardInput.WriteLine("!1 +");
            process.StandardInput.WriteLine("!6 * 7");
            process.StandardInput.Close();
            Assert.True(process.WaitForExit(30000), output.ToString());
            // The unbounded WaitForExit also waits for redirected output to be read, so the text
            // is complete before it is checked.
            process.WaitForExit();
            // The start's own log lines run beside the console (a Game alone waits for its
            // Manager): the console's output is read without them.
            string text = output.ToString();
            // Removes lines that start with a time stamp and level, leaving the console's answers
            // and prompts.
            string console = Regex.Replace(text, @"\d\d:\d\d:\d\d\.\d+ [A-Z]+ .*\n", "");
            Assert.Contains("反射REPL预检的表达式解析失败：缺少表达式", console);
            Assert.Contains("Game> 42 (System.Int32)", console);
            Assert.Contains("publish AppUnload", text);
            Assert.Equal(0, process.ExitCode);
        }
    }
}
