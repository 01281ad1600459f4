/*
 * Answers message 1211 with the same LoadRecords call as the 1202 handler. The role, the type
 * string and the version (default 0) are passed on, and the loaded records are returned.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 查看战报
    /// </summary>
    public class CMD_QUERY_HANGBATTLE_RECORD : RoleCommand
    {
        public override ushort GetMsgID() { return 1211; }

        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            string type = args.QueryString("type");
            long version = args.QueryLong("version", 0);
            var response = await LogRecordComponentSystem.LoadRecords(SingleComponent<LogRecordComponent>.Instance, player.Role, type, version);
            return response;
        }
    }
}
