namespace ETHotfix
{
    /// <summary>
    /// Void clash battle: the stage boss's level, whose chapter (380000–388000, one a boss) and
    /// level (the team's storey) the balance sends as "chapter" and "lv".
    /// </summary>
    public class VoidClashBattleField : NormalBattleField
    {
        public override BattleType BattleType => BattleType.VoidClash;

        public override TeamType TeamType => TeamType.VoidClash;

        /// <summary>
        /// The balance's "chapter"; a replayed log carries it as "cpt".
        /// </summary>
        public override void FillData(DData data)
        {
            base.FillData(data);
            BattleInfo.Chapter = data.QueryInt("chapter", BattleInfo.Chapter);
        }
    }
}
