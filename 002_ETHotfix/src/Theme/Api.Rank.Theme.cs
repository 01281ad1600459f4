/*
 * Keeps theme ranking boards in the common Redis store as one DData per board, mapping member UIDs
 * to scores. The board key comes from GetKey over type, subType and date. Writes send a one-entry
 * DData through SafeUpdateDDataAsync. Reads load the board through LoadAsync into a member list,
 * and a member's position in that list is its rank. Queries turn positions into 1-based ranks, and
 * ToRecords attaches those ranks to a slice taken by Range.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// 活动排行：与 Api.Rank 同一个公共存储上的榜，子类型为活动编号（themeId），成员为角色的 UID。
        /// </summary>
        public static partial class Rank
        {
            /// <summary>
            /// 设置成员在榜上的分数。
            /// </summary>
            public static async ETTask TryInsertAsync(int type, int subType, string guid, long score, long date)
            {
                // The date is part of the key, so the same type and subType on another date is a
                // separate board.
                await Redis.COMMON.SafeUpdateDDataAsync(GetKey(type, subType, date), new DData(guid, score));
            }

            /// <summary>
            /// 在成员原有分数上加分。
            /// </summary>
            public static async ETTask TryIncrementAsync(int type, int subType, string guid, long score, long date)
            {
                string key = GetKey(type, subType, date);
                DData board = await Redis.COMMON.LoadDDataAsync(key);
                // A missing board or member counts as 0, so a first increment of 5 stores 5, and
                // an old 12 plus 5 stores 17.
                long old = board != null && board.ContainsKey(guid) ? Convert.ToInt64(board[guid]) : 0;
                await Redis.COMMON.SafeUpdateDDataAsync(key, new DData(guid, old + score));
            }

            public static async ETTask<RankMember[]> QueryMembersAsync(int type, int subType, int from, int count, long date)
            {
                // from and count go to Range unchanged, with no lower bound applied to from,
                // unlike QueryRecordsAsync.
                return Range(await LoadAsync(type, subType, date), from, count).ToArray();
            }

            public static async ETTask<RankRecord[]> QueryRecordsAsync(int type, int subType, int from, int count, long date)
            {
                // from is raised to at least 1 so the ranks ToRecords assigns start at 1; from 0
                // or -3 behaves as from 1.
                return ToRecords(await LoadAsync(type, subType, date), Math.Max(from, 1), count);
            }

            /// <summary>
            /// 角色的名次（从 1 开始），不在榜上为 0。
            /// </summary>
            public static async ETTask<int> QueryIndexAsync(int type, int subType, long guid, long date)
            {
                string uid = RadixHelper.UID(guid);
                // FindIndex gives -1 for an absent UID, which becomes 0, and index 0 becomes rank
                // 1.
                return (await LoadAsync(type, subType, date)).FindIndex(m => m.Guid == uid) + 1;
            }

            /// <summary>
            /// 角色前 before 名到后 after 名的记录（含角色自己）；不在榜上时为空。
            /// </summary>
            public static async ETTask<RankRecord[]> QueryAroundAsync(int type, int subType, long guid, int before, int after, long date)
            {
                List<RankMember> members = await LoadAsync(type, subType, date);
                string uid = RadixHelper.UID(guid);
                int rank = members.FindIndex(m => m.Guid == uid) + 1;
                if (rank <= 0)
                    return new RankRecord[0];
                // With rank 3, before 5 and after 2: from is max(-2, 1) = 1 and count is 3 + 2 - 1
                // + 1 = 5, covering ranks 1 to 5.
                int from = Math.Max(rank - before, 1);
                return ToRecords(members, from, rank + after - from + 1);
            }

            /// <summary>
            /// 删除活动的榜。
            /// </summary>
            public static void Drop(int type, int subType, long date)
            {
                // The removal is started with Coroutine and not awaited, so Drop returns before
                // the key is removed.
                Redis.COMMON.SafeRemoveKeyAsync(GetKey(type, subType, date)).Coroutine();
            }

            private static RankRecord[] ToRecords(List<RankMember> members, int from, int count)
            {
                List<RankMember> range = Range(members, from, count);
                RankRecord[] records = new RankRecord[range.Count];
                for (int i = 0; i < records.Length; ++i)
                    records[i] = new RankRecord { Guid = range[i].Guid, Rank = from + i, Score = range[i].Score };
                return records;
            }
        }
    }
}
