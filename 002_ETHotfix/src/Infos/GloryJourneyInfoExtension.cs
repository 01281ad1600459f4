/*
 * The daily update of the glory journey info changes nothing.
 */
namespace ETHotfix
{
    public static class GloryJourneyInfoExtension
    {
        public static void UpdateDaily(this GloryJourneyInfo self)
        {
        }
    }
}
