/*
 * Keeps the string keys for the login account's stored fields and login messages, each constant's
 * value spelled exactly as its name.
 */
namespace ETModel
{
    /// <summary>
    /// Keys of the login account's stored fields and login messages.
    /// </summary>
    public static class Fields
    {
        /// <summary>
        /// These strings are the stored keys themselves, so changing one means reads use the new
        /// text while values already saved stay under the old key.
        /// </summary>
        public const string userId = "userId";
        public const string token = "token";
        public const string media = "media";
        public const string os = "os";
        public const string osVer = "osVer";
        public const string deviceId = "deviceId";
        public const string deviceModel = "deviceModel";
        public const string manufacturer = "manufacturer";
        public const string uniqueId = "uniqueId";
        public const string mac = "mac";
        public const string imei = "imei";
        public const string simulator = "simulator";
        public const string aid = "aid";
        public const string limitr = "limitr";
        public const string password = "password";
        public const string idCard = "idCard";
        public const string name = "name";
        public const string rname = "rname";
    }
}
