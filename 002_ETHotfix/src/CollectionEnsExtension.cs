/*
 * Returns true only when the config found by this entry's ID exists and is not disabled, and
 * passes that config out either way.
 */
using ETModel;

namespace ETHotfix
{
    public static class CollectionEnsExtension
    {
        public static bool CheckCollection(this CollectionEns self, out CollectionConfig config)
        {
            config = CollectionConfigCategory.Instance.Get(self.ID);
            if (config == null || config.Disable)
                return false;
            return true;
        }
    }
}
