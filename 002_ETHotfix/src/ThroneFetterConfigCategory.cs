/*
 * Registers the ThroneFetterConfig table with the type ThroneFetterConfig and the file
 * "Throne/ThroneFetterConfig", for all three listed app types.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
	[ETModel.Config(AppType.ClientM | AppType.ClientH | AppType.Server)]
    public class ThroneFetterConfigCategory : ETModel.ACategory<ThroneFetterConfig>
	{
        public static ThroneFetterConfigCategory Instance;
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (ThroneFetterConfig);
		    }
		}

        public override string ConfigFile
        {
            get
            {
                return "Throne/ThroneFetterConfig";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Instance is assigned only after base.EndInit has finished.
            Instance = this;
		}
	}
}
