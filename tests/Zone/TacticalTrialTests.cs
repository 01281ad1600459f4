/*
 * These tests build a temporary copy of Data/Theme with one extra pool row, one theme row and a
 * one-row activity config, then start a zone on that copy. They check the open trial's profile
 * version, its 250 robot seats on board 1995, the info replies, and a battle settlement. Each test
 * deletes its copy in finally, after the using block has disposed the zone.
 */
using System;
using System.IO;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The zone side of the tactical trial (英雄争锋): a copy of the repo's Data/Theme with one
    /// tactical trial theme open since an hour ago for a week (its pool row names the handler
    /// Theme_TacticalTrial, so the zone's ZoneThemeComponent makes a ZTheme_TacticalTrial for it).
    /// </summary>
    [Collection("Scene")]
    public class TacticalTrialTests
    {
        /// <summary>
        /// Pool is the Id of the added ThemePoolConfig row, and ThemeId's row points to it as its
        /// ThemeId.
        /// </summary>
        private const int Pool = 9301;

        private const int ThemeId = 9302;

        private static string MakeTheme(long start)
        {
            string theme = Path.Combine(TestHelper.RepoRoot, "Data", "Theme");
            string copy = Path.Combine(Path.GetTempPath(), "tactical-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            foreach (string file in Directory.GetFiles(theme))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            // Append strips the shipped JSON array's closing bracket and adds the row as the last
            // element. For example, "[ {x} ]" becomes "[ {x},\n{row}\n]".
            string Append(string file, string row) => File.ReadAllText(Path.Combine(theme, file)).TrimEnd().TrimEnd(']') + ",\n" + row + "\n]";
            File.WriteAllText(Path.Combine(copy, "ThemePoolConfig.bytes"), Append("ThemePoolConfig.bytes",
                $@"{{ ""Id"": {Pool}, ""Name"": ""TacticalTrial"", ""Entity"": ""TacticalTrial"", ""Handler"": ""Theme_TacticalTrial"", ""Step"": 1, ""StepUnit"": ""Day"" }}"));
            // StartTime is written as yyyyMMddHHmmss game-time text with a Duration of 7, so the
            // theme is already open at start.
            File.WriteAllText(Path.Combine(copy, "ThemesConfig.bytes"), Append("ThemesConfig.bytes",
                $@"{{ ""Id"": {ThemeId}, ""Name"": ""TacticalTrial"", ""ThemeId"": {Pool}, ""RefConfig"": 1, ""StartTime"": ""{DateMgr.Game.GetTimeDesc(start, "yyyyMMddHHmmss")}"", ""Duration"": 7 }}"));
            // The activity config is replaced as a whole with a single row: group 1, hero 1, robot
            // level 5.
            File.WriteAllText(Path.Combine(copy, "TacticalTrialActivityConfig.bytes"), @"[ { ""Id"": 1, ""Group"": 1, ""Hero"": 1, ""RobotLevel"": 5 } ]");
            return copy;
        }

        [Fact]
        public void TheOpenTrialSeatsItsRobotsAndAnswersAMemberOfThisRunOnly()
        {
            long start = DateMgr.Game.Now - 3600;
            string theme = MakeTheme(start);
            try
            {
                using ZoneFixture zone = new ZoneFixture(("Theme", theme), "tacticaltrial");
                var handler = SingleComponent<ZoneThemeComponent>.Instance.GetHandler<ZTheme_TacticalTrial>(ThemeId);
                // The handler reaches Begin asynchronously, so its state is pumped. Once it is in
                // Begin, its Version equals start.
                Assert.True(NetFixture.Pump(() => handler.Domain.Profile.State == ThemeTacticalTrialState.Begin));
                Assert.Equal(start, handler.Domain.Profile.Version);
                // Ranks 1 through 250 are all filled, and rank 250 holds the robot guid built from
                // 250.
                IRankEntry[] seats = ZoneFixture.Wait(Api.Rank.QueryRangeAsync(1995, ThemeId, 1, 250, start)).ToArray();
                Assert.Equal(250, seats.Length);
                Assert.Equal(DestinyArenaConfig.BuildDestinyArenaRobotGuid(250), seats[249].Guid);

                DData info = ZoneFixture.Send(IMSGID.CMD_G2CS_TACTICAL_TRIAL_INFO, new DData("id", ThemeId, "guid", "a", "version", start));
                // "a" has never fought, so its rank is 0 and the reply echoes start as its
                // version.
                Assert.Equal(0, info.QueryInt("rank"));
                Assert.Equal(start, info.QueryLong("version"));
                // A request with an older version or with another theme id is answered
                // Activity_Over.
                Assert.Equal("Activity_Over", ZoneFixture.Send(IMSGID.CMD_G2CS_TACTICAL_TRIAL_INFO, new DData("id", ThemeId, "guid", "a", "version", start - 1)).QueryString(ResponseUtil.ErrorKey));
                Assert.Equal("Activity_Over", ZoneFixture.Send(IMSGID.CMD_G2CS_TACTICAL_TRIAL_INFO, new DData("id", ThemeId + 1, "guid", "a", "version", start)).QueryString(ResponseUtil.ErrorKey));
            }
            finally
            {
                // The copy is deleted only after the zone's Data links into it have been disposed.
                Directory.Delete(theme, true);
            }
        }

        /// <summary>
        /// The battle itself needs the robots' defence teams (their icons come from hero heads the
        /// shipped FigureItemConfig lacks), so the fight is entered as CMD_G2CS_TACTICAL_TRIAL_BATTLE
        /// leaves it: both sides marked in battle at its time.
        /// </summary>
        [Fact]
        public void AWonBattleTakesTheRobotsSeatAndCannotBeSettledTwice()
        {
            // another start than the other test's: the board it changes is kept in Redis by its start
            long start = DateMgr.Game.Now - 7200;
            string theme = MakeTheme(start);
            try
            {
                using ZoneFixture zone = new ZoneFixture(("Theme", theme), "tacticaltrial");
                var handler = SingleComponent<ZoneThemeComponent>.Instance.GetHandler<ZTheme_TacticalTrial>(ThemeId);
                Assert.True(NetFixture.Pump(() => handler.Domain.Profile.State == ThemeTacticalTrialState.Begin));
                string robot = DestinyArenaConfig.BuildDestinyArenaRobotGuid(250);
                int time = DateMgr.Game.Now;
                // The settlement reports a win by "a", starting from rank 0, against the robot at
                // rank 250, at time.
                DData settlement = new DData("id", ThemeId, "version", start, "guid", "a", "enemy", robot, "oldRank", 0, "targetRank", 250, "battleTime", time, "win", true);
                // With no battle marks in place, the settlement is refused as Battle_NotMatch.
                Assert.Equal("Battle_NotMatch", ZoneFixture.Send(IMSGID.CMD_G2CS_TACTICAL_TRIAL_RESULT, settlement).QueryString(ResponseUtil.ErrorKey));
                // Both sides are marked with the same battle time that the settlement carries, as
                // the battle command would leave them.
                handler.Domain.InBattleDict["a"] = time;
                handler.Domain.InBattleDict[robot] = time;

                DData result = ZoneFixture.Send(IMSGID.CMD_G2CS_TACTICAL_TRIAL_RESULT, settlement);
                // The win gives "a" rank 250 and a best of 250. The robot is removed from the
                // board and both battle marks are cleared.
                Assert.Equal(250, result.QueryInt("rank"));
                Assert.Equal(250, result.QueryInt("best"));
                Assert.Equal("a", ZoneFixture.Wait(Api.Rank.QueryAsync(1995, ThemeId, 250, start, true)).Guid);
                Assert.Null(ZoneFixture.Wait(Api.Rank.QueryAsync(1995, ThemeId, robot, start, false)));
                Assert.Empty(handler.Domain.InBattleDict);
                // Sending the same settlement again fails, because the marks it needs are gone.
                Assert.Equal("Battle_NotMatch", ZoneFixture.Send(IMSGID.CMD_G2CS_TACTICAL_TRIAL_RESULT, settlement).QueryString(ResponseUtil.ErrorKey));
            }
            finally
            {
                Directory.Delete(theme, true);
            }
        }
    }
}
