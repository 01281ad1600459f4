using ETModel;

namespace ETHotfix
{
    public static class RewardInfosExtension
    {
        /// <summary>
        /// A reward of a currency type, under the class id of that type.
        /// </summary>
        public static void Add(this RewardInfos self, ItemType type, long num, int magicType = 0)
        {
            self.Add(ItemConfigCategory.Instance.ItemType2ID(type), num, magicType);
        }
    }
}
