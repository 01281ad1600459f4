/*
 * Constant ids for theme task types and specific task types. Ids that have a ThemeTaskPoolConfig
 * row are aliases of its constants, so they follow any change there. Ids without a pool row get
 * fixed numbers: 3001–3031 for theme tasks and 1901–1903 for specific tasks.
 */
namespace ETHotfix
{
    /// <summary>
    /// 活动任务类型（ThemeTaskPoolConfig 的编号）。任务池表里有的用池表的编号，
    /// 池表里没有的从 3001 起编号。
    /// </summary>
    public static class ThemeTaskConfigId
    {
        /// <summary>
        /// These aliases keep the pool table's numbering. Renumber the pool constant, not these
        /// lines.
        /// </summary>
        public const int Login = ThemeTaskPoolConfig.Login;
        public const int CardMonth = ThemeTaskPoolConfig.MonthCard;
        public const int CardSeason = ThemeTaskPoolConfig.SeasonCard;
        public const int CardBoundMonth = ThemeTaskPoolConfig.MonthCard2;
        public const int CardBoundSeason = ThemeTaskPoolConfig.SeasonCard2;
        public const int CarnivalDailyCard = ThemeTaskPoolConfig.CarnivalCardDailyNum;
        public const int CarnivalDailyScore = ThemeTaskPoolConfig.CarnivalCardDailyScore;
        public const int CarnivalTotalCard = ThemeTaskPoolConfig.CarnivalCardTotalNum;
        public const int CarnivalSerialTimes = ThemeTaskPoolConfig.CarnivalCardSerial;
        public const int CarnivalTotalScore = ThemeTaskPoolConfig.CarnivalCardTotleScore;
        public const int YummyFlappyJoinTimes = ThemeTaskPoolConfig.YummyFlappyOnce;
        public const int YummyFlappyDailyScore = ThemeTaskPoolConfig.YummyFlappyDailyScore;
        public const int YummyFlappyTotalScore = ThemeTaskPoolConfig.YummyFlappyTotalScore;
        public const int ValentineQuestion = ThemeTaskPoolConfig.ValentineQuestionOnce;
        public const int CampWarAttackToken = ThemeTaskPoolConfig.CampWarAttackTokenUsed;
        public const int CampWarMoveToken = ThemeTaskPoolConfig.CampWarMoveTokenUsed;
        public const int CampWarAttackTime = ThemeTaskPoolConfig.CampWarAttackTimes;
        public const int CampWarShopBuyTime = ThemeTaskPoolConfig.CampWarTradeBuyTimes;
        public const int CampWarHonor = ThemeTaskPoolConfig.CampWarHonorGained;
        public const int CampWarOccupyCity = ThemeTaskPoolConfig.CampWarOccupyCityCount;
        public const int CampWarCompleteTaskCount = ThemeTaskPoolConfig.CampWarTaskCompleted;

        /// <summary>
        /// ThemeTaskConfig.IsFree tests for FreeBonus, so tasks with this id are skipped when
        /// Theme_Expired re-sends task bonuses.
        /// </summary>
        public const int FreeBonus = 3001;
        /// <summary>
        /// The numbers run without gaps from 3001 to 3031. A new type would take 3032 so that it
        /// does not clash with an id already in use.
        /// </summary>
        public const int AllFinish = 3002;
        public const int ShareTimes = 3003;
        public const int ShareCount = 3004;
        public const int SquareFreeShareTimes = 3005;
        public const int SquareShareCount = 3006;
        public const int NoviceStageFirstPass = 3007;
        public const int PetroniumActTaskId2 = 3008;
        public const int RelicSeasonTaskFinishNumber = 3009;
        public const int RelicSeasonBeFinishedTask = 3010;
        public const int CampDiplomaticMisionFinishTimes = 3011;
        public const int WorldTreasureFreeTimes = 3012;
        public const int WorldTreasureBoughtTimes = 3013;
        public const int TreasureFreeTimes = 3014;
        public const int TreasureActiveTimes = 3015;
        public const int TreasureWorldActiveTimes = 3016;
        public const int FriendSays = 3017;
        public const int CustomStarVictory = 3018;
        public const int LandTruce = 3019;
        public const int Petbetikkipi = 3020;
        public const int TrainShoppingCount = 3021;
        public const int TrainShOrderCount = 3022;
        public const int WinOpenChainStarMatch = 3023;
        public const int RelicHuntingLevel = 3024;
        public const int CoastGuardFishingTimes = 3025;
        public const int CampWarActivity = 3026;
        public const int TrainDailyLoginAward = 3027;
        public const int LegionDefence = 3028;
        public const int ThemechestLimitPack = 3029;
        public const int SingularXueqiu = 3030;
        /// <summary>
        /// This is the highest theme task id in use.
        /// </summary>
        public const int FreeThemeReturn = 3031;
    }

    /// <summary>
    /// 特殊活动任务（编号大于 1000，进度直接取玩家数据）。池表里有的用池表的编号，
    /// 池表里没有的从 1901 起编号。
    /// </summary>
    public static class SpecificTaskType
    {
        /// <summary>
        /// The same scheme as above: pool constants wherever the pool table has a row.
        /// </summary>
        public const int TaskSign = ThemeTaskPoolConfig.LoginDays;
        public const int TaskPass = ThemeTaskPoolConfig.PassLevel;
        public const int TaskLevel = ThemeTaskPoolConfig.CastleLevel;
        public const int TaskTower = ThemeTaskPoolConfig.TowerLevel;
        public const int SecretMap = ThemeTaskPoolConfig.SecretMap;
        public const int ChipLevel = ThemeTaskPoolConfig.PowerChip;
        public const int ExercisePveBeginner = ThemeTaskPoolConfig.ExePveBeginner;
        public const int ExercisePveAdvance = ThemeTaskPoolConfig.ExePveAdvance;
        public const int ExercisePvpBeginner = ThemeTaskPoolConfig.ExePvpBeginner;
        public const int ExercisePvpAdvance = ThemeTaskPoolConfig.ExePvpAdvance;
        public const int LegionJoin = ThemeTaskPoolConfig.LegionJoin;
        public const int EngineTalentLevel = ThemeTaskPoolConfig.EngineLevel;
        public const int TaskVip = ThemeTaskPoolConfig.VipLevel;

        /// <summary>
        /// Fixed numbers for specific tasks with no pool row, 1901 to 1903. The next one would be
        /// 1904.
        /// </summary>
        public const int MapLevel = 1901;
        public const int BattleTime = 1902;
        public const int BattleWin = 1903;
    }
}
