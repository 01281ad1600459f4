/*
 * Registers the strategy table for automatic loading from "Unit/UnitStrategyConfig" as
 * UnitStrategyConfig rows and exposes it through Instance.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class UnitStrategyConfigCategory : ACategory<UnitStrategyConfig>
	{
        public static UnitStrategyConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(UnitStrategyConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Unit/UnitStrategyConfig";
            }
        }

        /// <summary>
        /// Instance is published after the base EndInit, so it is null until then.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
