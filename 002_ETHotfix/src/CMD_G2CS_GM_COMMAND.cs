using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Message 101 runs the zone part of a GM command: "cmd" names the IGMCommand class, "args" are
    /// its arguments.
    /// </summary>
    public class CMD_G2CS_GM_COMMAND : AInnerCommand
    {
        public override ushort MsgID => 101;

        public override async ETTask<DData> Handle(DData args)
        {
            IGMCommand command = IGMCommand.Get(args.QueryString("cmd"));
            if (command == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            return await command.ProcessZone(args.QueryData("args", true));
        }
    }
}
