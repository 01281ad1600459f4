/*
 * Ties ShapeFetterConfig rows to the Shape/ShapeFetterConfig resource. Once base.EndInit has run,
 * it publishes the loaded category through the static Instance.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ShapeFetterConfigCategory : ACategory<ShapeFetterConfig>
	{
		public static ShapeFetterConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(ShapeFetterConfig); } }
		public override string ConfigFile { get{ return "Shape/ShapeFetterConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
