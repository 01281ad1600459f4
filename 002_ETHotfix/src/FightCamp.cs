/*
 * Holds the teams of one battle camp and the stored data for later waves. Teams are added or
 * removed only when non-null and of this container's camp, and Camp is set only by Create. The
 * team list is addressed by a 1-based number, and its teams are disposed when the container is
 * disposed or cleared. Wave data lives in a separate list where index 0 holds wave 2, and
 * AddTeamDb stamps each entry with that number.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary> 战斗队伍集合 </summary>
	[HideInHierarchy]
	public class FightCamp : BattleComponent
	{
		public BattleCamp Camp { get; private set; }
		private List<TeamData> m_TeamList;
		private List<DData> m_WaveTeamDbList; //2-n波战斗内容


		public int TeamCount => m_TeamList.Count;

		protected override void OnAwake()
		{
			m_TeamList = new List<TeamData>();
		}

		protected override void OnDisposed()
		{
			for (int i = 0; i < m_TeamList.Count; i++)
			{
				m_TeamList[i].Dispose();
			}

			m_TeamList = null;
			m_WaveTeamDbList = null;
		}

		/// <summary> 获取队伍总血量 </summary>
		public (long curHp, long maxHp) GetHp()
		{
			long curHp = 0;
			long maxHp = 0;
			for (int i = 0; i < m_TeamList.Count; i++)
			{
				// Camp totals are plain sums of each team's current and maximum HP.
				var hp = m_TeamList[i].GetHp();
				var teamCurHp = hp.curHp;
				var teamMaxHp = hp.maxHp;
				curHp += teamCurHp;
				maxHp += teamMaxHp;
			}

			return (curHp, maxHp);
		}

		/// <summary> 获取队伍战力 </summary>
		public long GetPower()
		{
			long power = 0;
			for (int i = 0; i < m_TeamList.Count; i++)
			{
				power += m_TeamList[i].TotalPower;
			}

			return power;
		}

		/// <summary> 获取重刷 </summary>
		public DData GetTeamDb(int wave)
		{
			// Wave 2 maps to index 0 and wave 3 to index 1. A wave past the stored count returns
			// null, as does a camp with no wave data yet.
			var waveIndex = wave - 2;
			if (m_WaveTeamDbList == null || m_WaveTeamDbList.Count <= waveIndex)
			{
				return null;
			}

			return m_WaveTeamDbList[waveIndex];
		}

		/// <summary> 添加战斗内容 </summary>
		public void AddTeamDb(DData teamDb)
		{
			if (m_WaveTeamDbList == null)
			{
				m_WaveTeamDbList = new List<DData>();
			}
			// The wave number is taken from the count before adding, so the first entry becomes
			// wave 2, matching GetTeamDb. An entry with no "team" node is still stored, just
			// without the stamp.
			teamDb.QueryData("team")?.SetInt("wave", m_WaveTeamDbList.Count + 2);
			m_WaveTeamDbList.Add(teamDb);
		}

		/// <summary> 获取2-n波含义 </summary>
		public List<DData> GetWaveTeamDbList()
		{
			return m_WaveTeamDbList;
		}

		/// <summary> 检测队伍是否合法 </summary>
		private bool CheckTeam(TeamData team)
		{
			if (team == null)
			{
				Log.Error("战斗队伍为空");
				return false;
			}

			if (team.BattleCamp != Camp)
			{
				Log.Error($"战斗队伍阵营错误, 战斗阵营: {Camp}, 战斗队伍: {team.BattleCamp}");
				return false;
			}

			return true;
		}

		/// <summary> 添加队伍 </summary>
		public void AddTeam(TeamData team)
		{
			if (!CheckTeam(team)) return;
			m_TeamList.Add(team);
		}

		/// <summary> 移出队伍 </summary>
		public void RemoveTeam(TeamData team)
		{
			if (!CheckTeam(team)) return;
			// Removing does not dispose the team; only OnDisposed and ClearTeams dispose teams.
			m_TeamList.Remove(team);
		}

		/// <summary> 队伍排序 </summary>
		public void SortTeam()
		{
			if (m_TeamList.Count <= 1)
			{
				return; //小于1支队伍不用排序
			}

			// The key holds only CampNo, so teams end up ordered by camp number, and GetTeam
			// numbers follow that order.
			SortHelper.SortQ(m_TeamList, ScoreSort);
		}

		//战力排序值
		private ulong ScoreSort(TeamData team)
		{
			ulong score = 0;
			SortHelper.SetSortValueBits(ref score, 0, 8, team.CampNo); 
			//越靠前，值越小
			return score;
		}

		//获取队伍
		public TeamData GetTeam(int no)
		{
			// Team numbers are 1-based: 1 returns the first team, while 0, negatives or numbers
			// past the count give null.
			if (no <= 0 || m_TeamList.Count < no)
			{
				return null;
			}

			return m_TeamList[no - 1];
		}

		//获得队伍集合
		public List<TeamData> GetTeamList()
		{
			// Returns the live list, so changes made by the caller affect this camp.
			return m_TeamList;
		}
		
		//移除全部队伍集合
		public void ClearTeams()
		{
			for (int i = 0; i < m_TeamList.Count; i++)
			{
				m_TeamList[i].Dispose();
			}
			
			m_TeamList.Clear();
		}
		
		/// <summary>
		/// 检查后排是否解开
		/// </summary>
		public bool CheckBehind()
		{
			bool res = false;
			for (int i = 0; i < m_TeamList.Count; i++)
			{
				var teamData = m_TeamList[i];
				var behindUnits = teamData.GetBehindUnits();
				if (behindUnits == null || behindUnits.Count == 0)
				{
					continue;
				}

				//使用倒序遍历的方式防止有死亡的后排找不到
				for (var k = behindUnits.Count - 1; k >= 0; k--)
				{
					var unit = BattleField.GetUnit(behindUnits[k]);
					if (unit == null || unit.IsDie)
					{
						// Missing or dead units are removed from the list GetBehindUnits returned,
						// so that list stops holding them.
						behindUnits.RemoveAt(k);
						continue;
					}

					// Any living behind unit in any team makes the result true, and each living
					// one has its UnitBehindComponent refreshed, if it has one.
					res = true;
					var behindComponent = unit.Logic.GetComponent<UnitBehindComponent>();
					behindComponent?.RefreshUnits();
				}
			}

			return res;
		}

		public static FightCamp Create(Component parent, BaseBattleField battleField, BattleCamp camp)
		{
			var fightCamp = BattleComponent.Create<FightCamp>(battleField, parent);
			fightCamp.Camp = camp;
			return fightCamp;
		}
	}
}
