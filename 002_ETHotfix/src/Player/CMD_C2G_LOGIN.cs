namespace ETHotfix
{
    /// <summary>
    /// The client's login on the game server (the stand-in's login: the first commit has the
    /// login server's side only). {account} binds the session to the account's player, made for
    /// a new account; the reply holds the role.
    /// </summary>
    public class CMD_C2G_LOGIN : RoleCommand
    {
        public const ushort MsgID = 1000;

        public override ushort GetMsgID() { return MsgID; }

        public override async ETTask<DData> Handle(Session session, DData args)
        {
            string account = args.QueryString("account");
            if (string.IsNullOrEmpty(account))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            Player player = await SingleComponent<PlayerSessionComponent>.Instance.Login(session, account, args);
            if (player == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);

            Role role = player.Role;
            DData reply = new DData("guid", RadixHelper.UID(role.Guid), "name", role.Name, "level", role.Level);
            reply.Set("profile", role.Profile.GetReadOnlyData());
            reply.Set("figure", role.Figure.GetReadOnlyData());
            reply.Set("charge", role.Charge.GetReadOnlyData());
            reply.Set("record", role.Record.GetReadOnlyData());
            reply.Set("themes", role.Themes.GetReadOnlyData());
            return reply;
        }
    }
}
