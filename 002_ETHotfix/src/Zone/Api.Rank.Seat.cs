using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// Seat boards (the tactical trial's): the board of a rank type, sub type and version holds
        /// guid → seat, the seat kept as the score (seat 1 is the top).
        /// </summary>
        public static partial class Rank
        {
            /// <summary>
            /// The member holding the seat (byScore) or ranked at that place on the board; null when none.
            /// </summary>
            public static async ETTask<IRankEntry> QueryAsync(int type, int subType, int seat, long date, bool byScore)
            {
                List<RankMember> members = await LoadAsync(type, subType, date);
                if (byScore)
                    return members.Find(m => m.Score == seat);
                return seat >= 1 && seat <= members.Count ? members[seat - 1] : null;
            }

            /// <summary>
            /// The member's entry on the board; null when it is not there.
            /// </summary>
            public static async ETTask<IRankEntry> QueryAsync(int type, int subType, string guid, long date, bool byScore)
            {
                return (await LoadAsync(type, subType, date)).Find(m => m.Guid == guid);
            }

            /// <summary>
            /// The members whose seats are from..to, by seat.
            /// </summary>
            public static async ETTask<List<IRankEntry>> QueryRangeAsync(int type, int subType, int from, int to, long date)
            {
                List<RankMember> members = await LoadAsync(type, subType, date);
                members.RemoveAll(m => m.Score < from || m.Score > to);
                members.Sort((a, b) => a.Score.CompareTo(b.Score));
                return members.ConvertAll(m => (IRankEntry)m);
            }

            /// <summary>
            /// Sets the seats of several members in one write; false when the write failed.
            /// </summary>
            public static async ETTask<bool> TryInsertAsync(int type, int subType, Dictionary<string, int> seats, long date)
            {
                DData dirty = new DData();
                foreach (KeyValuePair<string, int> pair in seats)
                    dirty.Set(pair.Key, (long)pair.Value);
                return await Redis.COMMON.SafeUpdateDDataAsync(GetKey(type, subType, date), dirty);
            }

            public static async ETTask<bool> DeleteAsync(int type, int subType, string guid, long date)
            {
                return await Redis.COMMON.SafeUpdateDDataAsync(GetKey(type, subType, date), new DData(guid, null));
            }

            public static async ETTask<bool> DropAsync(int type, int subType, long date)
            {
                return await Redis.COMMON.RemoveKeyAsync(GetKey(type, subType, date));
            }

            /// <summary>
            /// The first count records of the board (sub type 0).
            /// </summary>
            public static ETTask<RankRecord[]> QueryTopRecordsAsync(int type, int count, long date)
            {
                return QueryRecordsAsync(type, 1, count, date);
            }
        }
    }
}
