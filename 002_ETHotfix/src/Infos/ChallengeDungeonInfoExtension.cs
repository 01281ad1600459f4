/*
 * The daily update of the challenge dungeon info changes nothing.
 */
namespace ETHotfix
{
    public static class ChallengeDungeonInfoExtension
    {
        public static void UpdateDaily(this ChallengeDungeonInfo self)
        {
        }
    }
}
