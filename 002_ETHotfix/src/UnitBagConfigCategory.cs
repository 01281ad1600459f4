/*
 * Registers the bag table for automatic loading under the path "Unit/UnitBagConfig" with
 * UnitBagConfig rows, and exposes the loaded table through the static Instance.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class UnitBagConfigCategory : ACategory<UnitBagConfig>
	{
        public static UnitBagConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(UnitBagConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Unit/UnitBagConfig";
            }
        }

        /// <summary>
        /// Instance is assigned after the base EndInit; a later EndInit call would replace it.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
