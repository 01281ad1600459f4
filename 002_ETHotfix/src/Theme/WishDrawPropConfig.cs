/*
 * Groups the wish-draw rows into pools when the table is initialized. Rows go first by Group and
 * then by Pool, and each pool list is ordered by Index. GetPool reads this lookup, and Instance is
 * published in EndInit. Each row reads its columns lazily, on first property access, through
 * Initialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 许愿抽卡的奖池（Theme/WishDrawPropConfig）：按活动编号（Group）和许愿序号（Pool）分池，池里按 Index
    /// 排（0 为许愿的英雄）。每一项有权重、保底门槛（Threshold）、首次道具保底次数、是否计入十连保底、
    /// 是否随机数量、是否全服广播。
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class WishDrawPropConfigCategory : ACategory<WishDrawPropConfig>
    {
        /// <summary>
        /// Set only in EndInit, so it is null before the table finishes loading.
        /// </summary>
        public static WishDrawPropConfigCategory Instance;

        /// <summary>
        /// Group, then Pool, then the rows in ascending Index.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<WishDrawPropConfig>>> m_Pools;

        public override Type ConfigType => typeof(WishDrawPropConfig);

        public override string ConfigFile => "Theme/WishDrawPropConfig";

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Pools = new Dictionary<int, Dictionary<int, List<WishDrawPropConfig>>>();
            // Sorting once here leaves every pool list already in Index order. Reading Index also
            // runs each row's Initialize.
            foreach (WishDrawPropConfig config in dict.Values.OrderBy(c => c.Index))
            {
                // Inner dictionaries and lists are made the first time their key is seen.
                if (!m_Pools.TryGetValue(config.Group, out var pools))
                    m_Pools.Add(config.Group, pools = new Dictionary<int, List<WishDrawPropConfig>>());
                if (!pools.TryGetValue(config.Pool, out var pool))
                    pools.Add(config.Pool, pool = new List<WishDrawPropConfig>());
                pool.Add(config);
            }
        }

        /// <summary>
        /// 活动 group 第 pool 个许愿的奖池（按 Index）；没有为 null。
        /// </summary>
        public List<WishDrawPropConfig> GetPool(int group, int pool)
        {
            // A missing group or pool gives null, not an empty list.
            return m_Pools.TryGetValue(group, out var pools) && pools.TryGetValue(pool, out var list) ? list : null;
        }

        public override void EndInit()
        {
            base.EndInit();
            // Published only after base.EndInit has finished.
            Instance = this;
        }
    }

    public class WishDrawPropConfig : IConfig
    {
        protected int m_Group;
        protected int m_Pool;
        protected int m_Index;
        protected int m_ItemId;
        protected int m_Num;
        protected int m_Weight;
        protected int m_Threshold;
        protected int m_ItemFirstGuardTimes;
        protected bool m_IsTenGuard;
        protected bool m_IsRandom;
        protected bool m_IsBroadcast;

        /// <summary>
        /// Every getter runs Initialize first, so a field is filled from its row on first read.
        /// </summary>
        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int Pool { get { Initialize(); return m_Pool; } protected set { m_Pool = value; } }
        public int Index { get { Initialize(); return m_Index; } protected set { m_Index = value; } }
        public int ItemId { get { Initialize(); return m_ItemId; } protected set { m_ItemId = value; } }
        public int Num { get { Initialize(); return m_Num; } protected set { m_Num = value; } }
        public int Weight { get { Initialize(); return m_Weight; } protected set { m_Weight = value; } }
        public int Threshold { get { Initialize(); return m_Threshold; } protected set { m_Threshold = value; } }
        public int ItemFirstGuardTimes { get { Initialize(); return m_ItemFirstGuardTimes; } protected set { m_ItemFirstGuardTimes = value; } }
        public bool IsTenGuard { get { Initialize(); return m_IsTenGuard; } protected set { m_IsTenGuard = value; } }
        public bool IsRandom { get { Initialize(); return m_IsRandom; } protected set { m_IsRandom = value; } }
        public bool IsBroadcast { get { Initialize(); return m_IsBroadcast; } protected set { m_IsBroadcast = value; } }

        public override bool Initialize()
        {
            // A second call returns false and does not read the row again.
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_Pool = QueryInt("Pool");
            m_Index = QueryInt("Index");
            m_ItemId = QueryInt("ItemId");
            m_Num = QueryInt("Num");
            m_Weight = QueryInt("Weight");
            m_Threshold = QueryInt("Threshold");
            m_ItemFirstGuardTimes = QueryInt("ItemFirstGuardTimes");
            m_IsTenGuard = QueryBoolean("IsTenGuard");
            m_IsRandom = QueryBoolean("IsRandom");
            m_IsBroadcast = QueryBoolean("IsBroadcast");
            // Returns whatever base.Initialize returns.
            return base.Initialize();
        }
    }
}
