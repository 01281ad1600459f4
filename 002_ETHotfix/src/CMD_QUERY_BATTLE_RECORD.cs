/*
 * Answers message 1209 by passing the player and arguments to BattleRecordSystem on the shared
 * BattleRecordComponent and returning its battle report response.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 查看战报
    /// </summary>
    public class CMD_QUERY_BATTLE_RECORD : RoleCommand
    {
        public override ushort GetMsgID() { return 1209; }


        public override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            var response = BattleRecordSystem.CMD_QUERY_BATTLE_RECORD(SingleComponent<BattleRecordComponent>.Instance, player, args);
            return response;
        }
    }
}
