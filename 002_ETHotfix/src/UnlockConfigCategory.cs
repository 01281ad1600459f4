/*
 * Registers the unlock table for automatic loading as UnlockConfig rows from the path
 * "UnlockConfig", and publishes the loaded table through Instance.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class UnlockConfigCategory : ACategory<UnlockConfig>
	{
        public static UnlockConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(UnlockConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "UnlockConfig";
            }
        }

        /// <summary>
        /// Instance is set only after the base EndInit returns.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
