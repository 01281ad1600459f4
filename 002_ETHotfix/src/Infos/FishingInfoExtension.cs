/*
 * The daily update of the fishing info changes nothing.
 */
namespace ETHotfix
{
    public static class FishingInfoExtension
    {
        public static void UpdateDaily(this FishingInfo self)
        {
        }
    }
}
