/*
 * Registers the shop table stored at Shop/LadderShopConfig. It reuses PlayShopConfigCategory's
 * handling but declares LadderShopConfig as the row type, and EndInit publishes it through
 * Instance.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 梯队商店
    /// </summary>
    [Config(AppType.All)]
    public class LadderShopConfigCategory : PlayShopConfigCategory
    {
        public static LadderShopConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
        }

        public override System.Type ConfigType
        {
            get { return typeof(LadderShopConfig); }
        }

        public override string ConfigFile
        {
            get
            {
                return "Shop/LadderShopConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
