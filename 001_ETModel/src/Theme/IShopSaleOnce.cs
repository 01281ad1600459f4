namespace ETModel
{
    /// <summary>
    /// 商品只卖一次的活动（标记接口）。
    /// </summary>
    public interface IShopSaleOnce
    {
    }
}
