using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The battle reports of a game process: the handlers of the battle types (every concrete
    /// IBattleRecordHandler), their capped lists restored at start and saved at stop, storing a
    /// report, and the client's list (1208) and report (1209) queries.
    /// </summary>
    public static class BattleRecordSystem
    {
        /// <summary>
        /// Makes the handlers and loads their lists.
        /// </summary>
        public static async ETTask Init(BattleRecordComponent self)
        {
            self.Handlers.Clear();
            self.Records.Clear();
            foreach (Type type in typeof(IBattleRecordHandler).Assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(IBattleRecordHandler).IsAssignableFrom(type))
                {
                    continue;
                }
                IBattleRecordHandler handler = (IBattleRecordHandler)Activator.CreateInstance(type);
                self.Handlers[handler.Type] = handler;
            }
            MultiTask task = new MultiTask();
            foreach (IBattleRecordHandler handler in self.Handlers.Values)
            {
                handler.Restore(task);
            }
            await task.Run();
        }

        /// <summary>
        /// Saves the handlers' lists.
        /// </summary>
        public static async ETTask Unload(BattleRecordComponent self)
        {
            if (self == null)
            {
                return;
            }
            MultiTask task = new MultiTask();
            foreach (IBattleRecordHandler handler in self.Handlers.Values)
            {
                handler.Save(task);
            }
            await task.Run();
        }

        public static IBattleRecordHandler GetHandler(BattleRecordComponent self, int battleType)
        {
            self.Handlers.TryGetValue(battleType, out IBattleRecordHandler handler);
            return handler;
        }

        /// <summary>
        /// Stores a player's report of a battle type in a group; returns the report's id when the
        /// handler stores it directly (null for a type without a handler).
        /// </summary>
        public static string Record(BattleRecordComponent self, BattleType battleType, long guid, int group, DData logDb, long power)
        {
            IBattleRecordHandler handler = GetHandler(self, (int)battleType);
            if (handler == null)
            {
                Log.Error($"no battle record handler for {battleType}");
                return null;
            }
            return handler.Insert(guid, group, logDb, power);
        }

        public static BattleRecords GetRecords(BattleRecordComponent self, string key, bool create)
        {
            if (key == null)
            {
                return null;
            }
            if (!self.Records.TryGetValue(key, out BattleRecords records) && create)
            {
                records = new BattleRecords { Key = key };
                self.Records[key] = records;
            }
            return records;
        }

        private static List<BattleRecord> GetGroup(BattleRecords records, int group)
        {
            if (!records.Groups.TryGetValue(group, out List<BattleRecord> list))
            {
                list = new List<BattleRecord>();
                records.Groups[group] = list;
            }
            return list;
        }

        private static DData Export(BattleRecord record)
        {
            return new DData("id", record.Id, "guid", record.Guid, "power", record.Power, "time", record.Time);
        }

        /// <summary>
        /// Fills the lists from their saved form ({group: [{id, guid, power, time}]}), each cut to
        /// capacity.
        /// </summary>
        public static void Restore(BattleRecords records, DData data, int capacity)
        {
            records.Groups.Clear();
            if (data == null)
            {
                return;
            }
            foreach (string key in data.Keys)
            {
                if (!int.TryParse(key, out int group))
                {
                    continue;
                }
                List<BattleRecord> list = GetGroup(records, group);
                foreach (DData item in data.QueryDataList(key) ?? new List<DData>())
                {
                    if (list.Count >= capacity)
                    {
                        break;
                    }
                    list.Add(new BattleRecord { Id = item.QueryString("id"), Guid = item.QueryString("guid"), Power = item.QueryLong("power"), Time = item.QueryInt("time") });
                }
            }
        }

        /// <summary>
        /// The saved form of the lists; null when they are empty.
        /// </summary>
        public static DData GetForSave(BattleRecords records)
        {
            DData data = new DData();
            foreach (KeyValuePair<int, List<BattleRecord>> pair in records.Groups)
            {
                if (pair.Value.Count == 0)
                {
                    continue;
                }
                List<DData> list = new List<DData>();
                foreach (BattleRecord record in pair.Value)
                {
                    list.Add(Export(record));
                }
                data.Set(pair.Key.ToString(), list);
            }
            return data.Count > 0 ? data : null;
        }

        public static void Clear(BattleRecords records)
        {
            records?.Groups.Clear();
        }

        /// <summary>
        /// Takes the player's entries out of the lists; removed gets each one's group and report id.
        /// </summary>
        public static void Remove(BattleRecords records, string guid, Dictionary<int, string> removed)
        {
            if (records == null)
            {
                return;
            }
            foreach (KeyValuePair<int, List<BattleRecord>> pair in records.Groups)
            {
                for (int i = pair.Value.Count - 1; i >= 0; i--)
                {
                    if (pair.Value[i].Guid == guid)
                    {
                        removed[pair.Key] = pair.Value[i].Id;
                        pair.Value.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// A group's list as the client gets it (newest or strongest first).
        /// </summary>
        public static List<DData> ExportToClient(BattleRecords records, int group)
        {
            List<DData> list = new List<DData>();
            if (records.Groups.TryGetValue(group, out List<BattleRecord> entries))
            {
                foreach (BattleRecord record in entries)
                {
                    list.Add(Export(record));
                }
            }
            return list;
        }

        /// <summary>
        /// The power list of the group takes this power: it is not full, or the power beats its
        /// weakest entry.
        /// </summary>
        public static bool CheckInsert(BattleRecords records, int group, long power, int capacity)
        {
            if (records == null)
            {
                return false;
            }
            List<BattleRecord> list = GetGroup(records, group);
            return list.Count < capacity || power > list[list.Count - 1].Power;
        }

        /// <summary>
        /// Adds an entry: the time list puts it first and drops the oldest past capacity, the power
        /// list puts it by power and drops the weakest.
        /// </summary>
        public static void Insert(BattleRecords records, int group, string id, string guid, long power, int now, int capacity, bool isPower)
        {
            if (records == null)
            {
                return;
            }
            List<BattleRecord> list = GetGroup(records, group);
            BattleRecord record = new BattleRecord { Id = id, Guid = guid, Power = power, Time = now };
            int index = 0;
            if (isPower)
            {
                while (index < list.Count && list[index].Power >= power)
                {
                    index++;
                }
            }
            list.Insert(index, record);
            while (list.Count > capacity)
            {
                list.RemoveAt(list.Count - 1);
            }
        }

        /// <summary>
        /// 1208: the report lists of a battle type ("type") and group ("group").
        /// </summary>
        public static ETTask<DData> CMD_LOAD_BATTLE_RECORD(BattleRecordComponent self, DData args)
        {
            IBattleRecordHandler handler = GetHandler(self, args.QueryInt("type"));
            if (handler == null)
            {
                return ETTask<DData>.FromResult(ResponseUtil.CommonError(ErrType.Data_Error));
            }
            DData response = ResponseUtil.Success;
            response.SetData("records", handler.LoadRecords(args.QueryInt("group")));
            return ETTask<DData>.FromResult(response);
        }

        /// <summary>
        /// 1209: one stored report ("type", "group", "id", "power": from the power list) as bytes.
        /// </summary>
        public static async ETTask<DData> CMD_QUERY_BATTLE_RECORD(BattleRecordComponent self, Player player, DData args)
        {
            IBattleRecordHandler handler = GetHandler(self, args.QueryInt("type"));
            string id = args.QueryString("id");
            if (handler == null || string.IsNullOrEmpty(id))
            {
                return ResponseUtil.CommonError(ErrType.Data_Error);
            }
            ETTask<byte[]> query = handler.QueryAsync(args.QueryLong("group"), id, args.QueryBoolean("power"));
            byte[] bytes = query == null ? null : await query;
            if (bytes == null)
            {
                return ResponseUtil.CommonError(ErrType.Data_Error);
            }
            DData response = ResponseUtil.Success;
            response.Set("record", bytes);
            return response;
        }
    }
}
