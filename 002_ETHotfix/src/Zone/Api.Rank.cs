using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// Rank boards, kept in the common store where every server reaches them: the board of a
        /// rank type, sub type and date (the period it counts, 0 for none) is a record of
        /// guid → score. Members are ranked by score, highest first (equal scores by guid);
        /// ranks are 1-based.
        /// </summary>
        public static partial class Rank
        {
            public static string GetKey(int type, int subType, long date)
            {
                return $"rank:{type}:{subType}:{date}";
            }

            /// <summary>
            /// The board's members, ranked.
            /// </summary>
            public static async ETTask<List<RankMember>> LoadAsync(int type, int subType, long date)
            {
                DData board = await Redis.COMMON.LoadDDataAsync(GetKey(type, subType, date));
                List<RankMember> members = new List<RankMember>(board?.Count ?? 0);
                if (board != null)
                {
                    foreach (KeyValuePair<string, object> pair in board)
                        members.Add(new RankMember { Guid = pair.Key, Score = Convert.ToInt64(pair.Value) });
                }
                members.Sort((a, b) => a.Score != b.Score ? b.Score.CompareTo(a.Score) : string.CompareOrdinal(a.Guid, b.Guid));
                return members;
            }

            /// <summary>
            /// Sets the member's score on the board (one way; a failure is logged).
            /// </summary>
            public static void TryInsert(int type, string guid, long score, long date)
            {
                Redis.COMMON.SafeUpdateDDataAsync(GetKey(type, 0, date), new DData(guid, score)).Coroutine();
            }

            public static async ETTask<int> CountAsync(int type, long date)
            {
                return (await LoadAsync(type, 0, date)).Count;
            }

            /// <summary>
            /// The members ranked from..from+count-1 (fewer at the end of the board).
            /// </summary>
            public static async ETTask<RankMember[]> QueryMembersAsync(int type, int from, int count, long date)
            {
                return Range(await LoadAsync(type, 0, date), from, count).ToArray();
            }

            /// <summary>
            /// The records ranked from..from+count-1 (fewer at the end of the board).
            /// </summary>
            public static async ETTask<RankRecord[]> QueryRecordsAsync(int type, int from, int count, long date)
            {
                List<RankMember> members = Range(await LoadAsync(type, 0, date), from, count);
                RankRecord[] records = new RankRecord[members.Count];
                for (int i = 0; i < records.Length; ++i)
                    records[i] = new RankRecord { Guid = members[i].Guid, Rank = Math.Max(from, 1) + i, Score = members[i].Score };
                return records;
            }

            /// <summary>
            /// Balances the board of the period: it is saved to Mongo (RankBoard, under its key),
            /// then emptied, and the rank's forward date is set to time (rank:forward, type → time).
            /// </summary>
            public static async ETTask BalanceRankAsync(int type, long date, long time)
            {
                string key = GetKey(type, 0, date);
                Dictionary<string, long> scores = new Dictionary<string, long>();
                foreach (RankMember member in await LoadAsync(type, 0, date))
                    scores[member.Guid] = member.Score;
                await Mongo.Admin.ReplaceAsync<RankBoard>(v => v.Key == key, new RankBoard { Key = key, Scores = scores, Time = time }, true);
                await Redis.COMMON.SafeRemoveKeyAsync(key);
                await Redis.COMMON.SafeUpdateDDataAsync("rank:forward", new DData(type.ToString(), time));
                Log.Info($"rank {type} of {date} balanced at {time}: {scores.Count} members saved");
            }

            public static List<RankMember> Range(List<RankMember> members, int from, int count)
            {
                int start = Math.Max(from, 1) - 1;
                if (start >= members.Count || count <= 0)
                    return new List<RankMember>();
                return members.GetRange(start, Math.Min(count, members.Count - start));
            }

            /// <summary>
            /// Removes the board (one way).
            /// </summary>
            public static void Drop(int type, long date)
            {
                Redis.COMMON.SafeRemoveKeyAsync(GetKey(type, 0, date)).Coroutine();
            }
        }
    }
}
