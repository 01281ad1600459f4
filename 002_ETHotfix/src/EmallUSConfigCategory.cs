/*
 * Registers the EmallUSConfig row type and its Cluster/Config file path with the loader, then
 * publishes the category as Instance after EndInit.
 */
using ETModel;

namespace ETHotfix
{
    [Config(4095)]
    public class EmallUSConfigCategory : EmallConfigCategory
    {
		public static EmallUSConfigCategory Instance;

		public override System.Type ConfigType
		{
		    get { return typeof(EmallUSConfig); }
		}

		public override string ConfigFile
		{
		    get { return "Cluster/Config/EmallUSConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
