namespace ETHotfix
{
    /// <summary>
    /// An origin altar node key (OriginAltarMapConfig's Id), packed as the collection stele's.
    /// </summary>
    public static class OriginAltarInfoExtension
    {
        public static int GetMap(int key) => CollectionSteleExtension.GetMap(key);

        public static int GetX(int key) => CollectionSteleExtension.GetX(key);

        public static int GetY(int key) => CollectionSteleExtension.GetY(key);
    }
}
