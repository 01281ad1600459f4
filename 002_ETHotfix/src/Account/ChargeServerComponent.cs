using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The charge server's service (ChargeServer role): the bills of the game servers, kept in
    /// Mongo (ChargeBill), and the rebates of RebateConfig (RebateApplied).
    /// </summary>
    public class ChargeServerComponent : SingleComponent<ChargeServerComponent>
    {
        // A bill's "state": registered (5001), charged (the store's callback, 5003), consumed
        // (the game server gave the purchase, 5006), refunded (5007), repaid (5008).
        public const int STATE_REGISTERED = 0;
        public const int STATE_CHARGED = 1;
        public const int STATE_CONSUMED = 2;
        public const int STATE_REFUNDED = 3;
        public const int STATE_REPAID = 4;

        /// <summary>
        /// The bills (billNo) and rebate accounts whose change is running: one change of each at
        /// a time.
        /// </summary>
        public readonly HashSet<string> Changing = new HashSet<string>();
    }
}
