using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ETModel;

namespace ETServer.Tests
{
    /// <summary>
    /// A game server started in this process as the start does it (ETHotfix registered, the
    /// role's components on Game.Scene, so Redis connected to the redis-server of Data/Redis.json);
    /// Wait runs the main loop until a task is done. Dispose closes it.
    /// </summary>
    public sealed class DataScene : IDisposable
    {
        public DataScene()
        {
            Program.ReadsStandardInput = false;
            if (!Program.Start(new[] { "--AppType=Game", "--Data=" + Path.Combine(TestHelper.RepoRoot, "Data") }))
                throw new InvalidOperationException("the start failed");
        }

        public static T Wait<T>(ETTask<T> task)
        {
            Wait((ETTask)task);
            return task.GetResult();
        }

        public static void Wait(ETTask task)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!task.IsCompleted)
            {
                if (watch.ElapsedMilliseconds > 10000)
                    throw new TimeoutException("the task did not finish");
                Program.Update();
                Thread.Sleep(1);
            }
            task.GetResult();
        }

        public void Dispose()
        {
            Program.Close();
        }
    }

    /// <summary>
    /// Domains and records of each kind over first-commit records where there are (LodeEns,
    /// GameWorldProfile), standing in for the role and guild models.
    /// </summary>
    public class TestRole : Role
    {
        public new readonly TestRoleRecord Record;

        public readonly TestLodes Lodes;

        public TestRole(long guid) : base(guid)
        {
            Record = new TestRoleRecord(this);
            Lodes = new TestLodes(this);
        }
    }

    public class TestRoleRecord : IRoleObject
    {
        public override string DataKey => "r1";

        public TestRoleRecord(DDomain domain) : base(domain, null)
        {
        }
    }

    public class TestLodes : IRoleContainer
    {
        public override string DataKey => "c1";

        public TestLodes(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => LodeEns.Create(this, index, db, isDirty);
    }

    public class TestLegion : Legion
    {
        public readonly TestLegionRecord Record;

        public TestLegion(string key, bool isReplica) : base(0)
        {
            DomainKey = key;
            Record = new TestLegionRecord(this, isReplica);
        }
    }

    public class TestLegionRecord : ILegionObject
    {
        public override string DataKey => "g1";

        public TestLegionRecord(DDomain domain, bool isReplica) : base(domain, null, isReplica)
        {
        }
    }
}

namespace ETServer.Tests
{
    public class TestGameplay : GameplayDomain
    {
        public static string Key = "testgameplay";

        public readonly TestGameplayRecord Profile;

        public TestGameplay() : base(Key)
        {
            Profile = new TestGameplayRecord(this);
        }
    }

    public class TestGameplayRecord : AGameplayObject
    {
        public override string DataKey => "p1";

        public TestGameplayRecord(DDomain domain) : base(domain, null, false)
        {
        }
    }
}
