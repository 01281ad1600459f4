/*
 * Loads the handbook data table and, in OnInitialized, keeps the leader unlock row and a map from
 * AnimId slot values to rows, used by GetUnlockLeaderConfig and IsUnlockSlot.
 */
using System;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class HandBookDataConfigCategory: ACategory<HandBookDataConfig>
	{

		private HandBookDataConfig m_UnlockLeader = null;
		private Dictionary<int, HandBookDataConfig> m_SoltDic;
		public static HandBookDataConfigCategory Instance;
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_SoltDic = new Dictionary<int, HandBookDataConfig>();
			dict.Foreach(delegate (int key, HandBookDataConfig value)
			{
				// If several rows match, the last one visited by Foreach is kept as the leader
				// row, while for slots the first row per AnimId wins.
				if (value.AnimId == (int)HandBookUnlockType.ObtainCharLeader)
				{
					m_UnlockLeader = value;
				}
				if (value.AnimId != (int)HandBookUnlockType.Default)
				{
					if (!m_SoltDic.ContainsKey(value.AnimId))
					{
						m_SoltDic.Add(value.AnimId, value);
					}
				}
			});
		}

		/// <summary>
		/// Yields an empty list when RewordType2 is 0; otherwise one pooled entry with an empty
		/// path carrying Value2[0] and Value2[1].
		/// </summary>
		public List<HandBookRewordInfo> GetRewordInfos(int id)
		{
			var list = new List<HandBookRewordInfo>();
			var config = Instance.Get(id);
			if (config.RewordType2 != 0)
			{
				list.Add(HandBookRewordInfo.Create(config.RewordType2, "", id, config.Value2[0], config.Value2[1]));
			}
			return list;
		}

		public HandBookDataConfig GetUnlockLeaderConfig()
		{
			return m_UnlockLeader;
		}

		public bool IsUnlockSlot(int slotId, Player player)
		{
			if (!m_SoltDic.ContainsKey(slotId))
			{
				return false;
			}
			// A slot opens once HandBookLevel reaches the slot row's Id: with Id 5, level 4
			// returns false and level 5 returns true.
			if (player.Profile.HandBookLevel < m_SoltDic[slotId].Id)
			{
				return false;
			}
			return true;
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(HandBookDataConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "HandBookDataConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
