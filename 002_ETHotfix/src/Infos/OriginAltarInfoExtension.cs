namespace ETHotfix
{
    /// <summary>
    /// 起源圣坛: a map node key packs map, x and y as the collection stele's does
    /// (ExtTeamAttrHelper reads both kinds of node key the same way).
    /// </summary>
    public static class OriginAltarInfoExtension
    {
        public static int GetMap(int key)
        {
            return CollectionSteleExtension.GetMap(key);
        }

        public static int GetX(int key)
        {
            return CollectionSteleExtension.GetX(key);
        }

        public static int GetY(int key)
        {
            return CollectionSteleExtension.GetY(key);
        }
    }
}
