/*
 * Registers the TimeMemoryRecordConfig theme table from "Theme/TimeMemoryRecordConfig" and stores
 * the loaded category in Instance.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
	[ETModel.Config(AppType.ClientM | AppType.ClientH | AppType.Server)]
    public class TimeMemoryRecordConfigCategory : ThemeConfigCategory
	{
        public static TimeMemoryRecordConfigCategory Instance;
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (TimeMemoryRecordConfig);
		    }
		}

        public override string ConfigFile
        {
            get
            {
                return "Theme/TimeMemoryRecordConfig";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Assigned after base.EndInit, so Instance stays null until loading finishes.
            Instance = this;
		}
	}
}
