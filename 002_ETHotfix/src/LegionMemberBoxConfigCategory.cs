/*
 * Groups member box rows by Type once the base category has initialized, so each Type maps to one
 * LegionMemberBoxGroupConfig that holds its rows in dict.Values order. Lookups go by Type and
 * return the group, its row list, or the Amount for one ClassId. EndInit publishes the category as
 * Instance.
 */
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(LoadType.File)]
	public partial class LegionMemberBoxConfigCategory : ACategory<LegionMemberBoxConfig>
	{
		public static         LegionMemberBoxConfigCategory                         Instance;
		/// <summary>
		/// Built once in OnInitialized, and GetConfigs returns this same object, so any change a
		/// caller makes shows up in every later lookup.
		/// </summary>
		private readonly      Dictionary<int, LegionMemberBoxGroupConfig>           m_Groups = new Dictionary<int, LegionMemberBoxGroupConfig>();
		protected override void OnInitialized()
		{
			base.OnInitialized();
			foreach (LegionMemberBoxConfig config in dict.Values)
			{
				if (!m_Groups.TryGetValue(config.Type, out LegionMemberBoxGroupConfig group))
				{
					group = LegionMemberBoxGroupConfig.Create(config);
					m_Groups.Add(config.Type, group);
				}
				group.Add(config);
			}
		}
		public LegionMemberBoxGroupConfig GetConfig(int type)
		{
			return m_Groups.GetValue(type);
		}
		public Dictionary<int, LegionMemberBoxGroupConfig> GetConfigs()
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
		public List<LegionMemberBoxConfig> GetBoxBonus(int type)
		{
			// Returns the group's own list rather than a copy, or null for an unknown Type.
			if (m_Groups.TryGetValue(type, out LegionMemberBoxGroupConfig value))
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
			// Gives 0 for an unknown Type or a missing ClassId. When ClassIds repeat, the first
			// one in list order wins. Example: rows 101/Amount 5 and 102/Amount 2 under Type 3
			// give 2 for (3, 102) and 0 for (3, 999).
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
		public override Type ConfigType { get { return (typeof(LegionMemberBoxConfig)); } }
		public override string ConfigFile { get { return "Legion/LegionMemberBoxConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
