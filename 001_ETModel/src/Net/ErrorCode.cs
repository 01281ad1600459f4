/*
 * Holds only string constants and has no behaviour. The keys are grouped by a leading part of the
 * name, such as Activity, Daily_Boss, Legion, NotEnough, Rally, Task and Theme, and the groups are
 * not kept in sorted order.
 */
namespace ETModel
{
    /// <summary>
    /// Error keys that checks return and ResponseUtil.CommonError sends (each is its own name).
    /// </summary>
    public static class ErrorCode
    {
        /// <summary>
        /// A const string is copied into each caller when that caller is built, so a changed value
        /// reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const string Activity_AllBonused = "Activity_AllBonused";
        public const string Activity_Bonused = "Activity_Bonused";
        public const string Activity_NoBuyTimes = "Activity_NoBuyTimes";
        public const string Activity_NoRepeatChapter = "Activity_NoRepeatChapter";
        public const string Activity_NoTimes = "Activity_NoTimes";
        public const string Activity_NotFinish = "Activity_NotFinish";
        public const string Activity_OutTime = "Activity_OutTime";
        public const string Activity_Over = "Activity_Over";
        /// <summary>
        /// This has the same text as ErrType.Data_Error, so a reply built from either constant
        /// carries the same key.
        /// </summary>
        public const string Data_Error = "Data_Error";
        public const string Daily_Boss_CantSweep = "Daily_Boss_CantSweep";
        public const string Daily_Boss_Challenged = "Daily_Boss_Challenged";
        public const string Legion_NotJoin = "Legion_NotJoin";
        public const string Theme_Favor_Pass_Bonused = "Theme_Favor_Pass_Bonused";
        public const string NotEnough_Diamond = "NotEnough_Diamond";
        /// <summary>
        /// This has the same text as ErrType.NotEnough_Item, so the two can be used
        /// interchangeably.
        /// </summary>
        public const string NotEnough_Item = "NotEnough_Item";
        public const string Rally_Draw_Empty = "Rally_Draw_Empty";
        public const string Rally_Rush_AllDone = "Rally_Rush_AllDone";
        public const string Rally_Rush_Bet_Limit = "Rally_Rush_Bet_Limit";
        public const string Rally_Rush_Coin_NotEnough = "Rally_Rush_Coin_NotEnough";
        public const string Rally_Rush_Expired = "Rally_Rush_Expired";
        public const string Rally_Rush_Timeout = "Rally_Rush_Timeout";
        public const string Task_Finished = "Task_Finished";
        public const string Theme_Bonus_NoSelected = "Theme_Bonus_NoSelected";
        public const string Theme_IceSnow_CantCancel = "Theme_IceSnow_CantCancel";
        public const string Theme_IceSnow_ChargeUnlock = "Theme_IceSnow_ChargeUnlock";
        public const string Theme_IceSnow_Game_Select = "Theme_IceSnow_Game_Select";
        public const string Theme_IceSnow_House_Empty = "Theme_IceSnow_House_Empty";
        public const string Theme_IceSnow_House_Lock = "Theme_IceSnow_House_Lock";
        public const string Theme_IceSnow_NoSelectCount = "Theme_IceSnow_NoSelectCount";
        public const string Theme_LuckyCode_Limit = "Theme_LuckyCode_Limit";
        public const string Theme_MarketDraw_CountLimit = "Theme_MarketDraw_CountLimit";
        public const string Theme_MarketDraw_Empty = "Theme_MarketDraw_Empty";
    }
}
