/*
 * Answers message 1202 by awaiting LogRecordComponentSystem.LoadRecords for the role, the type
 * string and the version (default 0), and returns the loaded records as the response.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 加载战斗记录
    /// </summary>
    public class CMD_LOAD_LOG_RECORD : RoleCommand
    {
        public override ushort GetMsgID() { return 1202; }

        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            var respone = await LogRecordComponentSystem.LoadRecords(SingleComponent<LogRecordComponent>.Instance, player.Role, args.QueryString("type"), args.QueryLong("version", 0));
            return respone;
        }
    }
}
