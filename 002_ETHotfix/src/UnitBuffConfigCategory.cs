/*
 * Holds the loaded buff configs and can also build standalone UnitBuffConfig objects from DData
 * through Import. The static Instance is assigned only in EndInit, after the base has finished.
 */
using System;
using ETModel;


namespace ETHotfix
{
    [Config(-1073741568)]
	public class UnitBuffConfigCategory : ACategory<UnitBuffConfig>
	{
        public static UnitBuffConfigCategory Instance;

        public UnitBuffConfig Create(DData data)
        {
            UnitBuffConfig config = new UnitBuffConfig();
            config.Import(data);
            return config;
        }

        public UnitBuffConfig Create(int buffType)
        {
            // Builds a minimal row with Id fixed at 1 and only BuffType set, so every config built
            // this way shares Id 1. All other properties take whatever the queries yield for
            // missing columns. Neither Create overload adds its result to this category.
            DData data = new DData();
            data.SetInt("Id", 1);
            data.Set("BuffType", buffType);
            UnitBuffConfig config = new UnitBuffConfig();
            config.Import(data);
            return config;
        }

        public override Type ConfigType
		{
			get
			{
				return typeof (UnitBuffConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Unit/UnitBuffConfig";
			}
		}

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
