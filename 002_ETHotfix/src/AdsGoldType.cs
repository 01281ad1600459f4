/*
 * Enum with two gold source codes: None is 0 and Battle is 1.
 */
namespace ETHotfix
{
    public enum AdsGoldType
    {
        None = 0,
        Battle = 1,
    }
}
