/*
 * Per-role data of the 春游贵宾卡 theme; it inherits IceSnowVip unchanged, including its
 * IShopPurchasable marking.
 */
namespace ETModel
{
    /// <summary>
    /// 春游贵宾卡
    /// </summary>
    public class SpringOutingVip : IceSnowVip
    {
        public SpringOutingVip(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
