/*
 * Keeps this server's rally match ladder in memory and mirrors it to the common Redis store. The
 * key is built from the theme ID and StartTime, so each period has its own record. OnStart clears
 * the table and loads the stored copy in the background. OnOpen gives a role without a rank the
 * lowest free rank, and DefeatOpponent swaps ranks; both save the table. The reads (top list,
 * team, rank, top model) only consult the in-memory table.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 拉力赛对决（本服）：本服的名次表（名次 → 角色 UID），存在公共存储里，活动每期一份。
    /// 挑战胜利的角色取得对手的名次，对手换到胜者原来的名次（胜者原来没有名次时对手落榜）。
    /// 名次表有 MaxRank 个名次（RallyMatchConfig 的 Rank1..Rank7）；空着的名次由先开启活动的角色依次占下。
    /// </summary>
    [Theme("RallySingleMatch")]
    public class Theme_RallySingleMatch : Theme_ExpiredTask
    {
        public const int MaxRank = 7;

        /// <summary>
        /// Sorted by rank, so the lists come out from rank 1 downward.
        /// </summary>
        private readonly SortedDictionary<int, string> m_Ranks = new SortedDictionary<int, string>();

        private string Key => $"rally:match:{ID}:{StartTime}";

        protected override void OnStart(TimeScheduler scheduler)
        {
            base.OnStart(scheduler);
            // 先清空上一期的名次：读取期间开启活动的角色占下的名次不会被读回的结果清掉。
            m_Ranks.Clear();
            LoadAsync().Coroutine();
        }

        protected override void OnOpen(Role role, Theme theme)
        {
            base.OnOpen(role, theme);
            string guid = RadixHelper.UID(role.Guid);
            // Tries ranks 1 to 7 in turn and stops once the role holds one. With ranks 1 and 2
            // taken, a new role lands on 3. A role that already has a rank, or a full table, adds
            // nothing.
            for (int rank = 1; rank <= MaxRank && GetRank(guid) == 0; rank++)
            {
                // The table is saved only when a rank was actually taken.
                if (m_Ranks.TryAdd(rank, guid))
                    Save();
            }
        }

        private async ETVoid LoadAsync()
        {
            DData data = await Redis.COMMON.LoadDDataAsync(Key);
            if (data != null)
            {
                // Keys are rank numbers stored as strings, and int.Parse turns them back. A value
                // that is not a string becomes null.
                foreach (KeyValuePair<string, object> pair in data)
                    m_Ranks[int.Parse(pair.Key)] = pair.Value as string;
            }
        }

        private void Save()
        {
            DData data = new DData();
            foreach (KeyValuePair<int, string> pair in m_Ranks)
                data.Set(pair.Key.ToString(), pair.Value);
            // The whole table is written each time, and the save is not awaited.
            Redis.COMMON.SafeSaveDDataAsync(Key, data).Coroutine();
        }

        /// <summary>
        /// 名次表（名次、UID 和形象），活动未开启为 null。
        /// </summary>
        public async ETTask<List<DData>> GetTopListAsync()
        {
            if (!IsOpening())
                return null;
            List<DData> list = new List<DData>();
            foreach (KeyValuePair<int, string> pair in m_Ranks)
                list.Add(new DData("rank", pair.Key, "guid", pair.Value, "figure", await Api.Figure.GetAsync(pair.Value)));
            return list;
        }

        /// <summary>
        /// 名次上角色的队伍（"opponent"，带角色的 ActorId）；这个名次没有人时为错误。
        /// </summary>
        public async ETTask<DData> GetTeamAsync(int rank)
        {
            if (!m_Ranks.TryGetValue(rank, out string guid))
                return ResponseUtil.CommonError("Data_Error");
            DData team = await Api.Player.GetTeamAsync(guid, TeamType.MainTeam);
            if (team == null)
                return ResponseUtil.CommonError("Data_Error");
            DData result = ResponseUtil.Success;
            // The UID string is converted back to its long form for ActorId.
            team.SetLong("ActorId", RadixHelper.UID(guid));
            result.Set("opponent", team);
            return result;
        }

        /// <summary>
        /// guid 打败了名次 rank 上的 opponent；名次已经换人时为错误码。
        /// </summary>
        public string DefeatOpponent(string guid, int rank, string opponent)
        {
            if (!IsOpening())
                return "Activity_Over";
            // The rank must still hold the opponent that was fought; otherwise the challenge is
            // stale and gets Data_Error.
            if (!m_Ranks.TryGetValue(rank, out string current) || current != opponent)
                return "Data_Error";
            int old = GetRank(guid);
            // The winner takes the rank. If the winner held rank 5 and beat rank 2, the opponent
            // moves to 5. A winner with no rank pushes the opponent off the table.
            m_Ranks[rank] = guid;
            if (old > 0)
                m_Ranks[old] = opponent;
            Save();
            // null means success; any other return value is an error code.
            return null;
        }

        public async ETTask<int> QueryRankAsync(string guid)
        {
            await ETTask.CompletedTask;
            // Returns 0 when the role has no rank.
            return GetRank(guid);
        }

        /// <summary>
        /// 第一名的形象；没有第一名为 null。
        /// </summary>
        public async ETTask<DData> GetTopModelAsync()
        {
            return m_Ranks.TryGetValue(1, out string guid) ? await Api.Figure.GetAsync(guid) : null;
        }

        /// <summary>
        /// A linear scan of the table by value; 0 means no rank.
        /// </summary>
        private int GetRank(string guid)
        {
            foreach (KeyValuePair<int, string> pair in m_Ranks)
            {
                if (pair.Value == guid)
                    return pair.Key;
            }
            return 0;
        }
    }
}
