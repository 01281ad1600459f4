using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The stores of battle reports, one per marker type T (BattleLog_Normal …): a report is kept in
    /// the common Redis store under "{T}:{group}", field id, and the groups of a store under
    /// "{T}:groups" so that a store can be cleared whole.
    /// </summary>
    public static class BattleLog
    {
        private static string Key<T>(long group)
        {
            return $"{typeof(T).Name}:{group}";
        }

        private static string GroupsKey<T>()
        {
            return $"{typeof(T).Name}:groups";
        }

        /// <summary>
        /// Keeps the report; returns its new id (the write goes on in the background).
        /// </summary>
        public static string Save<T>(long group, byte[] bytes, long timeOrPower)
        {
            string id = IdGenerater.GenerateId().ToString();
            Redis.COMMON.SafeUpdateDDataAsync(Key<T>(group), new DData(id, Convert.ToBase64String(bytes))).Coroutine();
            Redis.COMMON.SafeUpdateDDataAsync(GroupsKey<T>(), new DData(group.ToString(), timeOrPower)).Coroutine();
            return id;
        }

        /// <summary>
        /// The report's bytes, null when it is not there.
        /// </summary>
        public static async ETTask<byte[]> QueryAsBinAsync<T>(long group, string id)
        {
            DData data = await Redis.COMMON.LoadDDataAsync(Key<T>(group));
            string text = data?.QueryString(id);
            return string.IsNullOrEmpty(text) ? null : Convert.FromBase64String(text);
        }

        public static void Delete<T>(long group, string id)
        {
            Redis.COMMON.SafeUpdateDDataAsync(Key<T>(group), new DData(id, null)).Coroutine();
        }

        /// <summary>
        /// Removes every report of the store.
        /// </summary>
        public static void Clear<T>()
        {
            ClearAsync<T>().Coroutine();
        }

        private static async ETTask ClearAsync<T>()
        {
            DData groups = await Redis.COMMON.LoadDDataAsync(GroupsKey<T>());
            if (groups != null)
            {
                foreach (string group in new List<string>(groups.Keys))
                {
                    await Redis.COMMON.SafeRemoveKeyAsync($"{typeof(T).Name}:{group}");
                }
            }
            await Redis.COMMON.SafeRemoveKeyAsync(GroupsKey<T>());
        }
    }

    public sealed class BattleLog_AreaGodFall { }
    public sealed class BattleLog_CastlePeak { }
    public sealed class BattleLog_CastleTrainCamp { }
    public sealed class BattleLog_GodRegion { }
    public sealed class BattleLog_Ladder { }
    public sealed class BattleLog_LegionBoss { }
    public sealed class BattleLog_LegionWar { }
    public sealed class BattleLog_Normal { }
    public sealed class BattleLog_NormalX { }
    public sealed class BattleLog_RaceTower { }
    public sealed class BattleLog_RaceTowerX { }
    public sealed class BattleLog_Tower { }
    public sealed class BattleLog_TowerX { }
    public sealed class BattleLog_ZoneCup { }
    public sealed class BattleLog_ZoneDan { }
    public sealed class BattleLog_ZoneDestinyArena { }
}
