/*
 * Registers the SecretMapConfig table for loading from its file and publishes the loaded category
 * through the static Instance once EndInit runs.
 */
using System;
using ETModel;



namespace ETHotfix
{
	[Config(-1073741568)]
	public class SecretMapConfigCategory : ACategory<SecretMapConfig>
	{
		public static SecretMapConfigCategory Instance;

		public override Type ConfigType => typeof(SecretMapConfig);
		public override string ConfigFile => "SecretMapConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
