/*
 * Client category for EngramForgeBattleLevelConfig rows. It reports that row type and the path
 * EngramForgeBattleLevelConfig, then stores itself in the static Instance after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
        [Config(AppType.Client)]
		public class EngramForgeBattleLevelConfigCategory : ACategory<EngramForgeBattleLevelConfig>
		{
			public static EngramForgeBattleLevelConfigCategory Instance;

			public override Type ConfigType
			{
				get
				{
					return typeof (EngramForgeBattleLevelConfig);
				}
			}

			public override string ConfigFile
			{
				get
				{
					return "EngramForgeBattleLevelConfig";
				}
			}

			public override void EndInit()
			{
				base.EndInit();
				Instance = this;
			}
		}

    
}
