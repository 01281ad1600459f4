/*
 * Registers the ThroneConfig table: it names ThroneConfig as the record type and
 * "Throne/ThroneConfig" as the file.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
	[ETModel.Config(AppType.ClientM | AppType.ClientH | AppType.Server)]
    public class ThroneConfigCategory : ETModel.ACategory<ThroneConfig>
	{
        public static ThroneConfigCategory Instance;
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (ThroneConfig);
		    }
		}

        public override string ConfigFile
        {
            get
            {
                return "Throne/ThroneConfig";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Publishes this category through the static Instance once the base EndInit completes.
            Instance = this;
		}
	}
}
