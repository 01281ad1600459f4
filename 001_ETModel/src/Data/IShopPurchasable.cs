namespace ETModel
{
    /// <summary>
    /// A theme that can be bought (a charge goes through it).
    /// </summary>
    public interface IShopPurchasable
    {
    }
}
