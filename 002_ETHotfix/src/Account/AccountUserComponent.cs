using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The accounts the account server holds, by game account ("12345@DorneTra"): User records of
    /// Redis.USER, loaded when first asked for and saved after each change.
    /// </summary>
    public class AccountUserComponent : SingleComponent<AccountUserComponent>
    {
        public readonly Dictionary<string, User> Users = new Dictionary<string, User>();
    }
}
