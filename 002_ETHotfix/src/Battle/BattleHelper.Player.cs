using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class BattleHelper
    {
        /// <summary>
        /// The player's tactics switches. The profile keeps none, so the battle takes every
        /// switch's default.
        /// </summary>
        public static List<int> GetTacticsList(PlayerProfile profile)
        {
            return new List<int>();
        }

        /// <summary>
        /// Checks the battle the player started, as the balance step reports it: the check is
        /// made of the started battle (QueryBattle fills it in). Battle_NotMatch when no battle of
        /// the type was started; null for a Lazy check (only queued: no result to compare).
        /// </summary>
        public static async ETTask<DData> QueryBattleAuto(BattleType battleType, Player player, DData args, BattleCheckKind kind = BattleCheckKind.Default)
        {
            if (player.GetBattle(battleType) == null)
            {
                return ResponseUtil.CommonError("Battle_NotMatch");
            }
            DData result = await QueryBattle(battleType, player, args, kind);
            if (kind == BattleCheckKind.Lazy && ErrType.IsSuccess(result))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Skips the started battle: the battle process runs it now, the player keeps the result
        /// for the balance (GetBattleDb) and the response gets iswin and resultDb. Returns the
        /// error, or null when it went through.
        /// </summary>
        public static async ETTask<DData> StartJumpBattle(BattleType battleType, Player player, DData args, DData response)
        {
            if (player.GetBattle(battleType) == null)
            {
                return ResponseUtil.CommonError("Battle_NotMatch");
            }
            DData result = await QueryBattle(battleType, player, args, BattleCheckKind.Battle);
            if (!ErrType.IsSuccess(result))
            {
                return result;
            }
            player.SetBattleDb(battleType, result);
            response.SetBoolean("iswin", result.QueryBoolean("iswin"));
            response.SetData("resultDb", result.QueryData("resultDb"));
            return null;
        }
    }
}
