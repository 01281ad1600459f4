/*
 * View kinds for windows. The first group starts at 1 rather than 0, and the draw views form a
 * second group from 30 to 33.
 */
namespace ETHotfix
{
    //使用方见：TemplateConfigHelper
    public class WindowViewType
    {
        public const int None = 1;
        public const int Chip = 2;
        public const int View = 3;
        public const int ViewStar = 4;
        public const int ViewOther = 5;

        public const int SingleDrawView = 30;
        public const int SingleDrawViewNew = 31;
        public const int DrawView = 32;
        public const int DrawViewNew = 33;
    }
}
