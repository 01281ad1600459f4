namespace ETHotfix
{
    /// <summary>
    /// The account server's service (AccountServer role): login verification and the game
    /// servers' reports (AccountServerComponentSystem) over the accounts of AccountUserComponent.
    /// </summary>
    public class AccountServerComponent : SingleComponent<AccountServerComponent>
    {
    }
}
