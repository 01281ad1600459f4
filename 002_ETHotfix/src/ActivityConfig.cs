/*
 * Defines the shared base for activity configs and their categories. ActivityConfigCategory groups
 * loaded rows by Loops and, within each group, by No, and keeps the first Id, highest No and
 * highest Id per group. Overloads that take an Activity turn it into a loops type through
 * GetLoopsType, and use 0 for a null activity. A separate list is built only when RefreshSaleItems
 * runs: it merges rows that have a sale window into SaleItem time ranges, which GetSaleItem and
 * IsInSale then search. ActivityConfig adds the common columns, the split between basic and VIP
 * bonuses, and the time, unlock and price checks.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public abstract class ActivityConfigCategory : ACategory<ActivityConfig>
    {
        /// <summary>
        /// Maps each Loops value to a table of its configs keyed by No; the three tables below
        /// share the same Loops keys and are filled in the same pass.
        /// </summary>
        protected Dictionary<int, Dictionary<int, ActivityConfig>> m_LoopsDict;
        protected Dictionary<int, int> m_MaxNoDict;
        protected Dictionary<int, int> m_MaxIdDict;
        protected Dictionary<int, int> m_FirstIdDict;

        /// <summary>
        /// Counts distinct Loops values, not the largest one: rows with Loops 0 and 2 give 2.
        /// </summary>
        public int MaxLoops { get { return m_LoopsDict.Count; } }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            m_LoopsDict = new Dictionary<int, Dictionary<int, ActivityConfig>>();
            m_MaxNoDict = new Dictionary<int, int>();
            m_MaxIdDict = new Dictionary<int, int>();
            m_FirstIdDict = new Dictionary<int, int>();
            foreach (var pair in dict)
            {
                var loops = pair.Value.Loops;
                // The first row of a new Loops value seeds that group's max No, max Id and first
                // Id; later rows can only raise the two maxima.
                if (!m_LoopsDict.TryGetValue(loops, out Dictionary<int, ActivityConfig> dict))
                {
                    dict = new Dictionary<int, ActivityConfig>();
                    m_LoopsDict.Add(loops, dict);
                    m_MaxNoDict.Add(loops, pair.Value.No);
                    m_MaxIdDict.Add(loops, pair.Value.Id);
                    m_FirstIdDict.Add(loops, pair.Value.Id);
                }
                // Two rows with the same Loops and No make Dictionary.Add throw, so No must be
                // unique inside each loops group.
                dict.Add(pair.Value.No, pair.Value);
                if (pair.Value.No > m_MaxNoDict[loops]) m_MaxNoDict[loops] = pair.Value.No;
                if (pair.Value.Id > m_MaxIdDict[loops]) m_MaxIdDict[loops] = pair.Value.Id;
            }
        }

        /// <summary>
        /// Returns null when either the loops group or the No inside it is missing.
        /// </summary>
        public ActivityConfig GetConfig(int no, int loopsType = 0)
        {
            if (m_LoopsDict.TryGetValue(loopsType, out Dictionary<int, ActivityConfig> dict) &&
                dict.TryGetValue(no, out ActivityConfig config))
                return config;

            return null;
        }

        public ActivityConfig GetConfig(ETModel.Activity activity, int no)
        {
            return GetConfig(no, activity == null ? 0 : activity.GetLoopsType());
        }

        public ActivityConfig GetFirst(int loopsType = 0)
        {
            // Fetches through Get by Id, using the Id of the first row met for that loops value
            // during OnInitialized.
            if (m_FirstIdDict.TryGetValue(loopsType, out int firstId))
                return Get(firstId);

            return null;
        }

        public ActivityConfig GetFirst(ETModel.Activity activity)
        {
            return GetFirst(activity == null ? 0 : activity.GetLoopsType());
        }

        public int GetMaxNo(int loopsType = 0)
        {
            // Returns 0 for an unknown loops type, which cannot be told apart from a real maximum
            // of 0.
            if (m_MaxNoDict.TryGetValue(loopsType, out int maxNo))
                return maxNo;

            return 0;
        }

        public int GetMaxNo(ETModel.Activity activity)
        {
            return GetMaxNo(activity == null ? 0 : activity.GetLoopsType());
        }

        int GetMaxId(int loopsType = 0)
        {
            if (m_MaxIdDict.TryGetValue(loopsType, out int maxId))
                return maxId;

            return 0;
        }

        int GetMaxId(ETModel.Activity activity)
        {
            return GetMaxId(activity == null ? 0 : activity.GetLoopsType());
        }

        /// <summary>
        /// For an unknown loops type GetMaxId returns 0, so Get is asked for Id 0.
        /// </summary>
        public ActivityConfig GetMax(int loopsType)
        {
            return Get(GetMaxId(loopsType));
        }

        public ActivityConfig GetMax(ETModel.Activity activity)
        {
            return Get(GetMaxId(activity));
        }

        //获得可以开启的活动配置列表
        public void GetConfigs(ETModel.Activity activity, List<ActivityConfig> list, HashSet<int> except = null)
        {
            // The output list is cleared first, so it holds only this call's results and stays
            // empty when the loops group is missing.
            list.Clear();

            var loopsType = activity == null ? 0 : activity.GetLoopsType();
            if (m_LoopsDict.TryGetValue(loopsType, out var configs))
            {
                // The explicit cast throws InvalidCastException for an activity that does not
                // implement IRoleEntity; a null activity gives a null role, which is passed to
                // IsUnlock as is.
                var role = ((IRoleEntity)activity)?.Domain;
                foreach(var pair in configs)
                {
                    if (pair.Value.Disabled) continue;

                    if (pair.Value.IsUnlock(role))
                    {
                        // except holds No values, because the keys of the loops table are No; a
                        // null set excludes nothing.
                        if (except == null || !except.Contains(pair.Key))
                        {
                            list.Add(pair.Value);
                        }
                    }
                }
            }
        }

        //获得可以开启的活动配置列表
        public void GetConfigs(ETModel.Activity activity, List<ActivityConfig> list, int except)
        {
            list.Clear();

            var loopsType = activity == null ? 0 : activity.GetLoopsType();
            if (m_LoopsDict.TryGetValue(loopsType, out var configs))
            {
                var role = ((IRoleEntity)activity)?.Domain;
                foreach (var pair in configs)
                {
                    if (pair.Value.Disabled) continue;
                    if (!pair.Value.IsUnlock(role)) continue;

                    // Skips only the row whose No equals except; with except 3, every other
                    // enabled and unlocked row is kept.
                    if (except != pair.Key)
                    {
                        list.Add(pair.Value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the stored table itself, so changes made by a caller alter the category's index;
        /// an unknown loops type gives null.
        /// </summary>
        public Dictionary<int, ActivityConfig> GetConfigs(int loopsType = 0)
        {
            if (m_LoopsDict.TryGetValue(loopsType, out var configs))
                return configs;

            return null;
        }

        public Dictionary<int, ActivityConfig> GetConfigs(ETModel.Activity activity)
        {
            return GetConfigs(activity == null ? 0 : activity.GetLoopsType());
        }

        /// <summary>
        /// Null until RefreshSaleItems has run; GetSaleItem and IsInSale iterate it and need it
        /// built first.
        /// </summary>
        protected List<SaleItem> m_SaleItems;

        protected void RefreshSaleItems()
        {
            m_SaleItems = new List<SaleItem>();

            foreach(var config in dict.Values)
            {
                // Rows with SaleEnd of 0 or less have no sale window and are left out.
                if (config.SaleEnd <= 0) continue;

                bool isNew = true;
                foreach(var item in m_SaleItems)
                {
                    // Windows that overlap or touch, with both ends counted, join the first such
                    // item found, which widens to cover both; an item of 10 to 20 and a row of 15
                    // to 30 become an item of 10 to 30.
                    if (config.SaleBegin <= item.EndTime && config.SaleEnd >= item.BeginTime)
                    {
                        isNew = false;
                        item.BeginTime = Math.Min(item.BeginTime, config.SaleBegin);
                        item.EndTime = Math.Max(item.EndTime, config.SaleEnd);
                        item.Datas.Add(config);
                        break;
                    }
                }

                if (isNew)
                {
                    var item = new SaleItem();
                    item.BeginTime = config.SaleBegin;
                    item.EndTime = config.SaleEnd;
                    item.Datas.Add(config);

                    m_SaleItems.Add(item);
                }
            }

            // GetSaleItem stops early, which depends on the items being ordered by rising
            // BeginTime.
            SortHelper.SortQ(m_SaleItems, (lhs, rhs) => (lhs.BeginTime - rhs.BeginTime), true);
        }

        public SaleItem GetSaleItem(long time = -1)
        {
            // Any negative time means the current game time.
            if (time < 0) time = DateMgr.Game.Now;
            foreach(var item in m_SaleItems)
            {
                // Once an item starts after time, no later item can contain it; EndTime is
                // exclusive. With items 10 to 20 and 30 to 40 and time 25, the first has ended and
                // the second starts later, so null is returned.
                if (time < item.BeginTime) break;
                if (item.EndTime > time) return item;
            }

            return null;
        }

        public bool IsInSale(Role role, long time = -1)
        {
            if (time < 0) time = DateMgr.Game.Now;

            var item = GetSaleItem(time);
            if (item != null)
            {
                foreach(var data in item.Datas)
                {
                    // Returns true as soon as one row of the current sale item meets three tests:
                    // its own window contains time, it is unlocked for role at that time, and the
                    // role does not yet own the unit of that row's first bonus.
                    if (data.IsInSale(time) && data.IsUnlock(role, time)
                        && !role.HasUnit(data.GetFirstBonus().ClassId)
                        ) return true;
                }
            }

            return false;
        }
    }

    public class ActivityConfig : AServerBonusConfig
    {
        /// <summary>
        /// NoLimit is the Cond value that IsNoLimit checks for.
        /// </summary>
        public const int None = 0;
        public const int First = 1;
        public const int NoLimit = -1;

        public virtual int Loops { get; protected set; }
        public virtual int No { get; protected set; }
        public virtual int Cond { get; protected set; }
        public virtual int Sort { get; protected set; }
        public virtual string Desc { get; protected set; }
        public virtual string Name { get; protected set; }

        public virtual int CostItem { get; protected set; }
        public virtual int Price { get; protected set; }

        public virtual string VipCheck { get; protected set; }
        public virtual int VipCond { get; protected set; }
        public virtual int VipPrice { get; protected set; }

        public virtual string Product { get; protected set; }
        /// <summary>
        /// Any non-empty Product marks the row as a charge item; ChargeItem and GetProduct both
        /// look that Product up through ChargeConfigCategory.
        /// </summary>
        public bool IsCharge { get { return !string.IsNullOrEmpty(this.Product); } }
        public ChargeConfig ChargeItem { get { return ChargeConfigCategory.Instance.GetProduct(this.Product); } }

        public virtual int Worth { get; protected set; }

        public virtual string Icon { get; protected set; }
        public virtual string Slogan { get; protected set; }
        public virtual string Tips { get; protected set; }
        public virtual bool IsSpecial { get; protected set; }
        public virtual bool Effect { get; protected set; }
        public virtual string Prefab { get; protected set; }

        public virtual bool Disabled { get; protected set; }        

        public virtual int UnlockType { get; protected set; }
        public virtual int UnlockValue { get; protected set; }
        public virtual int UnlockTime { get; protected set; }

        public virtual int Reset { get; protected set; }

        protected List<BonusInfo> m_VipBonusList;

        protected override void BuildBonus()
        {
            base.BuildBonus();

            // Rows without bonuses keep m_VipBonusList null.
            if (!m_HasBonus) return;

            // The first bonus is the basic one and the rest form a new VIP list, so three bonuses
            // give one basic entry and a VIP list of two; with one bonus or none, m_VipBonusList
            // stays null.
            if (m_BonusList.Count > 1)
            {
                m_VipBonusList = m_BonusList.GetRange(1, m_BonusList.Count - 1);
            }
        }

        public BonusInfo GetBasicBonusInfo()
        {
            Initialize();
            // Initialize is called before reading, and index 0 throws if the bonus list is empty.
            return m_BonusList[0];
        }

        public List<BonusInfo> GetVipBonusInfos()
        {
            Initialize();
            // May be null when the row has one bonus or fewer.
            return m_VipBonusList;
        }

        /// <summary>
        /// ActivitySevenLoginConfig overrides this; the base returns GetBonusInfos unchanged.
        /// </summary>
        public virtual List<BonusInfo> GetFinalBonusInfos()
        {
            return GetBonusInfos();
        }

        public bool IsFree()
        {
            // A charge product found in ChargeConfigCategory decides through its own IsFree; an
            // empty or unknown Product falls back to Price being 0.
            var product = this.Product;
            if (!string.IsNullOrEmpty(product))
            {
                var products = ChargeConfigCategory.Instance;
                var config = products.GetProduct(product);
                if (config != null) return config.IsFree;
            }

            return (this.Price == 0) ;            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public bool IsNoLimit()
        {
            return (this.Cond == NoLimit);
        }

        public ChargeConfig GetProduct()
        {
            return ChargeConfigCategory.Instance.GetProduct(this.Product);
        }

        public virtual bool IsUnlock(Role role, long now = -1)
        {
            // An UnlockTime of 0 or less means there is no time gate. Only -1 is replaced by the
            // current game time; other negative values of now are compared as given.
            if (UnlockTime > 0)
            {
                if (now == -1) now = DateMgr.Game.Now;
                if (now < UnlockTime) return false;
            }

            return ActivityUnlock.IsUnlock(role, UnlockType, UnlockValue, 0);
        }
        
        public virtual string Product2 { get; protected set; }
        public virtual int SaleBegin { get; protected set; }
        public virtual int SaleEnd { get; protected set; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public bool IsInSale()
        {
            return IsInSale(DateMgr.Game.Now);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public bool IsInSale(long time)
        {
            // A SaleEnd of 0 or less means the row is never on sale. Otherwise the window includes
            // SaleBegin and excludes SaleEnd, so with 100 and 200, time 100 is in and 200 is out.
            return (SaleEnd > 0 && time >= SaleBegin && time < SaleEnd);
        }
    }

    /// <summary>
    /// A merged sale window built by RefreshSaleItems, whose BeginTime and EndTime span every row
    /// in Datas.
    /// </summary>
    public class SaleItem
    {
        public int BeginTime;
        public int EndTime;
        public List<ActivityConfig> Datas = new List<ActivityConfig>();

        public ActivityConfig GetConfig(long now = -1)
        {
            // Only -1 means now; the first row in Datas whose own window contains now is returned,
            // or null if none does.
            if (now == -1) now = DateMgr.Game.Now;
            foreach(var config in Datas)
            {
                if (config.IsInSale(now))
                    return config;
            }

            return null;
        }
    }
}
