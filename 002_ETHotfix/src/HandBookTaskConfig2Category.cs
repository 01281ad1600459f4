/*
 * Loads the second handbook task table and, in OnInitialized, groups its rows into lists by Group
 * so GetConfigs can return all tasks of one HandBookDataConfig2 row.
 */
using System;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class HandBookTaskConfig2Category: ACategory<HandBookTaskConfig2>
	{

		private Dictionary<int, List<HandBookTaskConfig2>> m_AllDatas;

		public static HandBookTaskConfig2Category Instance;
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_AllDatas = new Dictionary<int, List<HandBookTaskConfig2>>();
			dict.Foreach(delegate (int key, HandBookTaskConfig2 value)
			{
				if (!m_AllDatas.ContainsKey(value.Group))
				{
					m_AllDatas.Add(value.Group, new List<HandBookTaskConfig2>());
				}
				m_AllDatas[value.Group].Add(value);
			});
		}

		/// <summary>
		/// Returns the stored list itself, so callers that add or remove items change the index; an
		/// unknown group gives null.
		/// </summary>
		public List<HandBookTaskConfig2> GetConfigs(int group)
		{
			if (m_AllDatas.TryGetValue(group, out var list))
			{
				return list;
			}

			return null;
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(HandBookTaskConfig2);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "HandBookTaskConfig2";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
