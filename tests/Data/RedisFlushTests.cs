/*
 * Runs flushes end to end: each test starts a game server in this process through DataScene,
 * writes domains to the redis-server with FlushAsync, and reads them back through fresh objects
 * built on the same keys. Keys carry random parts so runs don't meet each other's data, and
 * finally blocks remove what was written. Role records go to the USER database, legion, server and
 * gameplay records to COMMON, and a replica legion writes nothing. Sharing the "Scene" collection
 * with ConfigTests keeps the two classes from using the global scene at the same time.
 */
using System;
using System.Collections.Generic;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// Flushes go through the Redis_*Flush handlers of ETHotfix to the real redis-server.
    /// </summary>
    [Collection("Scene")]
    public class RedisFlushTests
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits without hyphens.
        /// </summary>
        private static string NewKey(string kind) => "test" + kind + ":" + Guid.NewGuid().ToString("N");

        [Fact]
        public void ChangedFieldsAreStoredAndLoadBackEqual()
        {
            using DataScene scene = new DataScene();
            // A random positive guid gives the role its own key; a throwaway TestRole is built
            // before the try so the finally block knows that key even if the test fails early.
            long roleGuid = Random.Shared.NextInt64(1, long.MaxValue);
            string roleKey = new TestRole(roleGuid).DomainKey, legionKey = NewKey("legion"), replicaKey = NewKey("legion"), serverKey = NewKey("server");
            try
            {
                TestRole role = new TestRole(roleGuid);
                role.Record.SetInt("lv", 12);
                role.Record.Set("ids", new List<long> { 5, 9000000000 });
                LodeEns lode = (LodeEns)role.Lodes.New("3", new DData());
                lode.EntryHero = new long[] { 7, 8 };
                TestLegion legion = new TestLegion(legionKey, false);
                legion.Record.SetString("name", "guild");
                TestLegion replica = new TestLegion(replicaKey, true);
                replica.Record.SetString("name", "copy");
                ServerDomain server = new ServerDomain(serverKey);
                GameWorldProfile profile = new GameWorldProfile(server);
                profile.OpenTime = 1745164800;
                profile.AreaTrainLevel = new[] { 1, 2 };

                // Each domain flushes in turn and reports true once written.
                foreach (DDomain domain in new DDomain[] { role, legion, replica, server })
                    Assert.True(DataScene.Wait(domain.FlushAsync()));

                TestRole loadedRole = new TestRole(roleGuid);
                // Restore takes the data LoadAsync read; TestRole creates its records in the
                // constructor, so restoring fills them.
                loadedRole.Restore(DataScene.Wait(loadedRole.LoadAsync()));
                Assert.Equal(12, loadedRole.Record.GetInt("lv"));
                Assert.Equal(new List<long> { 5, 9000000000 }, loadedRole.Record.GetLongList("ids"));
                // The entry stored under index "3" is found by the int 3, and restoring does not
                // mark it dirty.
                LodeEns loadedLode = loadedRole.Lodes.Query<LodeEns>(3);
                Assert.Equal(3, loadedLode.ID);
                Assert.Equal(new long[] { 7, 8 }, loadedLode.EntryHero);
                Assert.False(loadedLode.IsDirty);

                // The legion record is in COMMON only, not in USER.
                Assert.Equal("guild", DataScene.Wait(Redis.COMMON.LoadDDataAsync(RedisConst.GenerateKey(legionKey, "g1"))).QueryString("name"));
                Assert.Null(DataScene.Wait(Redis.USER.LoadDDataAsync(RedisConst.GenerateKey(legionKey, "g1"))));
                // The replica legion, built with isReplica true, left nothing in the store despite
                // its change.
                Assert.Null(DataScene.Wait(Redis.COMMON.LoadDDataAsync(RedisConst.GenerateKey(replicaKey, "g1"))));

                ServerDomain loadedServer = new ServerDomain(serverKey);
                // The profile is attached to the new server domain before Restore, and its loaded
                // values are read through it afterwards.
                GameWorldProfile loadedProfile = new GameWorldProfile(loadedServer);
                loadedServer.Restore(DataScene.Wait(loadedServer.LoadAsync()));
                Assert.Equal(1745164800, loadedProfile.OpenTime);
                Assert.Equal(new[] { 1, 2 }, loadedProfile.AreaTrainLevel);
            }
            finally
            {
                // The replica key needs no removal since nothing was written there.
                foreach (string key in new[] { RedisConst.GenerateKey(roleKey, "r1"), RedisConst.GenerateKey(roleKey, "c1") })
                    DataScene.Wait(Redis.USER.SafeRemoveKeyAsync(key));
                foreach (string key in new[] { RedisConst.GenerateKey(legionKey, "g1"), RedisConst.GenerateKey(serverKey, "p1") })
                    DataScene.Wait(Redis.COMMON.SafeRemoveKeyAsync(key));
            }
        }
    
        [Fact]
        public void RemovalsDefaultsAndClearReachTheStoreAndLoadingRestoresADomain()
        {
            using DataScene scene = new DataScene();
            long roleGuid = Random.Shared.NextInt64(1, long.MaxValue);
            string roleKey = new TestRole(roleGuid).DomainKey;
            // The static key is set before any TestGameplay is built, so every instance in this
            // test, including the one Create makes, uses the random key.
            TestGameplay.Key = NewKey("gameplay");
            try
            {
                TestRole role = new TestRole(roleGuid);
                role.Record.SetInt("lv", 12);
                role.Record.SetInt("keep", 1);
                // CompareSetLong stores 5 now; setting 0 later removes t from the stored record.
                role.Record.CompareSetLong("t", 5);
                role.Lodes.New("3", new DData());
                role.Lodes.New("4", new DData());
                Assert.True(DataScene.Wait(role.FlushAsync()));
                // A successful flush leaves nothing dirty.
                Assert.Null(role.Record.ExportToSync());

                // Removals by key, by default value and from the container all reach the store, as
                // the loaded keys below show.
                role.Record.Remove("lv");
                role.Record.CompareSetLong("t", 0);
                role.Lodes.Remove("3");
                Assert.True(DataScene.Wait(role.FlushAsync()));
                DData stored = DataScene.Wait(role.LoadAsync());
                Assert.Equal(new[] { "keep" }, stored.QueryData("r1").Keys);
                Assert.Equal(new[] { "4" }, stored.QueryData("c1").Keys);

                TestGameplay gameplay = new TestGameplay();
                gameplay.Profile.SetInt("state", 2);
                // The first flush is left pending: while it runs IsSaving is true and a second
                // FlushAsync answers false, yet the first still succeeds.
                ETTask<bool> first = gameplay.FlushAsync();
                Assert.True(gameplay.IsSaving);
                Assert.False(DataScene.Wait(gameplay.FlushAsync()));
                Assert.True(DataScene.Wait(first));
                // Create builds the domain under TestGameplay.Key and loads it.
                TestGameplay loaded = DataScene.Wait(GameplayDomain.Create<TestGameplay>());
                Assert.Equal(2, loaded.Profile.GetInt("state"));

                // Clear followed by a flush empties the stored domain, so loading finds no keys.
                loaded.Clear();
                Assert.True(DataScene.Wait(loaded.FlushAsync()));
                Assert.Equal(0, DataScene.Wait(loaded.LoadAsync()).Count);
            }
            finally
            {
                foreach (string key in new[] { RedisConst.GenerateKey(roleKey, "r1"), RedisConst.GenerateKey(roleKey, "c1") })
                    DataScene.Wait(Redis.USER.SafeRemoveKeyAsync(key));
                // The gameplay domain wrote only its profile key.
                DataScene.Wait(Redis.COMMON.SafeRemoveKeyAsync(RedisConst.GenerateKey(TestGameplay.Key, "p1")));
            }
        }
    }
}
