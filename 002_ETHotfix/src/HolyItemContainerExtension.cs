/*
 * Extensions for the holy item container, whose entries are keyed by the unit id as a string.
 * GetEqualHolyLevel averages the levels of the first n items after sorting. AddHolyItem and
 * SetHolyItemLevel create or update an entry only for units the config allows, then let
 * GiftPackComponentSystem check for a gift push.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 圣物容器扩展
    /// </summary>
    public static class HolyItemContainerExtension
    {
        /// <summary>
        /// 唤醒
        /// </summary>
        public static void Awake(this HolyItemContainer self)
        {
        }

        /// <summary>
        /// 前n个的平均等级
        /// </summary>
        public static int GetEqualHolyLevel(this HolyItemContainer self, int num)
        {
            // -1 marks an empty container, distinct from an average of 0.
            if (self.Values.Count == 0)
                return -1;
            // len is min(Count, num). A num of 0 or below leaves the sum at 0, so the method
            // returns 0 below without dividing.
            int len = (self.Count < num) ? self.Count : num;
            List<int> temp = new List<int>();
            foreach (HolyItemEns item in self.Values)
            {
                temp.Add(item.Level);
            }
            // Orders the levels by a key holding each level in a 20-bit field, so the first len
            // entries are the ones averaged.
            SortHelper.SortQ(temp, (e) =>
            {
                ulong key = 0;
                SortHelper.SetSortValueBits(ref key, 0, 20, e, true);
                return key;
            }, true);
            int level = 0;
            for (int i = 0; i < len; i++)
            {
                level += temp[i];
            }
            if (level == 0)
                return 0;
            // Integer division truncates: levels 5, 4 and 4 with num 3 give 13 / 3 = 4.
            return level / len;
        }

        /// <summary>
        /// 添加图腾
        /// </summary>
        /// <param name="self"></param>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public static HolyItemEns AddHolyItem(this HolyItemContainer self, int unitId)
        {
            if (!HolyItemConfigCategory.Instance.HolyItemOwners.Contains(unitId))
                return null;
            // An existing entry is reused; otherwise a new one is made from empty data.
            var ens = self.Query<HolyItemEns>(unitId.ToString()) ?? self.New(unitId.ToString(), new DData()) as HolyItemEns;
            GiftPackComponentSystem.TryPushHoly(SingleComponent<GiftPackComponent>.Instance, self.Domain, ens);
            return ens;
        }

        /// <summary>
        /// 设置图腾等级
        /// </summary>
        /// <param name="self"></param>
        /// <param name="unitId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static HolyItemEns SetHolyItemLevel(this HolyItemContainer self, int unitId, int level)
        {
            int maxLevel = HolyItemConfigCategory.Instance.GetHolyItemMaxLevelForUnit(unitId);
            // A level above the unit's configured max is rejected before anything is created.
            if (level > maxLevel)
                return null;
            // A missing entry goes through AddHolyItem, so a new item triggers TryPushHoly twice:
            // once when created and once after its level is set.
            var ens = self.Query<HolyItemEns>(unitId.ToString()) ?? AddHolyItem(self, unitId);
            if (ens == null)
                return null;
            ens.Level = level;
            GiftPackComponentSystem.TryPushHoly(SingleComponent<GiftPackComponent>.Instance, self.Domain, ens);
            return ens;
        }

        /// <summary>
        /// 移除图腾
        /// </summary>
        public static void RemoveHolyItem(this HolyItemContainer self, int unitId)
        {
            self.Remove(unitId.ToString());
        }
    }
}
