using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 后台操作的结果: code 0 is success; an error carries its code and message.
    /// </summary>
    public static class AdminResult
    {
        public static DData Argument => Error(1, "argument");

        public static DData Success()
        {
            return new DData("code", 0);
        }

        public static DData Error(int code, string msg)
        {
            return new DData("code", code, "msg", msg);
        }
    }
}
