using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A push another server sends to a role of this game server (Api.Player.Push): the role is
    /// loaded when it is not held, the push handler of the name runs on it, and what it changed
    /// is saved.
    /// </summary>
    public class MSG_G2G_PLAYER_PUSH : AInnerMessage
    {
        public override ushort MsgID => 7016;

        protected override async ETTask Process(DData args)
        {
            string name = args.QueryString("name");
            IPushHandler handler = SingleComponent<MessageDispatcherComponent>.Instance.GetPushHandler(name);
            if (handler == null)
            {
                Log.Warning($"push {name}: no handler");
                return;
            }
            Player player = await SingleComponent<PlayerComponent>.Instance.GetOrLoad(RadixHelper.UID(args.QueryString("guid")));
            if (player == null)
            {
                Log.Warning($"push {name}: no role {args.QueryString("guid")}");
                return;
            }
            try
            {
                await handler.Run(player.Role, args.QueryData("args") ?? new DData());
            }
            finally
            {
                await player.Role.FlushAsync();
            }
        }
    }
}
