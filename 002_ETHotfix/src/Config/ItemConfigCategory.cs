using System;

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

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
