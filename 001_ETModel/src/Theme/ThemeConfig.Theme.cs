/*
 * Adds shared column accessors to theme config rows, plus a lazily built index over the category.
 * The index groups rows by their Loops value, then keys and orders them by No. Every lookup goes
 * through the Loops property, which builds the index on first use. BeginInit drops the index, so
 * the first lookup after a reload rebuilds it from the new rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace ETModel
{
    /// <summary>
    /// 活动表行的通用列（主题活动调用的部分）。
    /// </summary>
    public abstract partial class ThemeConfig
    {
        /// <summary>
        /// 道具（商店/抽奖行）
        /// </summary>
        public virtual int ItemId => QueryInt("ItemId");

        /// <summary>
        /// 道具数量
        /// </summary>
        public virtual int Num => QueryInt("Num");

        /// <summary>
        /// 打折时的商品
        /// </summary>
        public virtual string Product2 => QueryString("Product2");

        /// <summary>
        /// 只能充值购买
        /// </summary>
        public virtual bool IsCharge => !string.IsNullOrEmpty(Product);

        /// <summary>
        /// 获得时全服广播
        /// </summary>
        public virtual bool IsBroadcast => QueryBoolean("IsBroadcast");

        /// <summary>
        /// 需要解锁的系统功能（0 为不需要）
        /// </summary>
        public virtual int SysUnlock => QueryInt("SysUnlock");
    }

    /// <summary>
    /// 活动表：按循环（Loops）再按序号（No）索引。
    /// </summary>
    public abstract partial class ThemeConfigCategory
    {
        private Dictionary<int, SortedDictionary<int, ThemeConfig>> m_LoopsDict;

        /// <summary>
        /// Counts distinct loop values, not the highest one: rows in loops 0 and 2 give 2.
        /// </summary>
        public int MaxLoops => Loops.Count;

        private Dictionary<int, SortedDictionary<int, ThemeConfig>> Loops
        {
            get
            {
                if (m_LoopsDict == null)
                {
                    var loops = new Dictionary<int, SortedDictionary<int, ThemeConfig>>();
                    // Rows are visited in ascending Id, so if two rows share the same Loops and
                    // No, the one with the larger Id overwrites the other.
                    foreach (ThemeConfig config in dict.Values.OrderBy(c => c.Id))
                    {
                        if (!loops.TryGetValue(config.Loops, out var nos))
                        {
                            loops.Add(config.Loops, nos = new SortedDictionary<int, ThemeConfig>());
                        }
                        nos[config.No] = config;
                    }
                    m_LoopsDict = loops;
                }
                return m_LoopsDict;
            }
        }

        public override void BeginInit()
        {
            base.BeginInit();
            // Dropping the cache after the base starts a reload makes the next lookup regroup the
            // new rows; without this the old rows would still be served.
            m_LoopsDict = null;
        }

        /// <summary>
        /// 循环 loops 中序号 no 的行；没有为 null。
        /// </summary>
        public ThemeConfig GetConfig(int no, int loops = 0)
        {
            if (Loops.TryGetValue(loops, out var nos) && nos.TryGetValue(no, out ThemeConfig config))
            {
                return config;
            }
            return null;
        }

        /// <summary>
        /// 循环 loops 的全部行（序号 → 行）。
        /// </summary>
        public Dictionary<int, ThemeConfig> GetConfigs(int loops = 0)
        {
            if (Loops.TryGetValue(loops, out var nos))
            {
                // Returns a fresh copy, so callers can change it without touching the cached
                // index.
                return new Dictionary<int, ThemeConfig>(nos);
            }
            return new Dictionary<int, ThemeConfig>();
        }

        public ThemeConfig GetFirst(int loops = 0)
        {
            // Gives the smallest No in the loop because the inner dictionary is sorted; GetLast
            // gives the largest.
            return Loops.TryGetValue(loops, out var nos) && nos.Count > 0 ? nos.First().Value : null;
        }

        public ThemeConfig GetLast(int loops = 0)
        {
            return Loops.TryGetValue(loops, out var nos) && nos.Count > 0 ? nos.Last().Value : null;
        }

        /// <summary>
        /// 循环 loops 的最大序号（没有为 0）。
        /// </summary>
        public int GetMaxNo(int loops = 0)
        {
            // Returns 0 both for a missing loop and for a loop whose highest No is 0.
            return Loops.TryGetValue(loops, out var nos) && nos.Count > 0 ? nos.Keys.Last() : 0;
        }

        /// <summary>
        /// 全部行（按 Id）。
        /// </summary>
        public new ThemeConfig[] GetValues()
        {
            // Hides the base GetValues with an Id-ordered array built anew on each call.
            return dict.Values.OrderBy(c => c.Id).ToArray();
        }
    }
}
