/*
 * Declares only the category for KuroshioAdditionConfig rows. It reports the row type and the path
 * "KuroshioAdditionConfig", which has no folder prefix, and it publishes itself through the static
 * Instance once EndInit finishes.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class KuroshioAdditionConfigCategory : ACategory<KuroshioAdditionConfig>
	{
		public static KuroshioAdditionConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (KuroshioAdditionConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "KuroshioAdditionConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is set only after base.EndInit returns, so it stays null until then.
			Instance = this;
		}
	}
}
