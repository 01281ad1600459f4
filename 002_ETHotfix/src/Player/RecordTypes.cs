namespace ETHotfix
{
    /// <summary>
    /// Permanent record types that the role rules read and write by name (values, so at or above
    /// ETModel.RecordKey.Max, and clear of the numbers RecordKey uses).
    /// </summary>
    public static class RecordType
    {
        public const int Recharge = 2001;
        public const int HeroSkillLevel = 2002;
        public const int UnitActivation = 2003;
        public const int UnitQualityHad = 2004;
        public const int BreakArmorTime = 2005;
        public const int RacePromoteStorey = 2006;
        public const int UnitJobCount = 2007;
        public const int UnitRaceCount = 2008;
        public const int RaceDrawTimes = 2009;
        public const int SecretMapClear = 2010;
        public const int TakeRemantAmount = 2011;
        public const int RemantRaceFive = 2012;
        public const int RemantRaceAll = 2013;
        public const int WatchOnHookAdvertisementTime = 2014;
        public const int HeroLevel = 2015;
        public const int CollectionQualityLevel = 2016;
        public const int UnitUnderTakeLevelUp = 2017;
        public const int UnitTakeRemantLevelUp = 2018;
        public const int UnitRaceFiveTakeRemantLevelUp = 2019;
        public const int NewbieShopBuyTimes = 2020;
        public const int EnginePackLevel = 2021;
        public const int ExerciseDayCount = 2022;
        public const int DominateBallLevel = 2023;
        public const int EnginePackRefine = 2024;
        public const int NewbieWelfareLevel = 2025;
        public const int PayPreferential = 2026;
        public const int ShopActivity3ValueBuyTimes = 2027;
        public const int RaceTowerChallengeTimes = 2028;
        public const int SmeltHeroPoetryExam = 2029;
        public const int TaskDailyAppendBonus = 2030;
        public const int TaskSubProg = 2031;
        public const int QualityBag = 2032;
    }

    /// <summary>
    /// Daily record types read and written by name.
    /// </summary>
    public static class DailyRecordType
    {
        public const int DailyTaskSubProg = 2001;
        public const int DailyTaskActiveSubPack = 2002;
        public const int HalloweenDraw = 2003;
    }

    /// <summary>
    /// Weekly record types read and written by name.
    /// </summary>
    public static class WeeklyRecordType
    {
        public const int WeeklyTaskSubProg = 2001;
    }

    /// <summary>
    /// Permanent record types of the part rules.
    /// </summary>
    public static class RdType
    {
        public const int get_part_count = 2101;
        public const int trans_quality = 2102;
        public const int PartQualityCountTrans = 2103;
    }

    /// <summary>
    /// Record ids of single rules: the download reward is the status RecordKey.DownloadBonus.
    /// </summary>
    public static class RecordId
    {
        public const int DOWNLOAD_BONUS_GIVE = RecordKey.DownloadBonus;
        public const int DICEMAP_SCORE_SHOP = 2201;
        public const int DICEMAP_MATCH_RIVAL = 2202;
        public const int DICEMAP_MATCH_BROKEN = 2203;
    }

    /// <summary>
    /// Permanent record types of the player's hero lists.
    /// </summary>
    public static class PlayerRecord
    {
        public const int HeroRecommendBonus = 2301;
    }
}
