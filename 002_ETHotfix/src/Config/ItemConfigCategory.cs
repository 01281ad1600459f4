using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The item table (ItemConfig), with the lookups by class id the item code calls.
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class ItemConfigCategory : ACategory<ItemConfig>
    {
        public static ItemConfigCategory Instance;

        public override Type ConfigType => typeof(ItemConfig);

        public override string ConfigFile => "ItemConfig";

        /// <summary>
        /// The fixed class id of a currency type, the pairs ItemConfig.Validate accepts (GiftExp is
        /// Exp, HeroExp is UnitExp); 0 for the other types.
        /// </summary>
        public int ItemType2ID(ItemType type)
        {
            switch (type)
            {
                case ItemType.Gold:
                    return ItemConfig.Gold;
                case ItemType.Diamond:
                    return ItemConfig.Diamond;
                case ItemType.Voucher:
                    return ItemConfig.Voucher;
                case ItemType.GiftExp:
                    return ItemConfig.Exp;
                case ItemType.HeroExp:
                    return ItemConfig.UnitExp;
                case ItemType.Crystal:
                    return ItemConfig.Crystal;
            }
            return 0;
        }

        /// <summary>
        /// The ItemType column of the item; Item for an id the table lacks.
        /// </summary>
        public ItemType GetItemType(int classId)
        {
            return Get(classId)?.ItemType ?? ItemType.Item;
        }

        /// <summary>
        /// The Quality column of the item; Green (0) for an id the table lacks.
        /// </summary>
        public ETModel.Quality GetItemQuality(int classId)
        {
            return (ETModel.Quality)(Get(classId)?.Quality ?? 0);
        }

        /// <summary>
        /// The ChildType column of the item whatever its type; 0 for an id the table lacks.
        /// </summary>
        public int GetChildType(int classId)
        {
            return Get(classId)?.ChildType ?? 0;
        }

        /// <summary>
        /// An item that raises a unit's quality: a unit part (ItemHelper: "机甲配件", whose
        /// ChildType is the race it serves, 0 for all).
        /// </summary>
        public bool IsUnitQualityUpItem(int classId)
        {
            return GetItemType(classId) == ItemType.Part;
        }

        /// <summary>
        /// A chip's kind (its ChildType, as ItemHelper reads it).
        /// </summary>
        public ChipType GetChipType(int classId)
        {
            return (ChipType)GetChildType(classId);
        }

        /// <summary>
        /// Opens amount of a box item given as a reward (one that is not kept to be used): its
        /// box's Count draws per box (at least 1) by the rows' weights; class id → amount, null
        /// when the item has no box or nothing can be drawn. random defaults to RandomX.I.
        /// hideNature is passed on by the caller (slot 201 unlocked) but no row of the box table
        /// tells which items it hides, so it changes nothing here.
        /// </summary>
        public Dictionary<int, int> GetRandomItems(ItemConfig itemConfig, int amount, RandomX random, bool hideNature)
        {
            BoxGroupConfig box = BoxConfigCategory.Instance.GetConfig(itemConfig.Id);
            if (box == null || amount <= 0)
            {
                return null;
            }
            List<BoxConfig> items = box.GetItems();
            List<int> weights = new List<int>(items.Count);
            foreach (BoxConfig item in items)
            {
                weights.Add(item.Weight);
            }
            Dictionary<int, int> picks = (random ?? RandomX.I).SelectMulti(weights, amount * Math.Max(box.Count, 1));
            if (picks == null)
            {
                return null;
            }
            Dictionary<int, int> result = new Dictionary<int, int>();
            foreach (KeyValuePair<int, int> pick in picks)
            {
                BoxConfig item = items[pick.Key];
                result.TryGetValue(item.ClassId, out int num);
                result[item.ClassId] = num + item.Amount * pick.Value;
            }
            return result;
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
