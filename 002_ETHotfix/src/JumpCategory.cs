/*
 * Splits a jump or item-source code into a category and a sub-id using base 10000, and builds
 * codes back from those two parts.
 */
namespace ETHotfix
{
    //区分JumpType的大类 以便跳转到对应的UI
    public class JumpCategory
    {
        public const int Step = 10000;
        public const int None = 0;
        public const int Activity = 1;
        public const int Theme = 2;

        public static int GetJumpCategory(JumpType jumpType)
        {
            // Integer division keeps only the category: 20005 gives 2 (Theme), while any code
            // below 10000 gives 0 (None).
            return (int)jumpType / Step;
        }

        public static int GetJumpCategory(ItemSourceType sourceType)
        {
            return (int)sourceType / Step;
        }

        public static int GetSubType(JumpType jumpType)
        {
            // The remainder is the sub-id, for example 20005 gives 5.
            return (int)jumpType % Step;
        }

        public static int GetSubType(ItemSourceType sourceType)
        {
            return (int)sourceType % Step;
        }

        public static JumpType GetJumpType(int category, int id)
        {
            // An id of 10000 or more spills into the next category, for example category 1 with id
            // 10000 gives 20000.
            return (JumpType)(category * Step + id);
        }

        public static JumpType GetThemeJumpType(int id)
        {
            return GetJumpType(Theme, id);
        }

        public static ItemSourceType GetSourceType(int category, int id)
        {
            return (ItemSourceType)(category * Step + id);
        }

        /// <summary>
        /// A plain cast keeps the number unchanged, so source code 20005 becomes jump code 20005.
        /// </summary>
        public static JumpType ToJumpType(ItemSourceType sourceType)
        {
            return (JumpType)sourceType;
        }
    }
}
