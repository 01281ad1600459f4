namespace ETModel
{
    /// <summary>
    /// A theme whose shop exchanges items.
    /// </summary>
    public interface IShopExchangeable
    {
    }
}
