/*
 * Names the keys under which a skill release's values are kept in its DData, shared as constants
 * so writers and readers (such as ETRuntimeTree reading Position and Target) agree on spelling.
 */
namespace ETHotfix
{
    /// <summary>
    /// Keys of a skill release's DData (BaseBattleField.SkillRelease).
    /// </summary>
    public static class DataKey
    {
        public const string SkillData = "SkillData";
        public const string Position = "Position";
        public const string Motion_Move = "Motion_Move";
        public const string OriginCure = "OriginCure";
        public const string CauseSkillDamage = "CauseSkillDamage";
        public const string LandUnitIndex = "LandUnitIndex";
        public const string AirUnitIndex = "AirUnitIndex";
        public const string RemoveUnit = "RemoveUnit";
    }
}
