namespace ETHotfix
{
    /// <summary>
    /// A collection stele node key: map * 10000 + x * 100 + y (as CollectionSteleMapConfigCategory reads it).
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
