namespace ETHotfix
{
    public static class GiftCodeComponentSystem
    {
        /// <summary>
        /// Redis.COMMON key of a role's use of a share code: the prefix, the code's row id and
        /// the role's uid.
        /// </summary>
        public const string USED_PREFIX = "giftcode:";

        /// <summary>
        /// 6003: the role uid exchanges code {code, uid}: a share code (a row of GiftCodeConfig)
        /// serves each role once, and the answer holds the row's id. Data_Error for any other
        /// code or a second use.
        /// </summary>
        public static async ETTask<DData> CMD_G2D_EXCHANGE_CODE(this GiftCodeComponent self, DData args)
        {
            string code = args.QueryString("code");
            long uid = args.QueryLong("uid");
            GiftCodeConfigCategory codes = GiftCodeConfigCategory.Instance;
            GiftCodeConfig config = codes != null && codes.IsShareCode(code) ? codes.GetShareCode(code) : null;
            string key = $"{USED_PREFIX}{config?.Id}:{uid}";
            if (config == null || uid == 0 || !self.Exchanging.Add(key))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            try
            {
                if (await Redis.COMMON.LoadDDataAsync(key) != null)
                    return ResponseUtil.CommonError(ErrType.Data_Error);
                if (!await Redis.COMMON.SafeSaveDDataAsync(key, new DData("time", DateMgr.Game.Now)))
                    return ResponseUtil.CommonError(ErrType.Data_Error);
                return new DData("id", config.Id);
            }
            finally
            {
                self.Exchanging.Remove(key);
            }
        }

        /// <summary>
        /// 6004: a channel's code. The first commit shows nothing of how a channel's codes are
        /// told apart or checked (the channel's own service), so every one gets Data_Error.
        /// </summary>
        public static ETTask<DData> CMD_G2D_EXCHANGE_CHANNELCODE(this GiftCodeComponent self, DData args)
        {
            Log.Warning($"channel code {args.QueryString("code")}: channel codes are not served");
            return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
        }
    }
}
