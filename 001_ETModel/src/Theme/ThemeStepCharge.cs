/*
 * Shop-purchasable theme entity with no added state; its constructor only forwards to Theme.
 */
namespace ETModel
{
    /// <summary>
    /// 阶梯充值
    /// </summary>
    public class ThemeStepCharge : Theme, IShopPurchasable
    {
        public ThemeStepCharge(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
