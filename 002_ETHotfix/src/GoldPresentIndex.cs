/*
 * Zero-based slot indexes: One is 0 and Three is 2.
 */
namespace ETHotfix
{
    // idx索引
    public class GoldPresentIndex
    {
        public const int One = 0;

        public const int Two = 1;

        public const int Three = 2;
    }
}
