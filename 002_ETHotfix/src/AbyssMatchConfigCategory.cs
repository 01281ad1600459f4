/*
 * Registers the table that loads AbyssMatchConfig rows from "Abyss/AbyssMatchConfig". When loading
 * ends, it stores itself in the static Instance for lookups.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
	public class AbyssMatchConfigCategory: ACategory<AbyssMatchConfig>
    {
		public static AbyssMatchConfigCategory Instance;
        public override Type ConfigType
        {
            get
            {
                return typeof(AbyssMatchConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Abyss/AbyssMatchConfig";
            }
        }
            
        #region ProtoEnd
        public override void EndInit()
        {
            base.EndInit();
            // This runs after base.EndInit, so Instance is null until the table is fully loaded.
            Instance = this;
        }
        #endregion
    }
}
