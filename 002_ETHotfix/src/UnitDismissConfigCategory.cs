/*
 * Registers the dismiss table for automatic loading from "Unit/UnitDismissConfig" as
 * UnitDismissConfig rows, publishing the table through Instance once EndInit runs.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class UnitDismissConfigCategory : ACategory<UnitDismissConfig>
	{
        public static UnitDismissConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(UnitDismissConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Unit/UnitDismissConfig";
            }
        }

        /// <summary>
        /// Instance becomes non-null only at this point, after the base EndInit.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
