/*
 * Ties ShapeScoreConfig rows to the Shape/ShapeScoreConfig resource and sets the static Instance
 * only after base.EndInit has finished.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ShapeScoreConfigCategory : ACategory<ShapeScoreConfig>
	{
		public static ShapeScoreConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(ShapeScoreConfig); } }
		public override string ConfigFile { get{ return "Shape/ShapeScoreConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
