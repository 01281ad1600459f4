namespace ETHotfix
{
    public partial class CollectionUtil
    {
        /// <summary>
        /// A hero quality's star count: its tier (the value itself below 10, else its tens digit),
        /// so Orange, OrangePlus and Orange3 share 3 stars.
        /// </summary>
        public int GetHeroQualityStar(int quality)
        {
            return quality < 10 ? quality : quality / 10;
        }
    }
}
