/*
 * Groups war balance box rows by Type once the base category has initialized. After all rows are
 * in, it has every group build its weight table. Lookups by Type return the group, its row list,
 * or the Amount for one ClassId. EndInit publishes the category as Instance.
 */
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(LoadType.File)]
	public partial class LegionWarBalanceBoxConfigCategory : ACategory<LegionWarBalanceBoxConfig>
	{
		public static         LegionWarBalanceBoxConfigCategory                    Instance;
		private readonly      Dictionary<int, LegionWarBalanceBoxGroupConfig>      m_Groups = new Dictionary<int, LegionWarBalanceBoxGroupConfig>();
		protected override void OnInitialized()
		{
			base.OnInitialized();
			foreach (LegionWarBalanceBoxConfig config in dict.Values)
			{
				if (!m_Groups.TryGetValue(config.Type, out LegionWarBalanceBoxGroupConfig group))
				{
					group = LegionWarBalanceBoxGroupConfig.Create(config);
					m_Groups.Add(config.Type, group);
				}
				group.Add(config);
			}
			// Runs only after the grouping loop, because BuildWeights sizes its array from the
			// group's row count at the moment it is called.
			foreach (var kv in m_Groups)
			{
				kv.Value.BuildWeights();
			}
		}
		public LegionWarBalanceBoxGroupConfig GetConfig(int type)
		{
			return m_Groups.GetValue(type);
		}
		public Dictionary<int, LegionWarBalanceBoxGroupConfig> GetConfigs()
		{
			return m_Groups;
		}
		public bool Exists(int type)
		{
			return m_Groups.ContainsKey(type);
		}
		/// <summary>
		/// 获取箱子奖励列表
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public List<LegionWarBalanceBoxConfig> GetBoxBonus(int type)
		{
			// Returns the group's live list, or null for an unknown Type.
			if (m_Groups.TryGetValue(type, out LegionWarBalanceBoxGroupConfig value))
			{
				return value.GetItems();
			}
			return null;
		}
		/// <summary>
		/// 获取箱子奖励数量
		/// </summary>
		/// <param name="type"></param>
		/// <param name="classId"></param>
		/// <returns></returns>
		public int GetBoxBonuNum(int type, int classId)
		{
			// An unknown Type or ClassId gives 0. When ClassIds repeat, List.Find returns the
			// first match in list order.
			var value = GetBoxBonus(type);
			if (value != null)
			{
				var data = value.Find(a => a.ClassId == classId);
				if (data != null)
				{
					return data.Amount;
				}
			}
			return 0;
		}
		public override Type ConfigType { get { return (typeof(LegionWarBalanceBoxConfig)); } }
		public override string ConfigFile { get { return "Legion/LegionWarBalanceBoxConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
