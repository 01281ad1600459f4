/*
 * Organises wheel-draw rows into groups, each holding pools keyed by pool id, and answers reward
 * and weight lookups for a group and a draw count. OnInitialized builds three maps once: rows per
 * group and pool sorted by Index, a weight list per pool in that same order, and the Index 1 rows
 * of each group's default pool. Lookups go through GetPoolInfo, which falls back to group 0 for an
 * unknown group and picks the largest pool id not above times. As a result, reward lists and
 * weight lists for the same arguments line up position by position.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ThemeWheelDrawConfigCategory : ACategory<ThemeWheelDrawConfig>
    {
        /// <summary>
        /// Shared empty results returned when no pool matches. The same instances go to every
        /// caller, so callers must not add to them.
        /// </summary>
        private static readonly List<ThemeWheelDrawConfig> EmptyConfigs = new List<ThemeWheelDrawConfig>();
        private static readonly List<int> EmptyWeights = new List<int>();

        public static ThemeWheelDrawConfigCategory Instance;

        /// <summary>
        /// Maps group to pool id to rows. GetPool returns these inner lists directly, not copies.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<ThemeWheelDrawConfig>>> m_GroupPools;
        /// <summary>
        /// Uses the same keys as m_GroupPools. weights[i] is the Weight of the i-th row of the
        /// matching sorted pool.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<int>>> m_GroupPoolWeights;
        /// <summary>
        /// Maps group to its rows with Index 1, taken only from the pool that GetPool selects with
        /// times 0.
        /// </summary>
        private Dictionary<int, List<ThemeWheelDrawConfig>> m_GroupBigRewards;

        protected override void OnInitialized() {
            base.OnInitialized();
            m_GroupPools = new Dictionary<int, Dictionary<int, List<ThemeWheelDrawConfig>>>();
            m_GroupPoolWeights = new Dictionary<int, Dictionary<int, List<int>>>();
            m_GroupBigRewards = new Dictionary<int, List<ThemeWheelDrawConfig>>();
        
            //group与pool关系
            foreach (var info in dict.Values) {
                if (!m_GroupPools.TryGetValue(info.Group, out var pools)) {
                    pools = new Dictionary<int, List<ThemeWheelDrawConfig>>();
                    m_GroupPools.Add(info.Group, pools);
                }
                if (!pools.TryGetValue(info.Pool, out var list)) {
                    list = new List<ThemeWheelDrawConfig>();
                    pools.Add(info.Pool, list);
                }
                list.Add(info);
            }
            foreach (var kv in m_GroupPools) {
                //根据Index排序权重
                foreach (var pool in kv.Value) {
                    // Sorting by Index before building the weights keeps weight i aligned with row
                    // i. List.Sort is not stable, so rows sharing an Index have no fixed order.
                    pool.Value.Sort((a, b) => {
                        return a.Index.CompareTo(b.Index);
                    });
                
                    var weights = new List<int>();
                    foreach (var info in pool.Value) {
                        weights.Add(info.Weight);
                    }
                    if (!m_GroupPoolWeights.TryGetValue(kv.Key, out var poolList)) {
                        poolList = new Dictionary<int, List<int>>();
                        m_GroupPoolWeights.Add(kv.Key, poolList);
                    }
                    poolList.Add(pool.Key, weights);
                }
                
                // With times 0, GetPoolInfo can only choose pool 0, so a group without pool 0 gets
                // no big-reward entry. Every group being looped over exists in m_GroupPools, so no
                // group-0 fallback happens here.
                foreach (var info in GetPool(kv.Key)) {
                    if (info.IsBigReward) {
                        if (!m_GroupBigRewards.TryGetValue(kv.Key, out var list)) {
                            list = new List<ThemeWheelDrawConfig>();
                            m_GroupBigRewards.Add(kv.Key, list);
                        }
                        list.Add(info);
                    }
                }
            }
        }

        /// <summary>
        /// 获取对应Group 0Pool
        /// </summary>
        public List<ThemeWheelDrawConfig> GetByGroup(int group) {
            return GetPool(group);
        }

        public List<ThemeWheelDrawConfig> GetPool(int group, int times = 0) {
            if (!GetPoolInfo(group, times, out var realGroup, out var pool)) {
                return EmptyConfigs;
            }
            return m_GroupPools[realGroup][pool];
        }

        public List<ThemeWheelDrawConfig> GetBigRewards(int group) {
            // This lookup applies no group-0 fallback. A null result for the group becomes
            // EmptyConfigs.
            return m_GroupBigRewards.GetValue(group) ?? EmptyConfigs;
        }
        public List<ThemeWheelDrawConfig> GetNormalRewards(int group, int times = 0) {
            return GetPool(group, times);
        }

        /// <summary>
        /// Uses the same GetPoolInfo choice as GetPool, so for equal group and times these weights
        /// line up with GetNormalRewards by position.
        /// </summary>
        public List<int> GetNormalWeights(int group, int times = 0) {
            if (!GetPoolInfo(group, times, out var realGroup, out var pool)) {
                return EmptyWeights;
            }
            return m_GroupPoolWeights[realGroup][pool];
        }

        /// <summary>
        /// Scans the selected pool linearly for a matching Index and returns null when no row has
        /// it.
        /// </summary>
        public ThemeWheelDrawConfig GetPoolReward(int group, int index, int times = 0) {
            var configs = GetPool(group, times);
            foreach (var info in configs) {
                if (info.Index == index) return info;
            }
            return null;
        }
        
        /// <summary>
        /// Example with pools {0, 5, 10}: times 7 gives 5, times 12 gives 10 and times 3 gives 0.
        /// Pools {5, 10} with times 3 find nothing, so the method returns false. Because pool
        /// starts at -1, negative pool ids never pass pId &gt; pool and are never chosen.
        /// </summary>
        private bool GetPoolInfo(int group, int times, out int realGroup, out int pool) {
            realGroup = group;
            pool = -1;
            if (!m_GroupPools.TryGetValue(group, out var pools)) {
                // An unknown group falls back to group 0, and realGroup reports which group was
                // used. If group 0 is also absent, the lookup fails.
                realGroup = 0;
                if (!m_GroupPools.TryGetValue(realGroup, out pools)) {
                    return false;
                }
            }
            foreach (var pId in pools.Keys) {
                if (pId <= times && pId > pool) {
                    pool = pId;
                }
            }
            // This is only reached while pool is still -1. For times of 0 or more the loop would
            // already have picked pool 0 if it exists, so this changes the result only for
            // negative times.
            if (pool < 0 && pools.ContainsKey(0)) {
                pool = 0;
            }
            return pool >= 0;
        }

        public override Type ConfigType => typeof(ThemeWheelDrawConfig);

        public override string ConfigFile => "Theme/ThemeWheelDrawConfig";

        public override void EndInit() {
            base.EndInit();
            Instance = this;
        }
    }
}
