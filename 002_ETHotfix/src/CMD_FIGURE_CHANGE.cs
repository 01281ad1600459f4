/*
 * Changes one part of the player's shown look for message 1212. The type field picks head icon
 * (1), head frame (2), chat frame (3) or title (6), and the id field names the item. Each branch
 * first checks that the player owns the item and then sets it. The first three branches also write
 * a figure log entry.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 更换个人形象信息
    /// </summary>
    public class CMD_FIGURE_CHANGE : RoleCommand
    {
        public override ushort GetMsgID() { return 1212; }
        public async override ETTask<DData> ProcessCommand(Player player, DData args)
        {
            int type = args.QueryInt("type", 0);
            int id = args.QueryInt("id", 0);
            switch (type)
            {
                case 1:
                    //头像
                    if (!player.Profile.HasHeadIcon(id))
                        return ResponseUtil.CommonError("Head_Icon_Unlock");
                    player.Figure.Icon = id;
                    DA.LogFigure(player, FigureLogType.FIGURE_LOG_TYPE_HEAD, id, FigureLogOpType.FIGURE_LOG_HANDLE_TYPE_CHANGE);
                    break;
                case 2:
                    //头像框
                    if (!player.Profile.HasHeadFrame(id)) return ResponseUtil.CommonError("Head_Frame_Unlock");
                    player.Figure.Frame = id;
                    DA.LogFigure(player, FigureLogType.FIGURE_LOG_TYPE_HEAD_BOX, id, FigureLogOpType.FIGURE_LOG_HANDLE_TYPE_CHANGE);
                    break;
                case 3:
                    //聊天框
                    if (!player.Profile.HasChatFrame(id)) return ResponseUtil.CommonError("Chat_Frame_Unlock");
                    player.Profile.ChatFrame = id;
                    DA.LogFigure(player, FigureLogType.FIGURE_LOG_TYPE_CHAT_BOX, id, FigureLogOpType.FIGURE_LOG_HANDLE_TYPE_ADD);
                    break;
                case 6: //称号
                    {
                        //1.身上有该称号 2.能添加属性
                        AppellationEns ens = player.Appellation.GetEns(id);
                        // A title is accepted only if the player holds its appellation entry and
                        // CanAdditive(true) passes, and no figure log is written for it.
                        if (ens == null || !ens.CanAdditive(true)) return ResponseUtil.CommonError("Appellation_Unlock");
                        player.Figure.Title = id;
                    }
                    break;
                // Types 4 and 5 and any other value are rejected with a generic error and change
                // nothing.
                default:
                    return ResponseUtil.CommonError("");
            }
            return ResponseUtil.Success;
        }
    }
}
