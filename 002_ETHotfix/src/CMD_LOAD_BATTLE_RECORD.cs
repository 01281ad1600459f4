/*
 * Answers message 1208 by handing the request arguments to BattleRecordSystem on the shared
 * BattleRecordComponent and returning its single-record response; the player is not used.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 获取一条对战记录
    /// </summary>
    public class CMD_LOAD_BATTLE_RECORD : RoleCommand
    {
        public override ushort GetMsgID() { return 1208; }


        public override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            var response = BattleRecordSystem.CMD_LOAD_BATTLE_RECORD(SingleComponent<BattleRecordComponent>.Instance, args);
            return response;
        }
    }
}
