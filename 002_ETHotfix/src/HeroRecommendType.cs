/*
 * Recommendation categories; the members after MainKind take implicit values 1 to 4.
 */
namespace ETHotfix
{
    public enum HeroRecommendType
    {
        MainKind = 0,
        Tower,
        Monster,
        Ladder,
        Together,//共同推荐
    }

}
