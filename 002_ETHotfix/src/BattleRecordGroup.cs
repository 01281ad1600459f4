/*
 * Packs two numbers into one key, for example chapter 3 with level 12 gives 3012, and race 2 with
 * level 5 gives 20005.
 */
namespace ETHotfix
{
    public class BattleRecordGroup
    {
        public static int GetNormal(int chapter, int level)
        {
            return chapter * 1000 + level;
        }

        public static int GetRaceTower(int race, int level)
        {
            return race * 10000 + level;
        }


    }
}
