/*
 * Decides whether an item is switched on for the current server, using a table of open rules. At
 * load time, rows are grouped by item id, and each group keeps either one row or a list. IsEnable
 * finds the group, picks the first row whose server open-time window contains the server's open
 * time, and lets that row disable the item or hold it back until its EnableTime. Items with no
 * rows, or with no matching row, count as enabled. A missing world counts as disabled unless open
 * times are ignored.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 道具开关配置
    /// </summary>
    [ConfigAttribute(AttrEnum.LoadClient | AttrEnum.LoadServer)]
    public class ItemOpenConfigCategory : ACategory<ItemOpenConfig>
    {
        public static ItemOpenConfigCategory Instance;

        /// <summary>
        /// Maps each item id to its rules. Filled in OnInitialized and read by IsEnable.
        /// </summary>
        private Dictionary<int, OneOrManyItem> m_Configs = new Dictionary<int, OneOrManyItem>();

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Rows are added in Values order, which is also the order Get tries them in, so the
            // first matching row wins.
            foreach (ItemOpenConfig config in Values)
            {
                if (!m_Configs.TryGetValue(config.Item, out var item))
                {
                    item = new OneOrManyItem();
                    m_Configs.Add(config.Item, item);
                }

                item.Add(config);
            }
        }

        /// <summary>
        /// 检查一个道具是否可用
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="ignoreOpenTime">加入单机开关, ser到位就true</param>
        /// <returns></returns>
        public bool IsEnable(int classId, bool ignoreOpenTime = false)
        {
            // Uses the current world's open time, or -1 when GameWorld.I is null.
            return IsEnable(classId, ((World)GameWorld.I)?.Game.OpenTime ?? -1, ignoreOpenTime);
        }

        public bool IsEnable(int classId, long serverOpenTime, bool ignoreOpenTime = false)
        {
            // An item with no open rule is never restricted.
            if (!m_Configs.TryGetValue(classId, out var item))
            {
                return true;
            }

            // Without a known open time the item stays closed. The exception is ignoreOpenTime:
            // then -1 is passed on and matched against the windows, so only rows with no positive
            // lower bound can match.
            if (serverOpenTime == -1 && !ignoreOpenTime)
            {
                return false;
            }

            return item.IsEnable(serverOpenTime, ignoreOpenTime);
        }

        public override Type ConfigType
        {
            get { return typeof(ItemOpenConfig); }
        }

        public override string ConfigFile
        {
            get { return "ItemOpenConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance stays null until the category has finished loading.
            Instance = this;
        }

        /// <summary>
        /// Holds either one row in Single or, from the second row on, all rows in Array with Single
        /// cleared. Exactly one of the two is set after the first Add, and Get relies on that.
        /// </summary>
        private class OneOrManyItem
        {
            public ItemOpenConfig Single;

            public List<ItemOpenConfig> Array;

            public void Add(ItemOpenConfig config)
            {
                if (Array != null)
                {
                    Array.Add(config);
                    return;
                }

                if (Single != null)
                {
                    Array = new List<ItemOpenConfig>(2);
                    Array.Add(Single);
                    Array.Add(config);
                    Single = null;
                    return;
                }

                Single = config;
            }

            /// <summary>
            /// 检查本次开放情况
            /// </summary>
            /// <returns></returns>
            public bool IsEnable(long serverOpenTime, bool ignoreOpenTime = false)
            {
                // Only the row chosen by Get decides, and with no matching window the item is
                // enabled. Disable takes precedence over time. EnableTime is compared with
                // DateMgr.Game.Now unless ignoreOpenTime is set.
                var c = Get(serverOpenTime);
                if (c != null)
                {
                    if (c.Disable)
                    {
                        return false; //关闭了
                    }

                    if (!ignoreOpenTime)
                    {
                        if (DateMgr.Game.Now < c.EnableTime)
                        {
                            return false; //没开放
                        }
                    }
                }

                return true;
            }

            public ItemOpenConfig Get(long serverOpenTime)
            {
                if (Single != null)
                {
                    if (Single.IsMatch(serverOpenTime))
                    {
                        return Single;
                    }
                }
                else
                {
                    for (int i = 0; i < Array.Count; i++)
                    {
                        var config = Array[i];
                        if (config.IsMatch(serverOpenTime))
                        {
                            return config;
                        }
                    }
                }

                return null;
            }
        }
    }

    public class ItemOpenConfig : ETModel.IConfig
    {
        /// <summary>
        /// 检查是否匹配
        /// </summary>
        /// <returns></returns>
        public bool IsMatch(long serverOpenTime)
        {
            // The window is [ServerLower, ServerUpper), and a bound of 0 or less is open. With
            // bounds 100 and 200, times 100 and 199 match while 99 and 200 do not; with bounds 0
            // and 200, any time below 200 matches.
            if (ServerLower > 0 && serverOpenTime < ServerLower)
            {
                return false;
            }
            if (ServerUpper > 0 && serverOpenTime >= ServerUpper)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Columns filled lazily by InitializeGeneratedFields on the first property read.
        /// </summary>
        protected int m_Item;
        protected int m_ServerLower;
        protected int m_ServerUpper;
        protected bool m_Disable;
        protected int m_EnableTime;

        public int Item
        {
            get
            {
                Initialize();
                return m_Item;
            }
            protected set { m_Item = value; }
        }

        public int ServerLower
        {
            get
            {
                Initialize();
                return m_ServerLower;
            }
            protected set { m_ServerLower = value; }
        }

        public int ServerUpper
        {
            get
            {
                Initialize();
                return m_ServerUpper;
            }
            protected set { m_ServerUpper = value; }
        }

        public bool Disable
        {
            get
            {
                Initialize();
                return m_Disable;
            }
            protected set { m_Disable = value; }
        }

        public int EnableTime
        {
            get
            {
                Initialize();
                return m_EnableTime;
            }
            protected set { m_EnableTime = value; }
        }

        public ItemOpenConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
                                                    System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Item = QueryInt("Item");
            m_ServerLower = QueryInt("ServerLower");
            m_ServerUpper = QueryInt("ServerUpper");
            m_Disable = QueryBoolean("Disable");
            m_EnableTime = QueryInt("EnableTime");
        }
    }
}
