/*
 * Binds ShapeGuideConfig rows to the ShapeGuideConfig resource at the root and exposes the loaded
 * category through Instance after base.EndInit. Its ConfigAttribute value differs from the other
 * shape categories.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(1073742080)]
	public class ShapeGuideConfigCategory : ACategory<ShapeGuideConfig>
	{
		public static ShapeGuideConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(ShapeGuideConfig); } }
		public override string ConfigFile { get{ return "ShapeGuideConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
