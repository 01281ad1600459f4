namespace ETHotfix
{
    /// <summary>
    /// 收藏品方碑: a map node key packs map * 10000 + x * 100 + y (CollectionSteleMapConfigCategory.GetMapNodeType).
    /// </summary>
    public static class CollectionSteleExtension
    {
        public static int GetMap(int key)
        {
            return key / 10000;
        }

        public static int GetX(int key)
        {
            return key / 100 % 100;
        }

        public static int GetY(int key)
        {
            return key % 100;
        }
    }
}
