namespace ETModel
{
    /// <summary>
    /// The replies of commands: a success is a body without the error key, an error carries its
    /// error key (a text key the client shows, e.g. "Data_Error") under "error".
    /// </summary>
    public static class ResponseUtil
    {
        public const string ErrorKey = "error";

        public static DData Success => new DData();

        /// <summary>
        /// The empty body of a message that carries nothing.
        /// </summary>
        public static DData Null => new DData();

        public static ETTask<DData> SuccessTask()
        {
            return ETTask<DData>.FromResult(Success);
        }

        /// <summary>
        /// An error without its own key: the request's data is wrong.
        /// </summary>
        public static DData CommonError()
        {
            return CommonError(ErrType.Data_Error);
        }

        public static DData CommonError(string errKey)
        {
            return new DData(ErrorKey, errKey);
        }
    }
}
