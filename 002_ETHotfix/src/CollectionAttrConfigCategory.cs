/*
 * Client category built on BaseAttrConfigCategory that reads CollectionAttrConfig rows from
 * "Attr/CollectionAttrConfig" and publishes itself as Instance after base.EndInit.
 */
using ETModel;
namespace ETHotfix
{
	[Config(AppType.Client)]
	public class CollectionAttrConfigCategory : BaseAttrConfigCategory
	{
		public static CollectionAttrConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(CollectionAttrConfig); }
		}

		public override string ConfigFile
		{
			get { return "Attr/CollectionAttrConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
