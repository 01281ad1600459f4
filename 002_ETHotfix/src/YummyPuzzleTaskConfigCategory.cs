/*
 * Declares the category for the Theme/YummyPuzzleTaskConfig table, flagged Server and Multiple; it
 * reports YummyPuzzleTaskConfig as its row type and publishes itself through the static Instance
 * after base.EndInit returns.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	// ThemeTaskConfigCategory
	[Config(Config.AttributeFlag.Server | Config.AttributeFlag.Multiple)]
	public class YummyPuzzleTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static YummyPuzzleTaskConfigCategory Instance;
		public override Type ConfigType { get { return typeof(YummyPuzzleTaskConfig); } }

		public override string ConfigFile { get { return "Theme/YummyPuzzleTaskConfig"; } }

        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
