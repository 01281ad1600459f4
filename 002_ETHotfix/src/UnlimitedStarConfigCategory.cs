/*
 * Registers the star table for automatic loading as UnlimitedStarConfig rows from a path without a
 * folder prefix, and exposes it through Instance.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class UnlimitedStarConfigCategory : ACategory<UnlimitedStarConfig>
	{
        public static UnlimitedStarConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(UnlimitedStarConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "UnlimitedStarConfig";
            }
        }

        /// <summary>
        /// Instance is assigned after the base EndInit completes, so it is unset until loading
        /// finishes.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
