namespace ETHotfix
{
    public partial class TeamData
    {
        /// <summary>
        /// A team made from a team document outside any battle (a robot team's copy).
        /// </summary>
        public static BattleTeamData CreateTempTeam(DData data)
        {
            return Fill(Create<BattleTeamData>(null), data, default);
        }
    }
}
