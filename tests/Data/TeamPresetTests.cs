/*
 * Checks how TeamPresetConflictResult takes, sorts and flags conflict items, and how
 * TeamPresetOrder.TryGetMove finds the indexes for moving a preset id. Item always uses PresetId 1
 * and casts a plain int to the conflict code. Add refuses null, code 0, and any item whose code,
 * team, slot and unit match one already held, whatever its severity. Sort puts Block before
 * Warning before Tip, then orders by team, slot, code and unit.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    public class TeamPresetTests
    {
        // The first commit names no conflict code but None; the checks give their own values.
        private static TeamPresetConflictItem Item(int code, TeamPresetConflictSeverity severity, int team, int slot = 0, long unit = 0) =>
            new TeamPresetConflictItem { Code = (TeamPresetConflictCode)code, Severity = severity, PresetId = 1, TeamIndex = team, Slot = slot, UnitIid = unit };

        [Fact]
        public void ConflictsListHighestSeverityFirstAndPresetsReorder()
        {
            TeamPresetConflictResult result = new TeamPresetConflictResult();
            result.AddRange(new[]
            {
                Item(1, TeamPresetConflictSeverity.Tip, 0),
                Item(2, TeamPresetConflictSeverity.Block, 2),
                Item(3, TeamPresetConflictSeverity.Warning, 1),
                Item(4, TeamPresetConflictSeverity.Block, 1),
            });
            result.Sort();
            // Codes 4 and 2 are both Block, and 4 leads because its team 1 comes before team 2.
            // Warning code 3 and Tip code 1 follow.
            Assert.Equal(new[] { 4, 2, 3, 1 }, result.Items.Select(i => (int)i.Code));
            Assert.True(result.HasBlock && result.HasWarning && result.HasTip);

            List<long> ids = new List<long> { 10, 20, 30 };
            // 30 sits at index 2 and 10 at index 0, which gives source 2 and target 0.
            Assert.True(TeamPresetOrder.TryGetMove(ids, 30, 10, out int source, out int target));
            Assert.Equal((2, 0), (source, target));
        }

        [Fact]
        public void ConflictsDropNoneAndDuplicatesAndSortByTeamSlotCodeUnit()
        {
            TeamPresetConflictResult result = new TeamPresetConflictResult();
            Assert.False(result.Add(null));
            Assert.False(result.Add(Item(0, TeamPresetConflictSeverity.Block, 0)));
            Assert.True(result.Add(Item(5, TeamPresetConflictSeverity.Warning, 1, 2, 9)));
            // This has the same code, team, slot and unit as the item just added, so it is refused
            // even though its severity is Block. That is why HasBlock later stays false.
            Assert.False(result.Add(Item(5, TeamPresetConflictSeverity.Block, 1, 2, 9)));
            result.Add(Item(5, TeamPresetConflictSeverity.Warning, 1, 2, 3));
            result.Add(Item(4, TeamPresetConflictSeverity.Warning, 1, 2, 9));
            result.Add(Item(6, TeamPresetConflictSeverity.Warning, 1, 1, 9));
            result.Add(Item(7, TeamPresetConflictSeverity.Warning, 0, 5, 9));
            result.Sort();
            // All items are Warning, so team 0 leads. In team 1, slot 1 comes before slot 2;
            // within slot 2, code 4 comes before code 5, and unit 3 before unit 9.
            Assert.Equal(new[] { (7, 9L), (6, 9L), (4, 9L), (5, 3L), (5, 9L) }, result.Items.Select(i => ((int)i.Code, i.UnitIid)));
            Assert.False(result.HasBlock);
            Assert.False(result.HasTip);

            List<long> ids = new List<long> { 10, 20, 10 };
            // 10 sits at indexes 0 and 2, and source comes back as 2.
            Assert.True(TeamPresetOrder.TryGetMove(ids, 10, 20, out int source, out _));
            Assert.Equal(2, source);
            // TryGetMove returns false when both ids are the same and when either id is not in the
            // list.
            Assert.False(TeamPresetOrder.TryGetMove(ids, 10, 10, out _, out _));
            Assert.False(TeamPresetOrder.TryGetMove(ids, 0, 20, out _, out _));
            Assert.False(TeamPresetOrder.TryGetMove(ids, 10, 40, out _, out _));
        }
    }
}
