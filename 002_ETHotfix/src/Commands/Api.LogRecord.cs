/*
 * Two thin, fire-and-forget entry points over a role's stored log records. Send passes the record
 * to LogRecordComponentSystem.Add, and Clear deletes the stored key. The string overloads turn the
 * guid through RadixHelper.UID and then call the long overloads.
 */
namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// The records a role reads back with CMD_LOAD_LOG_RECORD (LogRecordComponent).
        /// </summary>
        public static partial class LogRecord
        {
            public static void Send(string type, long guid, DData record)
            {
                // Coroutine starts the add without awaiting it. Add registers itself per key
                // before its first await, so adds to one key still run in the order of these
                // calls.
                LogRecordComponentSystem.Add(type, guid, record).Coroutine();
            }

            public static void Send(string type, string guid, DData record)
            {
                Send(type, RadixHelper.UID(guid), record);
            }

            public static void Clear(string type, long guid)
            {
                Redis.USER.SafeRemoveKeyAsync(LogRecordComponentSystem.GetKey(guid, type)).Coroutine();
            }

            public static void Clear(string type, string guid)
            {
                Clear(type, RadixHelper.UID(guid));
            }
        }
    }
}
