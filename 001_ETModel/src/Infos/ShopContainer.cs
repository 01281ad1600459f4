namespace ETModel
{
    /// <summary>
    /// The role's shops by shop id; the shop component's Creator makes the shop class of each id
    /// (none while the component is not there).
    /// </summary>
    public class ShopContainer : ARoleContainer<PlayShop>
    {
        public override string DataKey => "shops";

        public ShopContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty)
        {
            return SingleComponent<ShopComponent>.Instance?.Creator?.Invoke(this, index, db);
        }
    }
}
