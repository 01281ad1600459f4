/*
 * Runs the Mongo wrapper as Program.Start connects it for GMTool, against a MongoServer on a local
 * port. Each test gets its own server and its own copy of the repository's Data, whose Mongo.json
 * points at that port. Start must come before any Mongo call. Pump then drives Program.Update on
 * the test thread until an ETTask completes, and Dispose closes the program, stops the server and
 * deletes the copy. The word filter test uses neither and only sets WordFilter.I's lists in
 * memory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ETHotfix;
using ETModel;
using MongoServerStub;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The Mongo wrapper as the start connects it for a GMTool process, against the MongoDB
    /// stand-in (stubs/MongoServer) on a port of its own.
    /// </summary>
    [Collection("Scene")]
    public class MongoTests : IDisposable
    {
        /// <summary>
        /// The server is created with port 0, and the port it actually binds is read back from Port
        /// when Mongo.json is written.
        /// </summary>
        private readonly MongoServer m_Server = new MongoServer(0);
        private readonly string m_Data;

        public MongoTests()
        {
            m_Server.Start();
            // The prefixed temp folder gives each test a separate copy.
            m_Data = Directory.CreateTempSubdirectory("mongo-test").FullName;
            CopyData(Path.Combine(TestHelper.RepoRoot, "Data"), m_Data);
            // serverSelectionTimeoutMS caps at 5000 ms how long the driver waits to find the
            // server.
            File.WriteAllText(Path.Combine(m_Data, "Mongo.json"),
                $"{{\"Url\":\"mongodb://127.0.0.1:{m_Server.Port}/?serverSelectionTimeoutMS=5000\",\"Admin\":\"manager\"}}");
        }

        private static void CopyData(string from, string to)
        {
            // Directories are made first so that every File.Copy has its target folder.
            foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dir.Replace(from, to));
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                File.Copy(file, file.Replace(from, to), true);
        }

        public void Dispose()
        {
            Program.Close();
            m_Server.Stop();
            Directory.Delete(m_Data, true);
        }

        private void Start()
        {
            Assert.True(Program.Start(new[] { "--AppType=GMTool", "--Data=" + m_Data }));
        }

        private static void Pump(ETTask task)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives the task at most 20 seconds of main-loop updates, sleeping 1 ms between them.
            while (!task.IsCompleted && watch.ElapsedMilliseconds < 20000)
            {
                Program.Update();
                Thread.Sleep(1);
            }
            Assert.True(task.IsCompleted);
            task.GetResult();
        }

        private static T Wait<T>(ETTask<T> task)
        {
            Pump(task);
            return task.GetResult();
        }

        private static ETTask Save(string type, string content, bool upsert = true)
        {
            // Filters on Type, so each Type holds one document that a later save replaces.
            return Mongo.Admin.ReplaceAsync<BlackWord>(v => v.Type == type, new BlackWord { Type = type, Content = content }, upsert);
        }

        [Fact]
        public void WordFilterCatchesBlackWordsAndPatterns()
        {
            WordFilter filter = WordFilter.I;
            // Words split on | and on line breaks, and "a.b" stays a literal word.
            filter.BanWord.Init("fraud|a.b\r\nscam");
            filter.RegexWord.Init("v[i1]agra");
            filter.RegexFraud.Init("");
            filter.BanName.Init("admin");
            filter.RegexName.Init("^gm\\d+$");

            // CheckWord returns false for blocked text, and the match ignores case.
            Assert.False(filter.CheckWord("this is FRAUD"));
            Assert.False(filter.CheckWord("a scam"));
            Assert.False(filter.CheckWord("buy v1agra"));
            Assert.True(filter.CheckWord("axb"));          // a word is literal, not a pattern
            Assert.True(filter.CheckWord("hello"));
            Assert.True(filter.CheckWord("admin"));        // names have their own lists
            // BanName matches inside a longer name and ignores case.
            Assert.False(filter.CheckName("the_Admin"));
            Assert.False(filter.CheckName("gm12"));
            // The pattern is anchored at both ends, so a trailing letter passes.
            Assert.True(filter.CheckName("gm12x"));

            // Null clears the pattern list.
            filter.RegexWord.Init(null);
            Assert.True(filter.CheckWord("viagra"));
            // A malformed pattern throws. ThrowsAny also accepts exception types derived from
            // ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => new RegexFilter().Init("(unclosed"));
        }

        [Fact]
        public void BlackWordSavedThroughTheWrapperIsUsedAfterRestart()
        {
            Start();
            Pump(Save("BanWords", "foo|bar"));
            // The MongoServer outlives the close, so the saved document is still there after the
            // next Start.
            Program.Close();

            Start();
            List<BlackWord> texts = Wait(Mongo.Admin.FindManyAsync<BlackWord>(Mongo.Filter<BlackWord>().Empty));
            // Exactly one document comes back: the one saved before the restart.
            BlackWord text = Assert.Single(texts);
            WordFilter.I.BanWord.Init(text.Content);
            Assert.False(WordFilter.I.CheckWord("a bar b"));
            Assert.True(WordFilter.I.CheckWord("hello"));
        }

        [Fact]
        public void StandInMatchesTheFiltersTheWrapperSends()
        {
            Start();
            Pump(Save("BanWords", "a"));
            Pump(Save("BanNames", "b"));
            Pump(Save("RegexWords", "c"));
            Pump(Save("BanNames", "b2"));                  // replaces the BanNames document
            Pump(Save("RegexNames", "d", upsert: false));  // no match and no upsert: nothing

            List<BlackWord> all = Wait(Mongo.Admin.FindManyAsync<BlackWord>(Mongo.Filter<BlackWord>().Empty));
            // Documents come back in insertion order, with the BanNames document replaced where it
            // stood.
            Assert.Equal(new[] { "BanWords:a", "BanNames:b2", "RegexWords:c" }, all.Select(v => v.Type + ":" + v.Content));

            List<BlackWord> some = Wait(Mongo.Admin.FindManyAsync<BlackWord>(Mongo.Filter<BlackWord>().Eq(v => v.Content, "b2")));
            Assert.Equal("BanNames", Assert.Single(some).Type);
            Assert.Empty(Wait(Mongo.Admin.FindManyAsync<BlackWord>(Mongo.Filter<BlackWord>().Eq(v => v.Type, "RegexNames"))));
        }

        [Fact]
        public void DBProxyUnloadWaitsForOperationsInFlight()
        {
            Start();
            ETTask<List<BlackWord>> find = Mongo.Admin.FindManyAsync<BlackWord>(Mongo.Filter<BlackWord>().Empty);
            // Unload is requested while the find is still pending, and neither finishes until the
            // loop is pumped.
            ETTask unload = Mongo.DBProxy.Unload();
            Assert.False(find.IsCompleted);
            Assert.False(unload.IsCompleted);
            Pump(unload);
            // Finishing the unload has also finished the find.
            Assert.True(find.IsCompleted);
        }
    }
}
