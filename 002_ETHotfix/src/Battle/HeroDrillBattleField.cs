using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A hero drill: a set-up battle whose teams follow the drill item's rules (Config). A client
    /// may play it locally as a presentation, which the player can cancel; the server only checks.
    /// </summary>
    public class HeroDrillBattleField : PlayerBattleField
    {
        public HeroDrillItemConfig Config { get; set; }

        /// <summary>
        /// Played on a client as a presentation (never on the server).
        /// </summary>
        public bool IsLocalPresentation => false;

        public bool Cancelled => false;
    }
}
