/*
 * Lets the client set a player record for message 1203, restricted to keys that RecordKey.IsClient
 * accepts. Status keys store a boolean and other keys an integer, and a non-zero subType addresses
 * a sub-entry.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 设置布尔标志记录
    /// </summary>
    public class CMD_SET_RECORD : RoleCommand
    {
        public override ushort GetMsgID() { return 1203; }

        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int type = args.QueryInt("type", 0);
            if (!RecordKey.IsClient(type))
            {
                // A rejected key is logged with its subType, and its value read as a boolean,
                // before any value parsing.
                Log.Error($"客户端尝试设置不被允许的记录Key: {type}-{args.QueryInt("subType", 0)}-{args.QueryBoolean("value", false)}");
                return ResponseUtil.CommonError("Data_Error");
            }

            int subType = args.QueryInt("subType", 0);
            // A subType of 0 means no sub-entry, so sub-entry 0 cannot be addressed through this
            // command.
            if (RecordKey.IsStatus(type))
            {
                bool value = args.QueryBoolean("value", false);
                if (subType != 0)
                    player.SetRecord(type, subType, value);
                else
                    player.SetRecord(type, value);
            }
            else
            {
                int value = args.QueryInt("value", 0);
                if (subType != 0)
                    player.SetRecord(type, subType, value);
                else
                    player.SetRecord(type, value);
            }

            var res = await ResponseUtil.SuccessTask();
            return res;
        }
    }
}
