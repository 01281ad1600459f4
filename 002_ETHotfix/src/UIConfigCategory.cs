/*
 * Maps UI entries by their Key for lookup by string, and publishes itself through Instance in
 * EndInit.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class UIConfigCategory : ACategory<UIConfig>
	{
		private Dictionary<string, UIConfig> m_Configs;

        protected override void OnInitialized()
		{
            m_Configs = new Dictionary<string, UIConfig>();
            base.OnInitialized();
			// Dictionary.Add throws if two entries share a Key or if a Key is null.
			dict.Foreach((key, value) =>
			{
				m_Configs.Add(value.Key, value);
			});
		}

		/// <summary>
		/// Returns null before OnInitialized has built the map, or when the key is absent.
		/// </summary>
		public UIConfig GetUIConfig(string key)
        {
            if (m_Configs != null && m_Configs.TryGetValue(key, out var result))
            {
                return result;
            }
            return null;
        }


        public static UIConfigCategory Instance;

		public override Type ConfigType => typeof(UIConfig);

		public override string ConfigFile => "UIConfig";

		public override void EndInit()
		{
            base.EndInit();
            Instance = this;
        }
	}
}
