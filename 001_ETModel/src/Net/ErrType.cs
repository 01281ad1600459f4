namespace ETModel
{
    /// <summary>
    /// Error keys of replies (ResponseUtil.CommonError) and the test of a reply.
    /// </summary>
    public static class ErrType
    {
        public const string Data_Error = "Data_Error";
        public const string Battle_NotMatch = "Battle_NotMatch";
        public const string NotEnough_Item = "NotEnough_Item";

        /// <summary>
        /// True for a reply that carries no error; a missing reply (null) is no success.
        /// </summary>
        public static bool IsSuccess(this DData reply)
        {
            return reply != null && !reply.ContainsKey(ResponseUtil.ErrorKey);
        }
    }
}
