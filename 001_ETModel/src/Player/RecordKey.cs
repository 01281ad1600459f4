using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// How a record type is stored: types below Max are statuses (one bit each, or one bit per
    /// sub type in their own flags), the others values under their key ("type" or
    /// "type_subType").
    /// </summary>
    public static class RecordKey
    {
        public const int Max = 1000;

        private static readonly Dictionary<int, BitFlagValue> s_FlagValues = new Dictionary<int, BitFlagValue>();

        public static bool IsStatusM(int type) => type < Max;

        public static string GetKey(int type) => type.ToString();

        public static string GetKey(int type, int subType) => type + "_" + subType;

        /// <summary>
        /// The flags of the sub types of a status type.
        /// </summary>
        public static BitFlagValue GetFlagValue(int type)
        {
            if (!s_FlagValues.TryGetValue(type, out BitFlagValue value))
            {
                value = new BitFlagValue("f" + type, 1);
                s_FlagValues.Add(type, value);
            }
            return value;
        }
    }
}
