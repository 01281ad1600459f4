using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using StackExchange.Redis;

namespace ETModel
{
    /// <summary>
    /// One Redis store (a database of the server in Data/Redis.json): USER keeps the roles' data,
    /// COMMON the data servers share. A record is a hash under its key, one field per stored key
    /// (or per entity index) holding the value's JSON. The Safe* calls log a failure and answer
    /// false instead of throwing.
    /// </summary>
    public sealed class Redis
    {
        public static Redis USER { get; private set; }

        public static Redis COMMON { get; private set; }

        private static ConnectionMultiplexer s_Connection;

        private readonly IDatabase m_Database;

        private Redis(IDatabase database)
        {
            m_Database = database;
        }

        /// <summary>
        /// Connects USER and COMMON as the settings file says ({"Host", "Port", "User", "Common"}:
        /// the last two are database numbers). A server that does not answer yet is retried in
        /// the background.
        /// </summary>
        public static void Connect(string settingsPath)
        {
            DData settings = DData.RestoreJson(File.ReadAllText(settingsPath));
            ConfigurationOptions options = new ConfigurationOptions { AbortOnConnectFail = false };
            options.EndPoints.Add(settings.QueryString("Host", "127.0.0.1"), settings.QueryInt("Port", 6379));
            s_Connection = ConnectionMultiplexer.Connect(options);
            USER = new Redis(s_Connection.GetDatabase(settings.QueryInt("User", 0)));
            COMMON = new Redis(s_Connection.GetDatabase(settings.QueryInt("Common", 1)));
            if (s_Connection.IsConnected)
                Log.Info($"Redis: {options.EndPoints[0]}, user database {USER.m_Database.Database}, common database {COMMON.m_Database.Database}");
            else
                Log.Warning($"Redis: {options.EndPoints[0]} does not answer yet");
        }

        public static void Close()
        {
            s_Connection?.Dispose();
            s_Connection = null;
            USER = null;
            COMMON = null;
        }

        /// <summary>
        /// Writes the changed keys into the record under key: a null value removes its field.
        /// </summary>
        public async ETTask<bool> SafeUpdateDDataAsync(string key, DData dirty)
        {
            try
            {
                ITransaction transaction = m_Database.CreateTransaction();
                AddWrites(transaction, key, dirty);
                return await transaction.ExecuteAsync();
            }
            catch (Exception e)
            {
                Log.Error($"redis update {key}: {e}");
                return false;
            }
        }

        /// <summary>
        /// Replaces the record under key with data.
        /// </summary>
        public async ETTask<bool> SafeSaveDDataAsync(string key, DData data)
        {
            try
            {
                ITransaction transaction = m_Database.CreateTransaction();
                _ = transaction.KeyDeleteAsync(key);
                AddWrites(transaction, key, data);
                return await transaction.ExecuteAsync();
            }
            catch (Exception e)
            {
                Log.Error($"redis save {key}: {e}");
                return false;
            }
        }

        /// <summary>
        /// The record under key, or null when there is none.
        /// </summary>
        public async ETTask<DData> LoadDDataAsync(string key)
        {
            return ToDData(await m_Database.HashGetAllAsync(key));
        }

        /// <summary>
        /// The records under keys, in their order (null for a missing one).
        /// </summary>
        public async ETTask<DData[]> LoadDDatasAsync(string[] keys)
        {
            IBatch batch = m_Database.CreateBatch();
            List<System.Threading.Tasks.Task<HashEntry[]>> reads = new List<System.Threading.Tasks.Task<HashEntry[]>>(keys.Length);
            foreach (string key in keys)
                reads.Add(batch.HashGetAllAsync(key));
            batch.Execute();
            DData[] datas = new DData[keys.Length];
            for (int i = 0; i < keys.Length; ++i)
                datas[i] = ToDData(await reads[i]);
            return datas;
        }

        /// <summary>
        /// True when the key was there and is removed.
        /// </summary>
        public async ETTask<bool> RemoveKeyAsync(string key)
        {
            return await m_Database.KeyDeleteAsync(key);
        }

        public async ETTask<bool> SafeRemoveKeyAsync(string key)
        {
            try
            {
                return await m_Database.KeyDeleteAsync(key);
            }
            catch (Exception e)
            {
                Log.Error($"redis remove {key}: {e}");
                return false;
            }
        }

        private static void AddWrites(ITransaction transaction, string key, DData data)
        {
            List<HashEntry> sets = new List<HashEntry>();
            List<RedisValue> removes = new List<RedisValue>();
            foreach (KeyValuePair<string, object> pair in data)
            {
                if (pair.Value == null)
                    removes.Add(pair.Key);
                else
                    sets.Add(new HashEntry(pair.Key, ToJson(pair.Value)));
            }
            if (removes.Count > 0)
                _ = transaction.HashDeleteAsync(key, removes.ToArray());
            if (sets.Count > 0)
                _ = transaction.HashSetAsync(key, sets.ToArray());
        }

        /// <summary>
        /// The JSON of one value: that of a one-key document without its braces and key.
        /// </summary>
        private static string ToJson(object value)
        {
            string json = new DData(1).Set("v", value).ToJson();
            return json.Substring(5, json.Length - 6);
        }

        private static DData ToDData(HashEntry[] entries)
        {
            if (entries.Length == 0)
                return null;
            StringBuilder json = new StringBuilder("{");
            foreach (HashEntry entry in entries)
            {
                if (json.Length > 1)
                    json.Append(',');
                json.Append(JsonConvert.ToString((string)entry.Name)).Append(':').Append((string)entry.Value);
            }
            return DData.RestoreJson(json.Append('}').ToString());
        }
    }
}
