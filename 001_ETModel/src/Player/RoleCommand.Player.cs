namespace ETModel
{
    public abstract partial class RoleCommand
    {
        /// <summary>
        /// The command of the player the session is bound to (PlayerProxy); by default it is the
        /// command of the player's role.
        /// </summary>
        public virtual ETTask<DData> ProcessCommand(Player player, DData args)
        {
            return ProcessCommand(player.Role, args);
        }

        public virtual ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
        }

        partial void Bind(Session session, DData args, ref ETTask<DData> reply)
        {
            Player player = session.GetComponent<PlayerProxy>()?.Player;
            if (player?.Role != null)
                reply = Process(player, args);
        }

        /// <summary>
        /// Runs the command, then sends what the request gathered with its reply (the extra
        /// messages as "_extra", the rewards as "_bonus", the changed records as "_update") and saves
        /// what it changed.
        /// </summary>
        private async ETTask<DData> Process(Player player, DData args)
        {
            Role role = player.Role;
            DData result;
            try
            {
                result = await ProcessCommand(player, args) ?? ResponseUtil.Success;
                DData update = role.ExportToUpdate();
                if (update.Count > 0)
                    result.Set("_update", update);
            }
            finally
            {
                await role.FlushAsync();
            }
            DData[] messages = player.EndProcess();
            if (messages != null)
                result.Set("_extra", messages);
            if (role.Rewards.Count > 0)
                result.Set("_bonus", role.Rewards.Export());
            return result;
        }
    }
}
