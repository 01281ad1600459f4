/*
 * Registers the TowerPowerConfig table, whose file path "TowerPowerConfig" has no subfolder, and
 * exposes it as Instance.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
	[ETModel.Config(AppType.ClientM | AppType.ClientH | AppType.Server)]
    public class TowerPowerConfigCategory : ETModel.ACategory<TowerPowerConfig>
	{
        public static TowerPowerConfigCategory Instance;
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (TowerPowerConfig);
		    }
		}

        public override string ConfigFile
        {
            get
            {
                return "TowerPowerConfig";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Instance is null until this line runs.
            Instance = this;
		}
	}
}
