using ETModel;

namespace ETHotfix
{
    public static partial class BattleHelper
    {
        /// <summary>
        /// Asks the battle process to check a battle (8001): args carry team, eteam, fill, seed and
        /// tactics; the reply is the check's result ({iswin, stat, logDb, resultDb}) or an error.
        /// </summary>
        public static ETTask<DData> QueryBattle(BattleType battleType, DData args)
        {
            return QueryBattle(battleType, null, args, BattleCheckKind.Default);
        }

        /// <summary>
        /// The same for a player's battle, made of the battle the player started. Default waits for the result (a Battle check); a Lazy
        /// check is only queued and answered at once.
        /// </summary>
        public static async ETTask<DData> QueryBattle(BattleType battleType, Player player, DData args, BattleCheckKind kind = BattleCheckKind.Default)
        {
            args.SetInt("battleType", (int)battleType);
            args.SetInt("checkKind", (int)(kind == BattleCheckKind.Default ? BattleCheckKind.Battle : kind));
            if (player != null)
            {
                player.FillBattleArgs(battleType, args);
                // A player's battle is never a test battle (a test battle keeps the level it names).
                args.Remove("test");
                args.SetLong("guid", player.Guid);
            }
            return await InnerCommand.Send(AppType.Battle, 8001, args);
        }
    }
}
