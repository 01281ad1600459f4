using ETModel;

namespace ETHotfix
{
    public abstract partial class AInnerZoneRoleCommand
    {
        /// <summary>
        /// The command of the role the zone names under "role" (me is that guid text), run on the
        /// game server that holds the role.
        /// </summary>
        protected abstract ETTask<DData> Process(Role role, string me, DData args);

        partial void Resolve(DData args, ref ETTask<DData> reply)
        {
            reply = Run(args);
        }

        /// <summary>
        /// Loads the role when it is not held (Data_Error when it was never saved), runs the
        /// command and saves what it changed.
        /// </summary>
        private async ETTask<DData> Run(DData args)
        {
            string me = args.QueryString("role");
            Player player = await SingleComponent<PlayerComponent>.Instance.GetOrLoad(RadixHelper.UID(me));
            if (player == null)
            {
                return ResponseUtil.CommonError(ErrType.Data_Error);
            }
            try
            {
                return await Process(player.Role, me, args) ?? ResponseUtil.Success;
            }
            finally
            {
                await player.Role.FlushAsync();
            }
        }
    }
}
