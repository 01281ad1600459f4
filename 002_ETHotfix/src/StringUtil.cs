/*
 * Holds a broadcast key helper for HornType, a static map from internal endpoints to external
 * ones, and SDK app id constants.
 */
using System.Collections.Generic;
using ETModel;
using MongoDB.Bson;

namespace ETHotfix
{
    public static class StringUtil
    {
        public static string ToKey(this HornType self)
        {
            // Concatenating an enum uses its name, so a value named X becomes "Broadcast_X". An
            // undefined value gives its number instead.
            return "Broadcast_" + self;
        }

        /// <summary>
        /// Public and mutable. Each key is an internal address:port, and its value is the endpoint
        /// to use in its place.
        /// </summary>
        public static Dictionary<string, string> NatDict = new Dictionary<string, string>
        {
            { "10.0.20.104:10002" , "203.0.113.1:10028" },
            { "10.0.20.110:10002" , "203.0.113.2:10026" }
        };
    }

    /// <summary>
    /// AppId_NONE (0) marks no app id.
    /// </summary>
    public class SDKConstant
    {
        //根据appId判断服务器组
        public const int AppId_NONE = 0;
        public const int AppId_BLTJ = 1418;
        public const int AppId_JJDBL = 1429;
        public const int AppId_JJDBL_IOS = 1417;
        public const int AppId_BLDZZ = 1470;
        public const int AppId_JJDBL_QUICK = 1999;

        public const int AppId_COMV2RTOWERGOOGLE = 22290;
        public const int AppId_COMV2RTOWERAPPLE = 22291;
        public const int AppId_COMV2RTOWERONE = 22292;
        public const int AppId_COMV2RTOWERGALAXY = 22452;
    }
}
