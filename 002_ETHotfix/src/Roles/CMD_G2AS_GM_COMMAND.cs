using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Message 104 runs the area part of a GM command on one play service of this GameArea process
    /// (DebugComponentSystem.SendArea): "service" is its id, "cmd" names the IGMCommand class,
    /// "args" are its arguments.
    /// </summary>
    public class CMD_G2AS_GM_COMMAND : AInnerCommand
    {
        public override ushort MsgID => 104;

        public override async ETTask<DData> Handle(DData args)
        {
            IGMCommand command = IGMCommand.Get(args.QueryString("cmd"));
            if (command == null || !SingleComponent<AreaPlayServiceComponent>.Instance.Configs.TryGetValue(args.QueryInt("service"), out PlayServiceConfig service))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            return await command.ProcessArea(service, args.QueryData("args", true));
        }
    }
}
