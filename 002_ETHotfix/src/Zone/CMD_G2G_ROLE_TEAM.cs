using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 查询玩家阵容 (Api.Player.GetTeamAsync): the team of the type ("type") of a role of this game
    /// server ("guid"), its battle snapshot as Player.GetTeamDb exports it ({"team": …}); the role
    /// is loaded when it is not held. Data_Error when the role or its team is not there.
    /// </summary>
    public class CMD_G2G_ROLE_TEAM : AInnerCommand
    {
        public override ushort MsgID => 7026;

        public override async ETTask<DData> Handle(DData args)
        {
            Player player = await SingleComponent<PlayerComponent>.Instance.GetOrLoad(RadixHelper.UID(args.QueryString("guid")));
            return player?.GetTeamDb((TeamType)args.QueryInt("type")) ?? ResponseUtil.CommonError(ErrType.Data_Error);
        }
    }
}
