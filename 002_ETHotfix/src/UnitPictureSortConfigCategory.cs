/*
 * Registers the picture-sort table for automatic loading from "Unit/UnitPictureSortConfig" as
 * UnitPictureSortConfig rows and exposes it through the static Instance.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class UnitPictureSortConfigCategory : ACategory<UnitPictureSortConfig>
	{
        public static UnitPictureSortConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(UnitPictureSortConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Unit/UnitPictureSortConfig";
            }
        }

        /// <summary>
        /// Instance is assigned after the base EndInit, so it is null until loading completes.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
