namespace ETModel
{
    /// <summary>
    /// A command of the game's client, found by GetMsgID(); its reply goes back to the client.
    /// The session's player is handed to ProcessCommand(Player|Role, DData) by Bind, which comes
    /// with the player model in RoleCommand.Player.cs (PlayerSession binds the Player to the session
    /// through PlayerProxy); a session bound to no player gets Data_Error.
    /// </summary>
    public abstract partial class RoleCommand
    {
        public abstract ushort GetMsgID();

        public virtual ETTask<DData> Handle(Session session, DData args)
        {
            ETTask<DData> reply = null;
            Bind(session, args, ref reply);
            return reply ?? ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
        }

        partial void Bind(Session session, DData args, ref ETTask<DData> reply);
    }
}
