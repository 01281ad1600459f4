using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Message 102 runs the dist part of a GM command a zone sends every game server
    /// (DebugComponentSystem.PostZoneDists): "cmd" names the IGMCommand class, "args" are its
    /// arguments.
    /// </summary>
    public class MSG_CS2G_GM_COMMAND : AInnerMessage
    {
        public override ushort MsgID => 102;

        protected override async ETTask Process(DData args)
        {
            IGMCommand command = IGMCommand.Get(args.QueryString("cmd"));
            if (command == null)
            {
                Log.Warning($"GM command not found: {args.QueryString("cmd")}");
                return;
            }
            await command.ProcessDist(args.QueryData("args", true));
        }
    }
}
