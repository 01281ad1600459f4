/*
 * Loads the power-chip rows and groups them by Attr, so that GetAttrValue can total one attribute
 * over every chip up to a given id. EndInit publishes the category as Instance.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class PowerChipConfigCategory : ACategory<PowerChipConfig>
	{
		private Dictionary<string, List<PowerChipConfig>> m_Dictionary;
		
		public static PowerChipConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Dictionary = new Dictionary<string, List<PowerChipConfig>>();
			dict.Foreach((key, value) =>
			{
				if(!m_Dictionary.ContainsKey(value.Attr))
					m_Dictionary.Add(value.Attr, new List<PowerChipConfig>());
				m_Dictionary[value.Attr].Add(value);
			});
		}

		public PowerChipConfig GetConfig(int toId)
		{
			return Get(toId);
		}

		public Fix64 GetAttrValue(string attr, int maxLevel)
		{
			Fix64 attrValue = (Fix64)0;
			
			if(m_Dictionary.ContainsKey(attr))
				foreach (var config in m_Dictionary[attr])
				{
					// For example, chips 1, 2 and 3 sharing an attribute, each with AttrValue 5,
					// give 10 for maxLevel 2. An unknown attr gives 0.
					if(config.Id <= maxLevel)
						attrValue += config.AttrValue;
				}

			return attrValue;
		}

		public override Type ConfigType
		{
			get { return typeof(PowerChipConfig); }
		}

		public override string ConfigFile
		{
			get { return "PowerChipConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
