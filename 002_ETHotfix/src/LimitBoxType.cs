/*
 * Limit box kinds; only the level-based kind, 0, exists.
 */
namespace ETHotfix
{
    public class LimitBoxType
    {
        public const int Level = 0;
    }
}
