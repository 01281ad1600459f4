/*
 * Server-side precondition checks for themed activity actions such as draws, extra-attempt
 * purchases, game starts and finishes, wishes, exchanges and bets. Each check returns null when
 * the action may go ahead, an ErrorCode string for a specific refusal, or string.Empty for some
 * refusals. Checks run top to bottom, and the first failure is returned. Most begin with the same
 * null-or-expired theme guard, then apply join-time cutoffs, attempt counters, fixed per-attempt
 * diamond prices or item costs through Role. CheckGoldfishStart and the wheel checks build on
 * CheckGoldfishPractice and CheckThemeWheelState, and a few small MergeBigWatermelon helpers read
 * or write per-prop counters on the theme.
 */
namespace ETHotfix;

public static partial class ThemeComponentSystem
{
    /// <summary>
    /// Allows starting a carnival dungeon level. A level below the theme's current chapter
    /// (ProgValue2) is only allowed when that chapter's config is marked Repeat. For example, with
    /// ProgValue2 = 5 and level = 3, a non-repeatable chapter 5 is refused with
    /// Activity_NoRepeatChapter.
    /// </summary>
    static public string CheckCarnivalDungeonStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.CarnivalDungeon theme, int level)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        var config = theme.GetConfig();
        var category = config.GetCategory2<ThemeChapterConfigCategory>();
        var chapterConfig = category.GetConfig(theme.ProgValue2);
        // A chapter with no config row yields string.Empty rather than a specific error code.
        if (chapterConfig is null)
            return string.Empty;
        var chapter = theme.ProgValue2;
        if (chapter > level)
        {
            if (!chapterConfig.Repeat)
                return ErrorCode.Activity_NoRepeatChapter;
        }
        return null;
    }
    /// <summary>
    /// This check gates on IsOpening() instead of IsExpired(), so a theme that has not opened yet
    /// is also refused with Activity_Over.
    /// </summary>
    static public string CheckFireworksDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.FireworksDraw theme, int num)
    {
        if (theme is null || !theme.IsOpening())
            return ErrorCode.Activity_Over;
        // Draw count is limited to 1 through 10 per request before the item cost is checked.
        if (num < 1 || 10 < num)
            return ErrorCode.Data_Error;
        var config = theme.GetConfig();
        return role.CheckCostX(config.GetItem(), num);
    }
    /// <summary>
    /// Buying extra goldfish attempts costs 50 diamonds each, with at most 10 bought over the
    /// theme's life.
    /// </summary>
    static public string CheckGoldfishBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Goldfish theme, int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;
        // The cap check comes before the sign check. With BuyTimes = 7, times = 4 fails because 4
        // > 3, while times = 3 passes on to the cost check for 150 diamonds. A zero or negative
        // times always passes this line and is caught by the next one.
        if (times > 10 - theme.BuyTimes)
            return ErrorCode.Activity_NoBuyTimes;
        if (times <= 0)
            return ErrorCode.Data_Error;
        var diamond = times * 50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;
        return null;
    }
    /// <summary>
    /// Shared gate for goldfish play. Expired themes, and calls at or past the join limit time, are
    /// refused.
    /// </summary>
    static public string CheckGoldfishPractice(this ETModel.ThemeComponent self, ETModel.Goldfish theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;
        return null;
    }
    /// <summary>
    /// Runs the practice gate first and returns its result unchanged if it is not null. Then it
    /// requires JoinTimes to still be below GetMaxTimes().
    /// </summary>
    static public string CheckGoldfishStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Goldfish theme)
    {
        var errorCode = self.CheckGoldfishPractice(theme);
        if (null != errorCode)
            return errorCode;
        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;
        return null;
    }
    /// <summary>
    /// Validates a submitted goldfish result without any theme state. The score must equal a
    /// weighted sum of the three catch counts in nums. The total catch must fit what the elapsed
    /// time allows. The time must match 60 plus a bonus derived from nums[2].
    /// </summary>
    static public string CheckGoldfishFinish(int score, float time, int[] nums, bool earlyFinish = false)
    {
        // time must lie in [60, 360], or in [0, 360] when earlyFinish is set. The negated
        // comparisons also turn down a NaN time, because every comparison with NaN is false.
        if (score < 0 || nums is null || nums.Length != 3 || !(time >= (earlyFinish ? 0 : 60)) || !(time <= 360f))
            return ErrorCode.Data_Error;

        // Counts fish kinds whose GoldfishKinds entry is non-negative, looking at no more than
        // GoldfishFishCount entries and the array's own length.
        var activeFishKinds = 0;
        for (var i = 0; i < ThemeComponentSystem.GoldfishFishCount && i < CommonConfig.GoldfishKinds.Length; i++)
            if (CommonConfig.GoldfishKinds[i] >= 0)
                activeFishKinds++;

        var minRespawnTicks = System.Math.Min(
            CommonConfig.GoldfishRespawnTicks[0],
            System.Math.Min(CommonConfig.GoldfishRespawnTicks[1], CommonConfig.GoldfishRespawnTicks[2]));
        // A non-positive respawn interval is refused here because it is the divisor below. More
        // than 10 of kind 2 is refused outright.
        if (minRespawnTicks <= 0 || nums[2] > 10)
            return ErrorCode.Data_Error;

        // Number of spawn waves that fit the elapsed time, computed with integer division. For
        // instance, if time * MergeBigWatermelonScoreRateGraceSeconds truncates to 600 and
        // minRespawnTicks is 100, the result is 1 + 599 / 100 = 6 waves. Each wave can hold one
        // fish of every active kind.
        var redistributionWaves = 1L + System.Math.Max(0L, (long)(time * MergeBigWatermelonScoreRateGraceSeconds) - 1L) / minRespawnTicks;
        var maxFishCount = activeFishKinds * redistributionWaves;
        var fishCount = 0L;
        var positiveScore = 0L;
        for (var i = 0; i < nums.Length; i++)
        {
            if (nums[i] < 0)
                return ErrorCode.Data_Error;

            fishCount += nums[i];
            // fishCount is cumulative and every entry is non-negative, so this bound ends up
            // applying to the total catch. A kind whose weight is zero or less must have a count
            // of zero.
            if (fishCount > maxFishCount || CommonConfig.GoldfishKindWeights[i] <= 0 && nums[i] > 0)
                return ErrorCode.Data_Error;

            // Points per fish by kind index: index 0 earns 10, index 1 earns GoldfishTickRate, and
            // index 2 earns 15. The long arithmetic keeps large counts from overflowing the sum.
            var reward = i == 2 ? 15 : i == 1 ? GoldfishTickRate : 10;
            positiveScore += (long)nums[i] * reward;
        }

        // nums[2] is already at most 10, so this bonus is at most 30 in practice. For nums = {2,
        // 0, 4}, the bonus is 12 and minimumFinishTime is 72.
        var cappedBigWatermelonBonus = System.Math.Min(nums[2] * 3L, 300L);
        var minimumFinishTime = 60 + cappedBigWatermelonBonus;
        // Continuing nums = {2, 0, 4}: score must be 2*10 + 0 + 4*15 = 80. A normal finish needs
        // time == 72 exactly, while an early finish needs time <= 72.
        if ((int)score != positiveScore
            || (earlyFinish ? time > minimumFinishTime : time != minimumFinishTime))
            return ErrorCode.Data_Error;

        return null;
    }
    /// <summary>
    /// A non-positive num yields string.Empty. Otherwise the role must hold num of the theme's
    /// configured item.
    /// </summary>
    static public string CheckHalloweenDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.HalloweenDraw theme,int num)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if(num <= 0)
            return string.Empty;
        var config = theme.GetConfig();
        return role.CheckCostX(config.GetItem(), num);
    }
    /// <summary>
    /// Boss relay extra attempts cost 200 diamonds each, with BuyTimes + times capped at 3. For
    /// example, BuyTimes = 2 with times = 2 is refused.
    /// </summary>
    static public string CheckBossRelayBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.BossRelayBattle theme, int times = 1)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (times <= 0)
            return ErrorCode.Data_Error;
        if (theme.BuyTimes + times > 3)
            return ErrorCode.Activity_NoBuyTimes;
        var diamond = times * 200;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;
        return null;
    }
    /// <summary>
    /// Allows a boss relay battle only while JoinTimes is below GetMaxTimes().
    /// </summary>
    static public string CheckBossRelayBattle(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.BossRelayBattle theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;
        return null;
    }
    /// <summary>
    /// Lucky code rewards are checked in this order: already claimed, or an index with no task
    /// config, yields string.Empty. Then CanJoin() must pass, and only then the task must be
    /// finished.
    /// </summary>
    static public string CheckLuckyCodeExchange(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ThemeLuckyCode theme,int index)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (theme.IsTaskBonused(index))
            return string.Empty;
        var config = theme.GetTaskConfig(index);
        if(config is null)
            return string.Empty;
        if (!theme.CanJoin())
            return ErrorCode.Theme_LuckyCode_Limit;
        if (!theme.IsTaskFinish(index))
            return ErrorCode.Activity_NotFinish;
        return null;
    }
    // 雪夜愿望服务器检查
    static public string CheckIceSnowWish(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.IceSnowWish theme, int id)
    {
        // Wishes that CheckBonusLock reports for this id are refused with a charge-unlock error
        // before the config is looked at.
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (theme.CheckBonusLock(id))
            return ErrorCode.Theme_IceSnow_ChargeUnlock;

        var hasLock = false;
        // The category can hold either IceSnowWishConfig or HalloweenWishConfig rows, so both
        // types are probed for HasLock. Any other row type, or a missing row, leaves hasLock
        // false.
        if (theme.GetCategory().Get(id) is IceSnowWishConfig config) hasLock = config.HasLock;
        else if (theme.GetCategory().Get(id) is HalloweenWishConfig config1) hasLock = config1.HasLock;
        if (hasLock)
            return ErrorCode.Theme_IceSnow_CantCancel;

        // The selection-capacity check only applies when CheckBonusSelect(id) is false. It then
        // refuses once the selected count has reached GetSelectBonusCount(). When
        // CheckBonusSelect(id) is true, the count is not checked at all.
        if (!theme.CheckBonusSelect(id) && theme.GetSelectBonusCount() <= theme.GetSelectedCount())
            return ErrorCode.Theme_IceSnow_NoSelectCount;
        return null;
    }
    /// <summary>
    /// Maps a unit id to its dodge ball stat array by finding its position in
    /// CommonConfig.DodgeBallHero. Positions 0, 1 and 2 map to DodgeBallHero1, DodgeBallHero2 and
    /// DodgeBallHero3. An id that is not found, or that only matches at position 3 or later, gives
    /// null.
    /// </summary>
    static public float[] GetDoDgeUnitData(this ETModel.ThemeComponent self, int unitId)
    {
        for(var i = 0; i < CommonConfig.DodgeBallHero.Length; ++i)
        {
            if(CommonConfig.DodgeBallHero[i] == unitId)
            {
                if (i == 0)
                    return CommonConfig.DodgeBallHero1;

                if (i == 1)
                    return CommonConfig.DodgeBallHero2;

                if (i == 2)
                    return CommonConfig.DodgeBallHero3;
            }
        }
        return null;
    }
    /// <summary>
    /// Same purchase rule as the other mini-games: open theme, before the join limit time, at least
    /// one, at most 10 bought in total, 50 diamonds each.
    /// </summary>
    static public string CheckDodgeBallBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DodgeBall theme, int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (times <= 0)
            return ErrorCode.Data_Error;

        if (theme.BuyTimes + times > 10)
            return ErrorCode.Activity_NoBuyTimes;

        var diamond = times*50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;

        return null;
    }
    static public string CheckDodgeBallStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DodgeBall theme, int no)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        // no is an index into CommonConfig.DodgeBallHero and must lie in [0, Length). The same
        // index range is what GetDoDgeUnitData can resolve to stats for its first three positions.
        if(no < 0 || no >= CommonConfig.DodgeBallHero.Length)
            return ErrorCode.Theme_IceSnow_Game_Select;

        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;

        return null;
    }
    /// <summary>
    /// Takes the base Theme type, so any theme whose config names a cost item can be checked with
    /// it. num &lt;= 0 yields string.Empty.
    /// </summary>
    static public string CheckIceSnowDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Theme theme, int num)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (num <= 0)
            return string.Empty;
        var config = theme.GetConfig();
        return role.CheckCostX(config.GetItem(), num);
    }

    /// <summary>
    /// Refreshing a house task is refused once that task is finished, and also once it has been
    /// bonused. The finished check is tested first.
    /// </summary>
    static public string CheckIceSnowHouseTaskRefresh(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Theme theme, int taskId)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (theme.IsTaskFinish(taskId))
            return ErrorCode.Task_Finished;
        if (theme.IsBonused(taskId))
            return ErrorCode.Activity_Bonused;
        return null;
    }
    static public string CheckIceSnowHouseReceive(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.IceSnowHouse theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        // The house stays locked until ProgValue is positive or the stored Diamond reaches 20000.
        // For example, ProgValue 0 with Diamond 25000 passes, and ProgValue 1 with Diamond 0 then
        // fails as empty below.
        if (theme.ProgValue <= 0 && theme.Diamond < 20000)
        {
            return ErrorCode.Theme_IceSnow_House_Lock;
        }
        if (theme.Diamond <= 0)
        {
            return ErrorCode.Theme_IceSnow_House_Empty;
        }
        return null;
    }
    static public string CheckSpringOutingDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Theme theme, int num)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (num <= 0)
            return string.Empty;
        var config = theme.GetConfig();
        return role.CheckCostX(config.GetItem(), num);
    }
    /// <summary>
    /// Mirrors CheckIceSnowWish but only knows SpringOutingWishConfig rows. The as-cast gives null
    /// for a missing or different row, which counts as unlocked.
    /// </summary>
    static public string CheckSpringOutingWish(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.SpringOutingWish theme, int id)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (theme.CheckBonusLock(id))
            return ErrorCode.Theme_IceSnow_ChargeUnlock;

        var config = theme.GetCategory().Get(id) as SpringOutingWishConfig;
        if (config is not null && config.HasLock) 
            return ErrorCode.Theme_IceSnow_CantCancel;

        if (!theme.CheckBonusSelect(id) && theme.GetSelectBonusCount() <= theme.GetSelectedCount())
            return ErrorCode.Theme_IceSnow_NoSelectCount;
        return null;
    }
    /// <summary>
    /// Kite extra attempts follow the shared rule: at most 10 bought in total and 50 diamonds each,
    /// refused once the join limit time is reached.
    /// </summary>
    static public string CheckPaperKiteBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.PaperKite theme, int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (times <= 0)
            return ErrorCode.Data_Error;

        if (theme.BuyTimes + times > 10)
            return ErrorCode.Activity_NoBuyTimes;

        var diamond = times*50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;

        return null;
    }
    /// <summary>
    /// Kite starts need an open theme, a time before the join limit, and JoinTimes below
    /// GetMaxTimes().
    /// </summary>
    static public string CheckPaperKiteStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.PaperKite theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;

        return null;
    }
    static public string CheckMarketDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.MarketDraw theme,int num)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        // The draw token is checked before num, so an empty token is reported even when num is
        // invalid.
        if (theme.DrawToken <= 0)
            return ErrorCode.Theme_MarketDraw_Empty;
        if (num <= 0)
            return string.Empty;
        var config = theme.GetConfig();
        // The token must be one of the items listed in the theme config. The cost is then charged
        // in that token rather than in config.GetItem().
        if (!ListHelper.Contains(config.GetItems(), theme.DrawToken))
            return ErrorCode.Data_Error;
        return role.CheckCostX(theme.DrawToken, num);
    }
    /// <summary>
    /// Only checks that the role holds one of the given item. The item id is not matched against
    /// the theme config here.
    /// </summary>
    static public string CheckMarketChange(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.MarketDraw theme, int item)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        return role.CheckCostX(item, 1);
    }
    static public string CheckMarketExchange(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.MarketDraw theme,int no,int num)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        var category = theme.GetCategory();
        // Exchange rows are looked up by (no, 0). config.Cond is the lifetime exchange cap for
        // that row.
        var config = category.GetConfig(no, 0);
        if (config is null)
            return ErrorCode.Data_Error;
        if (num <= 0)
            return ErrorCode.Data_Error;
        // For example, with Cond = 5 and 3 exchanges already made, num = 3 is refused. num = 2
        // with a Diamond value of 100 goes on to check 200 of item 1002.
        if(theme.GetExchangeTimes(no) + num > config.Cond)
            return ErrorCode.Theme_MarketDraw_CountLimit;
        return role.CheckCostX(1002, num * config.QueryInt("Diamond"));
    }
    /// <summary>
    /// Allows a stacking start only while JoinTimes is below GetMaxTimes(). There is no join limit
    /// time check, unlike the buy check below.
    /// </summary>
    static public string CheckMidAutumnStackStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.MidAutumnStack theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;

        return null;
    }
    static public string CheckMidAutumnStackBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.MidAutumnStack theme,int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        // Purchases close 3600 * 3 = 10800 units of the game clock before the theme's EndTime, not
        // at GetJoinLimitTime().
        if (ETModel.DateMgr.Game.Now >= theme.EndTime - 3600 * 3)
            return ErrorCode.Activity_OutTime;

        // A non-positive count and an over-cap count share the NoBuyTimes error. With BuyTimes =
        // 8, only times of 1 or 2 pass.
        if (times <= 0 || times > 10 - theme.BuyTimes)
            return ErrorCode.Activity_NoBuyTimes;

        var diamond = times*50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;

        return null;
    }
    /// <summary>
    /// The puzzle is closed once TotalBonused(25) reports 25 or more. Each attempt then needs 100
    /// of the configured item.
    /// </summary>
    static public string CheckRallyPuzzle(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Theme theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        var goal = 25;
        if (theme.TotalBonused(goal) >= goal)
            return ErrorCode.Activity_AllBonused;
        
        var config = theme.GetConfig();
        return role.CheckCostX(config.GetItem(), 100);
    }
    /// <summary>
    /// Only validates that target has a shape config for this theme's ID.
    /// </summary>
    static public string CheckRallyDrawFavor(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Theme theme, int target)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        var target_size = RallyShapeConfigCategory.Instance.GetConfig(theme.ID, target);
        if (target_size is null)
            return ErrorCode.Rally_Draw_Empty;
        
        return null;
    }
    /// <summary>
    /// ProgValue3 must be positive for a rally draw. It is tested after num, so num &lt;= 0 yields
    /// string.Empty first.
    /// </summary>
    static public string CheckRallyDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Theme theme, int num)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (num <= 0)
            return string.Empty;

        if (theme.ProgValue3 <= 0)
            return ErrorCode.Rally_Draw_Empty;

        var config = theme.GetConfig();
        return role.CheckCostX(config.GetItem(), num);
    }
    /// <summary>
    /// Validates one bet of pick no for a given round. Round must be 1 to 30, and no must be 1 to
    /// 8. The timer must not already have reached that round's state.
    /// </summary>
    static public string CheckRallyRushBet(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.RallyRush theme, ETModel.ChainTimer timer, int round, int no)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (round <= 0 || round > 30)
            return ErrorCode.Rally_Rush_Timeout;
        if (no <= 0 || no > 8)
            return string.Empty;

        var round_state = RallyRushState.GetRoundState(round);
        // A round whose state the chain timer has already reached can no longer be bet on. This
        // yields string.Empty.
        if (timer.IsGreaterOrEqual(round_state))
            return string.Empty;

        var betting = theme.GetBetting(round);
        // Repeating the bet already placed for this round passes without a coin check. Switching
        // to a different pick once a bet exists is refused.
        if (betting == no)
            return null;
        else if (betting > 0)
            return ErrorCode.Rally_Rush_Bet_Limit;

        if (!theme.HasBetCoin())
            return ErrorCode.Rally_Rush_Coin_NotEnough;

        return null;
    }
    /// <summary>
    /// Validates a bulk bet plan for all 30 rounds, packed from the four ints in votes. Each
    /// round's pick must be 0 to 8. Rounds the timer has already passed must match the bets already
    /// placed. The number of non-zero picks must be covered by DailyTimes plus the total bet coin.
    /// </summary>
    static public string CheckRallyRushEasy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.RallyRush theme, ETModel.ChainTimer timer, int[] votes)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (votes is null || votes.Length != 4)
            return string.Empty;

        var scheme = new ETModel.FragmentArray32(votes, 4);
        var scheme_total = scheme.GetNonZeroCount();
        var betting_total = theme.DailyTimes + theme.GetTotalBetCoin();
        // For example, a plan with 12 picks while DailyTimes + GetTotalBetCoin() is 10 is refused.
        if (scheme_total > betting_total)
            return ErrorCode.Rally_Rush_Coin_NotEnough;

        // The current round comes from the timer state. Once it reaches 30 there is nothing left
        // to plan.
        var round = RallyRushState.GetRound(timer.State);
        if (round >= 30)
            return ErrorCode.Rally_Rush_AllDone;

        var betting_count = 0;
        for (var i = 1; i <= 30; ++i) 
        {
            var no = scheme.Get(i);
            if (no < 0 || no > 8)
                return string.Empty;
            if (no > 0) 
                betting_count++;
            // With round = 3, the plan's picks for rounds 1 to 3 must equal GetBetting(1..3)
            // exactly, including zeros for unbet rounds.
            if (i <= round)
            {
                if (theme.GetBetting(i) != no)
                    return ErrorCode.Rally_Rush_Expired;
            }
            else if (betting_count >= scheme_total) 
            {
                break;
            }
        }

        return null;
    }
    /// <summary>
    /// Shared precondition for wheel actions: the theme must be open and all three config
    /// categories (theme, wheel and wheel draw) must resolve.
    /// </summary>
    static public string CheckThemeWheelState(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ThemeWheel theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (theme.GetConfig().GetCategory() is null || theme.GetWheelConfigCategory() is null || theme.GetWheelDrawConfigCategory() is null)
            return ErrorCode.Data_Error;
        return null;
    }

    /// <summary>
    /// Checks choosing a big reward on the wheel. The drawId must exist in the global draw table
    /// and be flagged IsBigReward.
    /// </summary>
    static public string CheckThemeWheelSelectBigReward(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ThemeWheel theme, int drawId)
    {
        var error = self.CheckThemeWheelState(role, theme);
        if (error is not null)
            return error;
        var drawConfig = ThemeWheelDrawConfigCategory.Instance.Get(drawId);
        if (drawConfig is null || !drawConfig.IsBigReward)
            return ErrorCode.Data_Error;
        var selectedDrawConfig = theme.GetSelectedRewardConfig();
        // When nothing is selected yet, the selection is accepted here. In that case the
        // group-config and limit checks below are not run.
        if (selectedDrawConfig is null)
            return null;
        var wheelType = selectedDrawConfig.Type;
        var luck = theme.GetWheelLuck(wheelType);
        // The wheel config is looked up by the draw's Group with a second key of 0. A missing row
        // counts as bad data.
        if (theme.GetWheelConfigCategory().GetConfig(drawConfig.Group, 0) is null)
            return ErrorCode.Data_Error;
        if (theme.IsBigRewardLimited(drawId))
            return ErrorCode.Activity_AllBonused;
        return null;
    }

    /// <summary>
    /// A wheel draw needs 1 to 10 spins, a selected big reward with both its draw and wheel configs
    /// resolvable, and that reward not yet at its limit. Only then is the cost checked, at one
    /// config item per spin.
    /// </summary>
    static public string CheckThemeWheelDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ThemeWheel theme, int times)
    {
        var error = self.CheckThemeWheelState(role, theme);
        if (error is not null)
            return error;
        if (times <= 0 || times > 10)
            return ErrorCode.Data_Error;
        if (theme.SelectedRewardId <= 0)
            return ErrorCode.Theme_Bonus_NoSelected;
        var selectedConfig = theme.GetSelectedRewardConfig();
        var wheelConfig = theme.GetSelectedWheelConfig();
        if (selectedConfig is null || wheelConfig is null)
            return ErrorCode.Data_Error;
        if (theme.IsBigRewardLimited(selectedConfig.Id))
            return ErrorCode.Activity_AllBonused;
        var itemNo = theme.GetConfig().GetItem();
        return role.CheckCostX(itemNo, times);
    }
    /// <summary>
    /// Same shape as the other draw checks: num &lt;= 0 yields string.Empty, and otherwise the role
    /// must hold num of the configured item.
    /// </summary>
    static public string CheckValentineDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Theme theme, int num)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (num <= 0)
            return string.Empty;
        var config = theme.GetConfig();
        return role.CheckCostX(config.GetItem(), num);
    }
    static public string CheckValentineQuestionStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ValentineQuestion theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        var config = theme.GetConfig();
        var nextStart = config.GetStepEndTime(theme);
        // Starting is allowed only while more than 30 * 60 = 1800 units of the game clock remain
        // before the current step's end. For example, Now = nextStart - 1800 gives 0 and is
        // refused.
        var remainSecond = nextStart - ETModel.DateMgr.Game.Now - 30 * 60;
        if (remainSecond <= 0)
            return ErrorCode.Activity_OutTime;
        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;
        return null;
    }
    /// <summary>
    /// Answering a question that IsQuestionFinish already reports for this index yields
    /// string.Empty.
    /// </summary>
    static public string CheckValentineQuestionVerify(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ValentineQuestion theme,int index)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
       if (theme.IsQuestionFinish(index))
            return string.Empty;
        return null;
    }
    /// <summary>
    /// Settling twice is refused: once IsBalanced is set, the result is string.Empty.
    /// </summary>
    static public string CheckValentineQuestionBalance(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ValentineQuestion theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;
        if (theme.IsBalanced)
            return string.Empty;
        return null;
    }
    static public string CheckValentineQuestionBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ValentineQuestion theme,int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (times <= 0)
            return ErrorCode.Data_Error;

        // Unlike the other buy checks, going over the 10-purchase cap here yields string.Empty
        // instead of Activity_NoBuyTimes.
        if (theme.BuyTimes + times > 10)
            return string.Empty;

        var diamond = times * 50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;

        return null;
    }
    static public string CheckYummyDraw(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.Theme theme, int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        // A non-positive count is reported as NotEnough_Item. Counts above 10 then yield
        // string.Empty.
        if(times <= 0)
            return ErrorCode.NotEnough_Item;

        if (times < 1 || times > 10)
            return string.Empty;

        var config = theme.GetConfig();
        return role.CheckCostX(config.GetItem(), times);
    }
    /// <summary>
    /// Flappy extra attempts follow the shared rule: at most 10 bought in total, 50 diamonds each,
    /// and closed at the join limit time.
    /// </summary>
    static public string CheckYummyFlappyBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.YummyFlappy theme,int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (times <= 0)
            return ErrorCode.Data_Error;

        if (theme.BuyTimes + times > 10)
            return ErrorCode.Activity_NoBuyTimes;

        var diamond = times * 50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;
        
        return null;
    }
    /// <summary>
    /// Flappy starts need an open theme, a time before the join limit, and JoinTimes below
    /// GetMaxTimes().
    /// </summary>
    static public string CheckYummyFlappyStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.YummyFlappy theme)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;

        return null;
    }
    /// <summary>
    /// Synthesis extra attempts follow the shared rule: at most 10 bought in total, 50 diamonds
    /// each, and closed at the join limit time.
    /// </summary>
    static public string CheckYummySynthesisBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.YummySynthesis theme, int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (times <= 0)
            return ErrorCode.Data_Error;

        if (theme.BuyTimes + times > 10)
            return ErrorCode.Activity_NoBuyTimes;

        var diamond = times * 50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;

        return null;
    }
    static public string CheckYummySynthesisStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.YummySynthesis theme,int level)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        // Here, passing the join limit time returns Activity_Over rather than Activity_OutTime.
        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_Over;

        // Levels 2 and 3 need Step of at least (level - 1) * 2, so level 2 needs 2 and level 3
        // needs 4. Other levels skip this gate.
        if(level == 2 || level == 3)
        {
            var step = (level - 1) * 2;
            if (theme.Step < step)
                return ErrorCode.Activity_OutTime;
        }

        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;

        return null;
    }
    /// <summary>
    /// Bubble dragon extra attempts use the same limits: at most 10 bought in total, 50 diamonds
    /// each, and closed at the join limit time.
    /// </summary>
    static public string CheckBubbleDragonBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.BubbleDragon theme, int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (times <= 0)
            return ErrorCode.Data_Error;

        if (theme.BuyTimes + times > 10)
            return ErrorCode.Activity_NoBuyTimes;

        var diamond = times * 50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;

        return null;
    }
    static public string CheckBubbleDragonStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.BubbleDragon theme, int level)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_Over;

        // Same level gate as synthesis: level 2 needs Step >= 2 and level 3 needs Step >= 4.
        if (level == 2 || level == 3)
        {
            var step = (level - 1) * 2;
            if (theme.Step < step)
                return ErrorCode.Activity_OutTime;
        }

        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;

        return null;
    }
    /// <summary>
    /// Jump map extra attempts use the same limits: at most 10 bought in total, 50 diamonds each,
    /// and closed at the join limit time.
    /// </summary>
    static public string CheckJumpMapGameBuy(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ThemeJumpMapGame theme, int times)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_OutTime;

        if (times <= 0)
            return ErrorCode.Data_Error;

        if (theme.BuyTimes + times > 10)
            return ErrorCode.Activity_NoBuyTimes;

        var diamond = times * 50;
        if (!role.CheckDiamond(diamond))
            return ErrorCode.NotEnough_Diamond;

        return null;
    }
    static public string CheckJumpMapGameStart(this ETModel.ThemeComponent self, ETModel.Role role, ETModel.ThemeJumpMapGame theme, int level)
    {
        if (theme is null || theme.IsExpired())
            return ErrorCode.Activity_Over;

        if (ETModel.DateMgr.Game.Now >= theme.GetJoinLimitTime())
            return ErrorCode.Activity_Over;

        // Same level gate as the other staged games: level 2 needs Step >= 2 and level 3 needs
        // Step >= 4. Other levels skip it.
        if (level == 2 || level == 3)
        {
            var step = (level - 1) * 2;
            if (theme.Step < step)
                return ErrorCode.Activity_OutTime;
        }

        if (theme.JoinTimes >= theme.GetMaxTimes())
            return ErrorCode.Activity_NoTimes;

        return null;
    }

    static public int GetMergeBigWatermelonPropBuyLimit() => 1;

    static public int GetMergeBigWatermelonPropCost() => 50;

    /// <summary>
    /// Prop types 1 and 2 are the only ones the getters and setter below map to theme fields.
    /// </summary>
    static public bool IsMergeBigWatermelonPropType(int propType)
        => propType == 1 || propType == 2;

    /// <summary>
    /// Type 1 reads RunShakePropTimes and type 2 reads RunBuoyancyPropTimes. A null theme or any
    /// other type reads as 0.
    /// </summary>
    static public int GetMergeBigWatermelonPropTimes(ETModel.ThemeMergeBigWatermelon theme, int propType)
    {
        if (theme is null)
            return 0;
        return propType switch
        {
            1 => theme.RunShakePropTimes,
            2 => theme.RunBuoyancyPropTimes,
            _ => 0,
        };
    }

    /// <summary>
    /// Writes the counter that matches the prop type. A null theme or an unknown type leaves
    /// everything unchanged, with no error.
    /// </summary>
    static public void SetMergeBigWatermelonPropTimes(ETModel.ThemeMergeBigWatermelon theme, int propType, int times)
    {
        if (theme is null)
            return;
        switch (propType)
        {
            case 1:
                theme.RunShakePropTimes = times;
                break;
            case 2:
                theme.RunBuoyancyPropTimes = times;
                break;
        }
    }

    /// <summary>
    /// Purchase counters per prop type, mapped like the use counters above. They can be compared
    /// against GetMergeBigWatermelonPropBuyLimit(), which is 1.
    /// </summary>
    static public int GetMergeBigWatermelonPropBuyTimes(ETModel.ThemeMergeBigWatermelon theme, int propType)
    {
        if (theme is null)
            return 0;
        return propType switch
        {
            1 => theme.RunShakePropBuyTimes,
            2 => theme.RunBuoyancyPropBuyTimes,
            _ => 0,
        };
    }
}
