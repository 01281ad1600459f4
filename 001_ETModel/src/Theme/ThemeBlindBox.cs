/*
 * Per-role data of the 盲盒 theme: a plain Theme marked IShopPurchasable.
 */
namespace ETModel
{
    /// <summary>
    /// 盲盒
    /// </summary>
    public class ThemeBlindBox : Theme, IShopPurchasable
    {
        public ThemeBlindBox(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
