/*
 * Answers message 1207 by passing the player and arguments to TA.MSG_REPORT_TA_LOG with the shared
 * ThinkingDataComponent and returning its response.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 数数数据上报
    /// </summary>
    public class MSG_REPORT_TA_LOG : RoleCommand
    {
        public override ushort GetMsgID() { return 1207; }

        public override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            return TA.MSG_REPORT_TA_LOG(SingleComponent<ThinkingDataComponent>.Instance, player, args);
        }
    }
}
