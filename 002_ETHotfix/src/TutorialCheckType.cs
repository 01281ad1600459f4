/*
 * Twelve string codes for tutorial checks. Each value is spelled the same as its constant name, so
 * renaming a constant must leave its string unchanged, or text compared against it will stop
 * matching.
 */
namespace ETHotfix
{
    public class TutorialCheckType
    {
        public const string NoCheck = "NoCheck";
        public const string NoRecord = "NoRecord";
        public const string HasUnit = "HasUnit";
        public const string CastleLv = "CastleLv";
        public const string PassLv = "PassLv";
        public const string CurrentLv = "CurrentLv";
        public const string CurrentPassLv = "CurrentPassLv";
        public const string TowerLv = "TowerLv";
        public const string CanUnlock = "CanUnlock";
        public const string ChapterEndLv = "ChapterEndLv";
        public const string HandBookChapter = "HandBookChapter";
        public const string TitleLevel = "TitleLevel";
    }
}
