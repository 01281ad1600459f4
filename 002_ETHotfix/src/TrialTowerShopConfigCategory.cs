/*
 * Registers the trial-tower shop table for automatic loading, telling the loader which row type to
 * build and which resource path to read, and publishes the loaded table through Instance.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class TrialTowerShopConfigCategory : PlayShopConfigCategory
	{
        public static TrialTowerShopConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(TrialTowerShopConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Shop/TrialTowerShopConfig";
            }
        }

        /// <summary>
        /// Instance is set only after the base EndInit returns, so it stays unset until loading has
        /// finished.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
