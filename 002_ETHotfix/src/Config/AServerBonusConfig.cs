namespace ETHotfix
{
    /// <summary>
    /// The base of the server's bonus rows (ActivityConfig and others): rows that give the bonus
    /// of their BonusId/BonusNum columns.
    /// </summary>
    public abstract class AServerBonusConfig : IConfig
    {
    }
}
