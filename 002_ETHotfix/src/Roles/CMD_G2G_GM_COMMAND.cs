using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Message 103 runs the player part of a GM command (IGMCommand.Handle) on the game server of
    /// the role: "cmd" names the IGMCommand class, "guid" the role, "args" are its arguments. The
    /// role is loaded when it is offline and saved after the command, as a client command's is.
    /// </summary>
    public class CMD_G2G_GM_COMMAND : AInnerCommand
    {
        public override ushort MsgID => 103;

        public override async ETTask<DData> Handle(DData args)
        {
            IGMCommand command = IGMCommand.Get(args.QueryString("cmd"));
            if (command == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            Player player = await SingleComponent<PlayerComponent>.Instance.GetOrLoad(args.QueryLong("guid"));
            if (player == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            try
            {
                return await command.Handle(player, args.QueryData("args", true));
            }
            finally
            {
                await player.Role.FlushAsync();
            }
        }
    }
}
