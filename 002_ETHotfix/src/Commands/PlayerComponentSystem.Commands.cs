namespace ETHotfix
{
    public static partial class PlayerComponentSystem
    {
        /// <summary>
        /// 查看基础信息: the figure of the role {guid} (loaded when it is not held, and let go
        /// again unless it logged in meanwhile); an unknown role is refused.
        /// </summary>
        public static async ETTask<DData> CMD_PLAYER_QUERY_INFO(this PlayerComponent self, Role role, DData args)
        {
            long guid = RadixHelper.UID(args.QueryString("guid"));
            bool held = self.Get(guid) != null;
            Player player = guid == 0 ? null : await self.GetOrLoad(guid);
            if (player == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            DData reply = new DData("guid", RadixHelper.UID(guid), "figure", player.Role.Figure.GetReadOnlyData());
            if (!held && !player.IsLogined)
                await self.Remove(guid);
            return reply;
        }
    }
}
