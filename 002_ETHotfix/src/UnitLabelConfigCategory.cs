/*
 * Registers the label table for automatic loading as UnitLabelConfig rows and exposes it through
 * Instance; its path has no folder prefix, unlike the Unit tables.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class UnitLabelConfigCategory : ACategory<UnitLabelConfig>
	{
        public static UnitLabelConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(UnitLabelConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "UnitLabelConfig";
            }
        }

        /// <summary>
        /// Instance is published after the base EndInit completes.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
