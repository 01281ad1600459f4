namespace ETHotfix
{
    public static class DataCenterServerSystem
    {
        /// <summary>
        /// Redis.COMMON key of a name's holder {uid, dist}: the prefix and the name.
        /// </summary>
        public const string NAME_PREFIX = "name:";

        /// <summary>
        /// 6001: the role uid of dist takes the name {name, uid, dist}. Data_Error while another
        /// role holds it or is being given it.
        /// </summary>
        public static async ETTask<DData> CMD_G2D_SET_NAME(this DataCenterServerComponent self, DData args)
        {
            string name = args.QueryString("name");
            long uid = args.QueryLong("uid");
            if (string.IsNullOrEmpty(name) || uid == 0 || !self.Setting.Add(name))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            try
            {
                DData holder = await Redis.COMMON.LoadDDataAsync(NAME_PREFIX + name);
                if (holder != null && holder.QueryLong("uid") != uid)
                    return ResponseUtil.CommonError(ErrType.Data_Error);
                if (!await Redis.COMMON.SafeSaveDDataAsync(NAME_PREFIX + name, new DData("uid", uid, "dist", args.QueryInt("dist"))))
                    return ResponseUtil.CommonError(ErrType.Data_Error);
                return ResponseUtil.Success;
            }
            finally
            {
                self.Setting.Remove(name);
            }
        }

        /// <summary>
        /// 6002: the holder of the name {uid, dist}; Data_Error for a name nobody holds.
        /// </summary>
        public static async ETTask<DData> CMD_G2D_QUERY_NAME(this DataCenterServerComponent self, DData args)
        {
            string name = args.QueryString("name");
            DData holder = string.IsNullOrEmpty(name) ? null : await Redis.COMMON.LoadDDataAsync(NAME_PREFIX + name);
            return holder ?? ResponseUtil.CommonError(ErrType.Data_Error);
        }
    }
}
