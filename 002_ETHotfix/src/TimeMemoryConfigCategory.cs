/*
 * Registers the TimeMemoryConfig theme table, read from "Theme/TimeMemoryConfig", and exposes it
 * through Instance.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
	[ETModel.Config(AppType.ClientM | AppType.ClientH | AppType.Server)]
    public class TimeMemoryConfigCategory : ThemeConfigCategory
	{
        public static TimeMemoryConfigCategory Instance;
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (TimeMemoryConfig);
		    }
		}

        public override string ConfigFile
        {
            get
            {
                return "Theme/TimeMemoryConfig";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Set after base.EndInit, so Instance is null until loading has finished.
            Instance = this;
		}
	}
}
