/*
 * ExportToSync hands out only the keys changed since the previous export and then forgets them,
 * answering null when nothing changed. Setting a field to its default drops it from the stored
 * data and exports the key with a null value, and containers export added, changed and removed
 * entries by index. The second test covers per-id counters packed by FragmentValue, bit flags on a
 * maze node and a boolean set on a team.
 */
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The record rules the flush rests on, through first-commit records.
    /// </summary>
    public class DirtyRecordTests
    {
        [Fact]
        public void OnlyRealChangesAreExportedAndDefaultsAreDropped()
        {
            GameWorldProfile profile = new GameWorldProfile(new ServerDomain("s1"), new DData("p3", 7));
            // p3 = 7 came from the loaded data, so nothing is dirty yet.
            Assert.Null(profile.ExportToSync());
            // Writing 0 to an absent field and 7 to one already holding 7 changes nothing, so
            // there is still no export.
            profile.OpenTime = 0;
            profile.TrialTowerSingle = 7;
            Assert.Null(profile.ExportToSync());

            profile.OpenTime = 100;
            profile.TrialTowerSingle = 0;
            // The real change is exported under the stored key p1, while setting TrialTowerSingle
            // to 0 drops p3 from the DB and exports it as a null entry.
            DData dirty = profile.ExportToSync();
            Assert.Equal(100L, dirty.QueryLong("p1"));
            Assert.True(dirty.ContainsKey("p3") && dirty.Query("p3") == null);
            Assert.False(profile.DB.ContainsKey("p3"));
            // The export cleared the dirty set.
            Assert.Null(profile.ExportToSync());

            TestRole role = new TestRole(1);
            // A new entry is dirty from the start, so its index is exported.
            LodeEns lode = (LodeEns)role.Lodes.New("5", new DData("lv", 2));
            Assert.Equal(new[] { "5" }, role.Lodes.ExportToSync().Keys);
            lode.Level = 3;
            // Removing an index that was never there records nothing.
            role.Lodes.Remove("9");
            DData changed = role.Lodes.ExportToSync();
            Assert.False(changed.ContainsKey("9"));
            Assert.Equal(3, changed.QueryData("5").QueryInt("lv"));
            // Refresh replaces the entry's data outright: only p1 remains, with lv gone.
            lode.Refresh(new DData("p1", 1), false);
            Assert.Equal(new[] { "p1" }, lode.DB.Keys);
            role.Lodes.Remove("5");
            // Removing a present entry exports its index, after which nothing is left to export.
            Assert.True(role.Lodes.ExportToSync().ContainsKey("5"));
            Assert.Null(role.Lodes.ExportToSync());
        }

        [Fact]
        public void PackedCountersAndFlagsKeepEachIdApartWithinTheirBits()
        {
            GameChargeProfile charge = new GameChargeProfile(new ServerDomain("s1"));
            FragmentValue fund = GameChargeProfile.FundTower;
            // FundTower keeps one bounded counter per id on the profile: 4000 + 500 stops at 4095,
            // and 7 - 10 stops at 0.
            fund.Set(charge, 1, 4000);
            fund.Set(charge, 2, 7);
            fund.Add(charge, 1, 500);
            fund.Sub(charge, 2, 10);
            fund.Add(charge, 6, 3);
            Assert.Equal(4095, fund.Get(charge, 1));
            Assert.Equal(0, fund.Get(charge, 2));
            Assert.Equal(3, fund.Get(charge, 6));
            // FundChapter is another FragmentValue on the same profile and sees none of these
            // writes.
            Assert.Equal(0, GameChargeProfile.FundChapter.Get(charge, 1));
            Assert.False(fund.IsEmpty(charge, 6));
            // Clear returns the id to empty.
            fund.Clear(charge, 6);
            Assert.True(fund.IsEmpty(charge, 6));

            // The node is built without a container; flags 3 and 40 are set and flag 2 stays
            // clear.
            MazeNodeEns node = new MazeNodeEns(null, "1", new DData());
            node.SetShopFlag(3);
            node.SetShopFlag(40);
            Assert.True(node.CheckShopFlag(3) && node.CheckShopFlag(40));
            Assert.False(node.CheckShopFlag(2));
            // After these two flags, the int array under key "0a" holds two elements.
            Assert.Equal(2, node.GetIntArray("0a").Length);

            TeamEns team = new TeamEns(null, "1", new DData());
            TeamEns.ReinforcementsSet.Set(team, 1, true);
            TeamEns.ReinforcementsSet.Set(team, 2, true);
            TeamEns.ReinforcementsSet.Set(team, 4, true);
            // Ids 1, 2 and 4 are set: three are true within 4, the first unset id is 3, and with
            // the extra argument 4 the answer becomes 5.
            Assert.Equal(3, TeamEns.ReinforcementsSet.TotalTrue(team, 4));
            Assert.Equal(3, TeamEns.ReinforcementsSet.FirstFalse(team, 4));
            Assert.Equal(5, TeamEns.ReinforcementsSet.FirstFalse(team, 4, 4));
            TeamEns.ReinforcementsSet.Set(team, 2, false);
            // Clearing 2 makes it the first unset id.
            Assert.Equal(2, TeamEns.ReinforcementsSet.FirstFalse(team, 4));
        }
    }
}
