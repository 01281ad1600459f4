namespace ETHotfix
{
    /// <summary>
    /// A battle between two players' teams (the enemy side is another player's team or a robot
    /// team): both come onto the field at load.
    /// </summary>
    public class PlayerBattleField : BaseBattleField
    {
    }
}
