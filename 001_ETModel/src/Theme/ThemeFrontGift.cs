/*
 * Custom gift subtype with no extra state; it keeps the inherited selection under p1.
 */
namespace ETModel
{
    /// <summary>
    /// 前置礼包
    /// </summary>
    public class ThemeFrontGift : ThemeCustomGift
    {
        public ThemeFrontGift(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
