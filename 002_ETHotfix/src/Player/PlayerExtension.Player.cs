namespace ETHotfix
{
    public static partial class PlayerExtension
    {
        /// <summary>
        /// What the role holds of the class: gold, diamond and unit exp from its balances, every
        /// other type by item count.
        /// </summary>
        public static long GetItemNumByType(this Player self, ItemType type, int classId)
        {
            switch (type)
            {
                case ItemType.Gold:
                    return self.Role.Profile.Gold;
                case ItemType.Diamond:
                    return self.Role.Profile.Diamond;
                case ItemType.UnitExp:
                    return self.Role.Profile.UnitExp;
                default:
                    return self.Role.GetItemNum(classId);
            }
        }
    }
}
