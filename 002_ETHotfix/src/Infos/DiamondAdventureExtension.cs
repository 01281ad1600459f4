/*
 * The daily update of the diamond adventure changes nothing.
 */
namespace ETHotfix
{
    public static class DiamondAdventureExtension
    {
        public static void UpdateDaily(this DiamondAdventure self)
        {
        }
    }
}
