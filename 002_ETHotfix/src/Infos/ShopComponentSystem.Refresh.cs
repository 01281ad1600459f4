namespace ETHotfix
{
    public static partial class ShopComponentSystem
    {
        /// <summary>
        /// 刷新商店: the role's shop of args "id" (made on first use, of the class its ShopsConfig row
        /// names) starts anew: its goods are cleared and its refresh time is now. system: the game
        /// refreshes it (a shop unlocked, ShopsConfigCategory.TryUnlock), not the player; only that
        /// form is called. A shop id without a row or class is refused.
        /// </summary>
        public static DData SHOP_REFRESH(this ShopComponent self, Role role, DData args, bool system)
        {
            int id = args.QueryInt("id");
            PlayShop shop = ShopsConfigCategory.Instance.Get(id) == null ? null : role.Shops.QueryOrNew<PlayShop>(id);
            if (shop == null)
            {
                return ResponseUtil.CommonError();
            }
            shop.ShopItems = new DData();
            shop.ShopRefreshTime = DateMgr.Game.Now;
            return ResponseUtil.Success;
        }
    }
}
