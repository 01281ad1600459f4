/*
 * Registers the TrialShopConfig table from "Shop/TrialShopConfig" through PlayShopConfigCategory
 * and exposes it as Instance.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
	[ETModel.Config(AppType.ClientM | AppType.ClientH | AppType.Server)]
    public class TrialShopConfigCategory : PlayShopConfigCategory
	{
        public static TrialShopConfigCategory Instance;
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (TrialShopConfig);
		    }
		}

        public override string ConfigFile
        {
            get
            {
                return "Shop/TrialShopConfig";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Set after base.EndInit, so Instance is null until then.
            Instance = this;
		}
	}
}
