/*
 * Lets the client set a daily record for message 1204, but only for keys that RecordKey.IsClient
 * accepts with its second argument true. Status keys take a boolean value and other keys an
 * integer. A non-zero subType selects the sub-entry form of SetDailyRecord.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 设置每日记录
    /// </summary>
    public class CMD_SET_DAILY_RECORD : RoleCommand
    {
        public override ushort GetMsgID() { return 1204; }

        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int type = args.QueryInt("type", 0);
            // Unlike the 1203 handler, this handler does not log a rejected key.
            if (!RecordKey.IsClient(type, true)) return ResponseUtil.CommonError("Data_Error");

            int subType = args.QueryInt("subType", 0);
            if (RecordKey.IsStatus(type))
            {
                bool value = args.QueryBoolean("value", false);
                if (subType != 0)
                    player.SetDailyRecord(type, subType, value);
                else
                    player.SetDailyRecord(type, value);
            }
            else
            {
                int value = args.QueryInt("value", 0);
                if (subType != 0)
                    player.SetDailyRecord(type, subType, value);
                else
                    player.SetDailyRecord(type, value);
            }

            var res = await ResponseUtil.SuccessTask();
            return res;
        }
    }
}
