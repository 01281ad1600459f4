/*
 * Loads the handbook task table and, in OnInitialized, builds two indexes keyed by DataId: the
 * rows themselves, and their Type values in the same order. The lookups filter rows through
 * TaskPoolConfigCategory.HideInReview for the given player. The completion checks count rows whose
 * Id the role has recorded under RecordEnum.RewardId.
 */
using System;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class HandBookTaskConfigCategory: ACategory<HandBookTaskConfig>
	{

		private Dictionary<int, List<HandBookTaskConfig>> m_AllDatas;
		private Dictionary<int, List<int>> m_AllDTyps;

		public static HandBookTaskConfigCategory Instance;
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_AllDatas = new Dictionary<int, List<HandBookTaskConfig>>();
			m_AllDTyps = new Dictionary<int, List<int>>();
			dict.Foreach(delegate (int key, HandBookTaskConfig value)
			{
				if (!m_AllDatas.ContainsKey(value.DataId))
				{
					m_AllDatas.Add(value.DataId, new List<HandBookTaskConfig>());
				}
				m_AllDatas[value.DataId].Add(value);

				if (!m_AllDTyps.ContainsKey(value.DataId))
				{
					m_AllDTyps.Add(value.DataId, new List<int>());
				}
				m_AllDTyps[value.DataId].Add(value.Type);
			});
		}

		public HandBookTaskConfig GetConfig(int dataId, int type)
		{
			// The null check on m_AllDatas makes this return null, rather than throw, if called
			// before OnInitialized; the first row with a matching Type wins.
			if (m_AllDatas == null || !m_AllDatas.ContainsKey(dataId))
			{
				return null;
			}
			var configs = m_AllDatas[dataId];
			for (int i = 0; i < configs.Count; i++)
			{
				var config = configs[i];
				if (config.Type == type)
				{
					return config;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a new list on each call holding only the rows HideInReview does not hide; an
		/// unknown dataId gives null, but a known one may give an empty list.
		/// </summary>
		public List<HandBookTaskConfig> GetRewords(Player player, int dataId)
		{
			if (!m_AllDatas.ContainsKey(dataId))
			{
				return null;
			}
			var configs = m_AllDatas[dataId];
			var list = new List<HandBookTaskConfig>();
			for (int i = 0; i < configs.Count; i++)
			{
				var config = configs[i];
				if (!TaskPoolConfigCategory.Instance.HideInReview(player, config.Type))
				{
					list.Add(config);
				}
			}
			return list;
		}

		public bool IsTaskConform(int dataId, int taskId)
		{
			if (!m_AllDTyps.ContainsKey(dataId))
			{
				return false;
			}
			return m_AllDTyps[dataId].Contains(taskId);
		}

		/// <summary>
		/// With three visible rows of which two are recorded, this returns false and GetCompleteNum
		/// returns 2; if every row is hidden, the loop has nothing to check and the result is true.
		/// </summary>
		public bool IsComplete(Role role, int dataId)
		{
			var configs = GetRewords(role.Player, dataId);
			if (configs == null)
			{
				return false;
			}

			foreach (var item in configs)
			{
				if (!role.HasRecord((int)RecordEnum.RewardId, item.Id))
				{
					return false;
				}
			}
			return true;
		}

		public int GetCompleteNum(int dataId, Role role)
		{
			int ret = 0;
			var configs = GetRewords(role.Player, dataId);
			if (configs != null)
			{
				foreach (var item in configs)
				{
					if (role.HasRecord((int)RecordEnum.RewardId, item.Id))
					{
						ret = ret + 1;
					}
				}
			}
			return ret;
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(HandBookTaskConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "HandBookTaskConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
