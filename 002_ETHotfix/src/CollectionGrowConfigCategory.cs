/*
 * Client category for CollectionGrowConfig rows loaded from "Collection/CollectionGrowConfig"; the
 * static Instance points at this object only once base.EndInit has returned.
 */
using ETModel;
namespace ETHotfix
{
	[Config(AppType.Client)]
	public class CollectionGrowConfigCategory : ACategory<CollectionGrowConfig>
	{
		public static CollectionGrowConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(CollectionGrowConfig); }
		}

		public override string ConfigFile
		{
			get { return "Collection/CollectionGrowConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
