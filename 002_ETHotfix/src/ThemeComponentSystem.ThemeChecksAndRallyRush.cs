/*
 * Holds validation helpers for theme requests, plus the RallyRush betting request. Each Check
 * method returns null when the request may proceed. Otherwise it returns a RetCode string,
 * checking expiry first so that a missing or ended theme always gives Activity_Over.
 * Theme_RallyRush runs one of these checks, then rebalances the role's bet coins against the
 * number of non-zero picks. It then copies the bets into the theme and into the shared
 * RallyRushModule record.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        /// <summary>
        /// Gates a display-theme battle on chapter cond. A missing chapter, or one still inside its
        /// unlock delay, returns string.Empty rather than null, so callers can tell it apart from
        /// success. Example: with a delay of 3600, the chapter stays blocked until theme.StartTime
        /// + 3600.
        /// </summary>
        public static string CheckDisplayBattle(this ThemeComponent self, Role role, ThemeDisplay theme, int cond)
        {
            if (theme == null || theme.IsExpired())
            {
                return RetCode.Activity_Over;
            }
            // A theme that HeroDrillRules maps is a skin trial. It must pass its own condition
            // check, and it skips the no-repeat rule below.
            bool skinTrial = HeroDrillRules.Mapping(theme.ID) != null;
            if (skinTrial && !HeroDrillRules.IsSkinTrialCondition(theme, cond))
            {
                return RetCode.Data_Error;
            }
            var config = theme.GetConfig();
            ThemeChapterConfigCategory category = config.GetCategory2<ThemeChapterConfigCategory>();
            var chapter = category.GetConfig(cond);
            if (chapter == null)
            {
                return string.Empty;
            }
            var chapterNo = theme.ProgValue;
            // A chapter that is already finished may be replayed only if its config marks it
            // Repeat.
            if (!skinTrial && ThemeDisplay.FinishFlag.Check(theme, cond) && !chapter.Repeat)
            {
                return RetCode.Activity_NoRepeatChapter;
            }
            int delay = category.GetUnlockDelay(chapter.Chapter);
            if (delay > 0 && DateMgr.Game.Now < theme.StartTime + delay)
            {
                return string.Empty;
            }
            return null;
        }
        /// <summary>
        /// Display rewards are refused for skin-trial themes and for numbers that have no bonus.
        /// </summary>
        public static string CheckGetDisplayReward(this ThemeComponent self, Role role, Theme theme, int no)
        {
            if (theme == null || theme.IsExpired())
            {
                return RetCode.Activity_Over;
            }
            if (HeroDrillRules.Mapping(theme.ID) != null)
            {
                return RetCode.Data_Error;
            }
            if (!theme.HasBonus(no))
            {
                return RetCode.Data_Error;
            }
            return null;
        }
        public static string CheckSetFavorPass(this ThemeComponent self, Theme theme, int index)
        {
            if (theme == null || theme.IsExpired())
            {
                return RetCode.Activity_Over;
            }
            // index must lie in 0 to MaxLoops - 1. Example: with MaxLoops 3, index 3 gives
            // Data_Error.
            if (index < 0 || index >= theme.GetCategory().MaxLoops)
            {
                return RetCode.Data_Error;
            }
            // The setting can only be changed while the role has not joined. Any participation
            // returns the already-bonused code.
            if (!theme.DidNotJoin())
            {
                return RetCode.Theme_Favor_Pass_Bonused;
            }
            return null;
        }
        /// <summary>
        /// Applies the same three checks, in the same order, as CheckSetFavorPass.
        /// </summary>
        public static string CheckSetFavorHeroGrade(this ThemeComponent self, Theme theme, int index)
        {
            if (theme == null || theme.IsExpired())
            {
                return RetCode.Activity_Over;
            }
            if (index < 0 || index >= theme.GetCategory().MaxLoops)
            {
                return RetCode.Data_Error;
            }
            if (!theme.DidNotJoin())
            {
                return RetCode.Theme_Favor_Pass_Bonused;
            }
            return null;
        }
        public static string CheckRedPacketSend(this ThemeComponent self, Role role, Theme theme, int packetId, int rangeId)
        {
            if (theme == null || theme.IsExpired())
            {
                return RetCode.Activity_Over;
            }
            // Range 3 requires the role to belong to a legion. The sender must also be able to pay
            // one packetId item.
            if (rangeId == 3 && string.IsNullOrEmpty(role.Legion.Guid))
            {
                return RetCode.Legion_NotJoin;
            }
            if (!role.CheckCost(packetId, 1))
            {
                return RetCode.NotEnough_Item;
            }
            return null;
        }
        public static string CheckRedPacketReward(this ThemeComponent self, Role role, Theme theme)
        {
            if (theme == null || theme.IsExpired())
            {
                return RetCode.Activity_Over;
            }
            // Claims are capped at 10 per day. With 10 daily claims already made, the request is
            // refused.
            if (role.Daily.RedPacketDailyTimes >= 10)
            {
                return RetCode.Data_Error;
            }
            return null;
        }
        public static string CheckThemeBossStart(this ThemeComponent self, ThemeBoss theme, bool isSweep)
        {
            if (theme == null || theme.IsExpired())
            {
                return RetCode.Activity_Over;
            }
            int maxTimes = theme.GetMaxTimes();
            int useTimes = theme.BattleUse;
            int remaining = maxTimes - useTimes;
            // Example: with maxTimes 3 and BattleUse 3, remaining is 0 and the challenge is
            // refused. The sweep check runs only after this one.
            if (remaining <= 0)
            {
                // 每日挑战次数已用完
                return RetCode.Daily_Boss_Challenged;
            }
            // A sweep also needs a positive BossStep. A normal challenge ignores BossStep.
            if (isSweep && theme.BossStep <= 0)
            {
                // 没有可用于扫荡的次数
                return RetCode.Daily_Boss_CantSweep;
            }
            return null;
        }

        /// <summary>
        /// Grants the group bonus once every number in the group is bonused. A group with BonusId
        /// of zero or less grants nothing.
        /// </summary>
        private static void TryBonusGroup(Role role, Theme theme, IThemeHandler handler, (int BonusId, int From, int To, int Step) group, int no)
        {
            if (group.BonusId <= 0)
            {
                return;
            }
            bool allBonused = true;
            // Visits From, From+Step, and so on up to To. Example: From 1, To 5, Step 2 checks 1,
            // 3 and 5.
            for (int i = group.From; i <= group.To; i += group.Step)
            {
                // no counts as bonused even if it is not yet marked, so claiming the last missing
                // slot completes the group.
                if (i != no && !theme.IsBonused(i))
                {
                    allBonused = false;
                    break;
                }
            }
            if (allBonused)
            {
                handler.DoBonus(role, group.BonusId);
            }
        }

        /// <summary>
        /// The handler must exist and have a Timer before anything is validated, and the list is
        /// checked before any state changes.
        /// </summary>
        public static async ETTask<DData> Theme_RallyRush(this ThemeComponent self, Role role, DData args)
        {
            int themeId = args.QueryInt("id");
            RallyRush theme = role.GetTheme<RallyRush>(themeId);
            var handler = self.GetHandler<Theme_RallyRush>(themeId);
            if (handler == null || handler.Timer == null)
            {
                return ResponseUtil.CommonError(RetCode.Data_Error);
            }
            var array = args.QueryIntArray("list", false);
            var error = CheckRallyRushEasy(self, role, theme, handler.Timer, array);
            if (error != null)
            {
                return ResponseUtil.CommonError(error);
            }
            // pick counts the non-zero entries of the submitted list.
            var betttings = new FragmentArray32(array, 4);
            var pick = betttings.GetNonZeroCount();
            var votes = theme.DailyTimes;
            // When the pick count changes, pick, BetCoin and SeniorBetCoin are redistributed so
            // that they still sum to spent. The first six picks draw on BetCoin. Example:
            // DailyTimes 3 and a total bet coin of 5 give spent 8. With pick 4, BetCoin becomes 2
            // and SeniorBetCoin 2. With pick 7, BetCoin becomes 0 and SeniorBetCoin 1.
            if (pick != votes)
            {
                var spent = votes + theme.GetTotalBetCoin();
                if (pick >= 6)
                {
                    theme.BetCoin = 0;
                    theme.SeniorBetCoin = spent - pick;
                }
                else
                {
                    theme.BetCoin = 6 - pick;
                    theme.SeniorBetCoin = spent - 6;
                }
                theme.DailyTimes = pick;
            }
            // The bets are written both into the role's theme and into the module's per-role
            // record, keeping the two in step.
            RallyRush.Bettings.Copy(theme, ref betttings);
            var betting = self.GetModule<RallyRushModule>("RallyRush");
            betting.SetBetting(role, theme, array);
            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }
    }
}
