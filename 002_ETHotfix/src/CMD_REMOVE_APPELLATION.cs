/*
 * Clears the worn title for message 1216 when type is 6 and id matches the current title. Any
 * other type returns success without changing anything.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 称号退位
    /// </summary>
    public class CMD_REMOVE_APPELLATION : RoleCommand
    {
        public override ushort GetMsgID() { return 1216; }
        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int type = args.QueryInt("type", 0);
            int id = args.QueryInt("id", 0);
            if (type == 6) //称号
            {
                if (player.Figure.Title != id) return ResponseUtil.CommonError(""); //称号不在上阵
                player.Figure.Title = 0;
            }
            return ResponseUtil.Success;
        }
    }
}
