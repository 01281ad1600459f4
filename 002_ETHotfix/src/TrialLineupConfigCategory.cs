/*
 * Registers the TrialLineupConfig table from "TrialLineupConfig" and stores the loaded category in
 * Instance.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
	[ETModel.Config(AppType.ClientM | AppType.ClientH | AppType.Server)]
    public class TrialLineupConfigCategory : ETModel.ACategory<TrialLineupConfig>
	{
        public static TrialLineupConfigCategory Instance;
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (TrialLineupConfig);
		    }
		}

        public override string ConfigFile
        {
            get
            {
                return "TrialLineupConfig";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Assigned only after base.EndInit has returned.
            Instance = this;
		}
	}
}
