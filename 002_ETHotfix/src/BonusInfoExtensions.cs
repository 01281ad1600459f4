/*
 * Adds reward entries to a BonusInfos collection and returns that same collection so calls can be
 * chained. Reward ids recognized by PartExRewardConfigCategory are always stored as separate
 * entries, whatever their type. The currency types Gold, GoldCoin, Juice and JuiceLimit are merged
 * by type only. Other entries are merged by type and class id. Add trusts the given type, while
 * AddAsItem first fills in a missing class id from the type.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    public static class BonusInfoExtensions
    {
        /// <summary>
        /// 添加一条记录
        /// </summary>
        public static BonusInfos Add(this BonusInfos infos, ItemType type, int amount, int classId, long seed = 0)
        {
            // This check comes before the type switch, so a listed reward id goes to AddSeparate
            // even when its type is a currency.
            if (PartExRewardConfigCategory.IsPartExRewardId(classId))
            {
                infos.AddSeparate(type, classId, amount, seed);
                return infos;
            }

            switch (type)
            {
                case ItemType.Gold:
                case ItemType.GoldCoin:
                case ItemType.Juice:
                case ItemType.JuiceLimit:
                    infos.AddToType(type, amount);
                    break;
                case ItemType.Hero:
                case ItemType.Fragment:
                case ItemType.CircularlyEquip:
                    infos.AddToClass(type, classId, amount, seed);
                    break;
                default:
                    // Types not listed above, such as generic items, are decided by the item's
                    // configured type.
                    AddToItems(infos, type, classId, amount, seed);
                    break;
            }
            return infos;
        }

        private static void AddToItems(this BonusInfos infos, ItemType type, int classId, int amount,
            long seed = 0)
        {
            // A class id can point to a currency item while the entry's own type says otherwise.
            // Resolving realType from the item config lets such items merge into the currency
            // total.
            var realType = ItemConfigCategory.Instance.GetItemType(classId);
            if (CompareUtil.Is(ItemType.GoldCoin, realType)
                || CompareUtil.Is(ItemType.Gold, realType)
                || CompareUtil.Is(ItemType.JuiceLimit, realType)
                || CompareUtil.Is(ItemType.Juice, realType))
            {
                infos.AddToType(realType, amount);
            }
            else
            {
                // Class entries keep the caller's type, not realType.
                infos.AddToClass(type, classId, amount, seed);
            }
        }
        
        public static BonusInfos Add(this BonusInfos infos, BonusInfo bonus)
        {
            return Add(infos, bonus.Type, bonus.Amount, bonus.ClassId, bonus.Seed);
        }
        
        /// <summary>
        /// Each element goes through the full Add routing in list order.
        /// </summary>
        public static BonusInfos Add(this BonusInfos infos, IList<BonusInfo> bonusList)
        {
            foreach (var bonus in bonusList)
            {
                Add(infos, bonus.Type, bonus.Amount, bonus.ClassId, bonus.Seed);
            }
            
            return infos;
        }

        /// <summary>
        /// 只把BonusInfo当做Item处理，自动判断类型
        /// </summary>
        public static BonusInfos AddAsItem(this BonusInfos infos, BonusInfo bonus)
        {
            var classId = bonus.ClassId;

            // A class id of zero or less means none was given. The item config supplies the id
            // registered for the type.
            if (classId <= 0)
                classId = ItemConfigCategory.Instance.ItemType2ID(bonus.Type);

            // If still no id, the entry is merged by type only, as a currency would be.
            if (classId <= 0)
            {
                infos.AddToType(bonus.Type, bonus.Amount);
            }
            else
            {
                if (PartExRewardConfigCategory.IsPartExRewardId(classId))
                {
                    infos.AddSeparate(bonus.Type, classId, bonus.Amount, bonus.Seed);
                    return infos;
                }
                infos.AddToClass(bonus.Type, classId, bonus.Amount, bonus.Seed);
            }

            return infos;
        }

        public static BonusInfos AddAsItem(this BonusInfos infos, List<BonusInfo> bonusList)
        {
            // A null list adds nothing and the collection comes back unchanged.
            if (bonusList != null)
            {
                foreach (var bonus in bonusList)
                {
                    AddAsItem(infos, bonus);
                }
            }
          
            return infos;
        }
    }
}
