namespace ETHotfix
{
    /// <summary>
    /// A team of a battle built outside a battle field (a robot's, a snapshot's): its document is
    /// Data, as for every TeamData.
    /// </summary>
    public class BattleTeamData : TeamData
    {
    }
}
