/*
 * Registers the buff table for automatic loading from "Unit/UnitSkillBuffConfig" as
 * UnitSkillBuffConfig rows and exposes it through Instance.
 */
using System;
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigAttributes.AutoLoadAll)]
	public class UnitSkillBuffConfigCategory : ACategory<UnitSkillBuffConfig>
	{
        public static UnitSkillBuffConfigCategory Instance;
        
        public override Type ConfigType
        {
            get
            {
                return typeof(UnitSkillBuffConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Unit/UnitSkillBuffConfig";
            }
        }

        /// <summary>
        /// Instance is set after the base EndInit, so code reading it earlier sees null.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
