using System.Collections.Generic;

namespace ETHotfix
{
    public static class LogRecordComponentSystem
    {
        /// <summary>
        /// The last add of each key: an add reads, changes and writes back the whole list, so the
        /// next add of the key waits for it.
        /// </summary>
        private static readonly Dictionary<string, ETTask> s_Adding = new Dictionary<string, ETTask>();

        public static string GetKey(long guid, string type)
        {
            return LogRecordComponent.KEY_PREFIX + RadixHelper.UID(guid) + ":" + type;
        }

        /// <summary>
        /// The records of type, newest last, and their version; a client that already holds that
        /// version gets the version only. A type that is no record type is refused.
        /// </summary>
        public static async ETTask<DData> LoadRecords(this LogRecordComponent self, Role role, string type, long version)
        {
            if (string.IsNullOrEmpty(type) || (!LogRecordType.IsListRecord(type) && System.Array.IndexOf(LogRecordType.All, type) < 0))
                return ResponseUtil.CommonError(ErrType.Data_Error);

            DData data = await Redis.USER.LoadDDataAsync(GetKey(role.Guid, type)) ?? new DData();
            long current = data.QueryLong("version", 0);
            DData response = new DData("type", type, "version", current);
            if (current != version)
                response.Set("list", data.QueryDataList("list") ?? new List<DData>());
            return response;
        }

        /// <summary>
        /// Adds a record of type for the role guid: the list keeps the newest ones up to the
        /// type's capacity (one for a type that is no list), and its version moves on.
        /// </summary>
        public static async ETTask Add(string type, long guid, DData record)
        {
            string key = GetKey(guid, type);
            s_Adding.TryGetValue(key, out ETTask previous);
            ETTask done = ETTask.Create();
            s_Adding[key] = done;
            try
            {
                if (previous != null)
                    await previous;
                DData data = await Redis.USER.LoadDDataAsync(key) ?? new DData();
                List<DData> list = data.QueryDataList("list", true);
                list.Add(record);
                int capacity = System.Math.Max(1, LogRecordType.GetListCapacity(type));
                if (list.Count > capacity)
                    list.RemoveRange(0, list.Count - capacity);
                data.SetLong("version", System.Math.Max(data.QueryLong("version", 0) + 1, DateMgr.Game.Now));
                await Redis.USER.SafeSaveDDataAsync(key, data);
            }
            finally
            {
                if (s_Adding[key] == done)
                    s_Adding.Remove(key);
                done.SetResult();
            }
        }
    }
}
