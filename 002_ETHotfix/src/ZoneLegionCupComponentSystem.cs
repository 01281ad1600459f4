/*
 * Runs a cross-server legion cup season as extension methods over ZoneLegionCupComponent and its
 * data containers. A chained timer calls OnTimer, which dispatches on the timer state. State 1
 * clears all data and imports legions from rank 1006. State 11 runs the whole final race: it seeds
 * eight three-slot groups and an 18-slot knockout group 8, simulates every bout through the battle
 * service and picks one vote match per round. States that ZoneLegionCupState.IsDone reports settle
 * a round's scores and vote rewards, and state 15 records the champion and pushes the season's
 * rank records to each game server. The CMD_ and MSG_ handlers answer game-server requests from
 * the same shared self.Data, so they only return bracket data once the final race has filled it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using ETModel;

namespace ETHotfix
{
	public static partial class ZoneLegionCupComponentSystem
	{
		/// <summary>
		/// Answers a single dist's sync request; a missing "dist" reads as 0, which makes
		/// SyncRemote post to every dist instead of one.
		/// </summary>
		public static async ETTask MSG_G2CS_ZONELEGIONCUP_SYNC_REMOTE(this ZoneLegionCupComponent self, DData args)
		{
			self.SyncRemote(args.QueryInt("dist", 0));
			await ETTask.CompletedTask;
		}
		
		/// <summary>
		/// Accepts a vote only for the round that the current timer state maps to, so a vote for an
		/// earlier or later round is rejected as expired.
		/// </summary>
		public static async ETTask<DData> CMD_G2CS_ZONELEGIONCUP_VOTE(this ZoneLegionCupComponent self, DData args)
		{
			int round = args.QueryInt("round", 0);
			if (round != ZoneLegionCupState.GetVoteRound(self.Timer.State))
			{
				return ResponseUtil.CommonError("ZoneLegionCup_Vote_Expired");
			}
			// A round can be open for voting without a chosen match, because SelectFinalVote
			// stores nothing when it finds no eligible bout.
			ZoneLegionCupMatch match = self.Data.VoteMatches.GetMatch(round);
			if (match == null)
			{
				return ResponseUtil.CommonError("ZoneLegionCup_Lack_VoteMatch");
			}
			string role = args.QueryString("role");
			int target = args.QueryInt("target", 0);
			// The voter's choice is stored in VoteUsers first; OnRaceDone later reads it to pay
			// rewards, while the counters below only feed the live tally.
			self.SetVote(role, target, args.QueryInt("num", 0));
			string legionId;
			// Only a target of exactly 1 counts for side one; every other value increments side
			// two and takes that side's legion for the bullet chat.
			if (target ==1)
			{
				match.Vote1 ++;
				legionId = match.Guid1;
			}
			else
			{
				match.Vote2++;
				legionId = match.Guid2;
			}
			DData winner = null;
			// An empty legion guid leaves winner null, so the chat receives a null name and dist 0
			// through the null-conditional fallbacks.
			if(!string.IsNullOrEmpty(legionId))
			{
				winner = Api.Legion.GetFigure(legionId);
			}
			CrossServerComponentSystem.SendBulletChat(SingleComponent<CrossServerComponent>.Instance, role,
				args.QueryString("name"), args.QueryInt("dist", 0), 2, round,
				3, winner?.QueryString("name"), winner?.QueryInt("dist", 0) ?? 0);
			// The same tally object is broadcast to all listeners and returned to the caller, so
			// both see identical vote1 and vote2 counts.
			DData data = new DData("round", round, "vote1", match.Vote1, "vote2", match.Vote2);
			CrossServerComponentSystem.BroadcastBullet(SingleComponent<CrossServerComponent>.Instance, 2, 
				517, data);
			return data;
		}
		
		/// <summary>
		/// Lists one short entry per vote round so the client can show which rounds have a match
		/// and who won.
		/// </summary>
		public static async ETTask<DData> CMD_G2CS_ZONELEGIONCUP_VOTE_LIST(this ZoneLegionCupComponent self, DData args)
		{
			var matches = self.Data.VoteMatches;
			int num = matches.Count;
			if (num > 0) 
			{
				// Trims trailing rounds without a match. For example, with RoundCount 5 and
				// matches only in rounds 1 and 3, last stops at 3 and the list is [round 1, empty,
				// round 3].
				int last = ZoneLegionCupState.RoundCount;
				while (last > 0 && matches.GetMatch(last) == null) --last;
				DData[] list = new DData[last];

				for (int i = 0; i < last; ++i) 
				{
					// Vote matches are looked up by 1-based rounds 1..last; a round without a match
					// is listed empty, so each match stays at the position of its round.
					ZoneLegionCupMatch match = matches.GetMatch(i + 1);
					// Entries are resolved one after another, in round order.
					list[i] = match == null ? new DData() : await ResolveMatch(match);
				}

				return new DData("datas", list);
			}
			// With no vote matches at all the reply is a plain success without a "datas" key.
			return ResponseUtil.Success;
		}
		
		/// <summary>
		/// Builds the full view of one round's vote match: both team lists, vote counts, resolved
		/// role figures, legion figures and each side's summed power.
		/// </summary>
		public static async ETTask<DData> CMD_G2CS_ZONELEGIONCUP_VOTE_MATCH(this ZoneLegionCupComponent self, DData args)
		{
			int round = args.QueryInt("round", 0);
			ZoneLegionCupMatch match = self.Data.VoteMatches.GetMatch(round);
			if (match != null)
			{
				DData result = new DData(8);
				result.Set("seed", match.Seed);
				result.Set("win", match.Winner);
				result.Set("list1", match.TeamList1);
				result.Set("list2", match.TeamList2);
				result.Set("vote1", match.Vote1);
				result.Set("vote2", match.Vote2);
				
				result.Set("role1", await ResolveSimple(match.TeamList1));
				result.Set("role2", await ResolveSimple(match.TeamList2));
				result.Set("legion1", Api.Legion.GetFigure(match.Guid1));
				result.Set("legion2", Api.Legion.GetFigure(match.Guid2));
				
				// Power is the sum of "team.Power" over every benchmark team in the side; a
				// missing team or Power value adds 0.
				long power = 0;
				if (match.Team1 != null)
				{
					foreach (var kv in match.Team1)
					{
						power += ((DData) kv.Value).QueryData("team")?.QueryLong("Power", 0) ?? 0;
					}
				}
				result.Set("power1", power);
				power = 0;
				if (match.Team2 != null)
				{
					foreach (var kv in match.Team2)
					{
						power += ((DData) kv.Value).QueryData("team")?.QueryLong("Power", 0) ?? 0;
					}
				}
				result.Set("power2", power);

				// The profile's vote index array holds, per 1-based round, the encoded group and
				// winner index chosen by SelectFinalVote, which is the same key Combat used to
				// store the battle record.
				int[] infoArr = self.Data.Profile.GetVoteIndexArray();
				if (infoArr != null && infoArr.Length >= round - 1)
				{
					int value = infoArr[round - 1];
					var (group, index) = ZoneLegionCupConfig.ParseVoteIndex(value);
					ZoneLegionCupBattleResult cache = self.Data.BattleResults.GetResult(group, index);
					// The battle record is attached only when Combat actually fought this bout; a
					// bye stores no record.
					if (cache != null)
					{
						result.Add("result", cache.ResultData);
						result.Add("cache", cache.CacheData);
						// 方便前端定位
						result.Add("group", group);
						result.Add("index", index);
					}
				}
				return result;
			}
			// An unknown round still replies success, just without match fields.
			return ResponseUtil.Success;
		}

		/// <summary>
		/// Resolves each role guid to a small figure (name, icon, frame, shape, dist) keyed by that
		/// guid; a null list yields an empty object.
		/// </summary>
		private static async ETTask<DData> ResolveSimple(ICollection<string> list)
		{
			if (list == null)
				return new DData();
			DData datas = new DData(list.Count);
			// datas is passed as the callback's state argument, which arrives as a, so every
			// resolved figure lands in the returned object.
			await Api.Figure.ResolveAsync(list, (a, guid, figure) =>
			{
				a.Set(guid, new DData("name", figure.Query("n"), "icon", figure.Query("ic"),
					"frame", figure.Query("hf"), "shape", figure.Query("sp"), "dist", figure.Query("dist")));
			}, datas);
			return datas;
		}
		
		public static async ETTask<DData> CMD_G2CS_ZONELEGIONCUP_LOAD_GROUPS(this ZoneLegionCupComponent self, DData args)
		{
			// The caller's version must equal this season's timer start time; a client holding
			// data from another season gets Data_Expired.
			if (args.QueryLong("version", 0) != self.Timer.StartTime)
			{
				return ResponseUtil.CommonError("Data_Expired");
			}

			if (self.Data.IsEmpty)
			{
				return ResponseUtil.Success;
			}

			ZoneLegionCupProfile profile = self.Data.Profile;
			// 上报数据
			DData result = new DData();
			// 对战阵容数据
			DData groups = new DData();
			// Groups 0 to 7 are the three-slot preliminary groups (two players and a winner slot);
			// group 8 is the 18-slot knockout array, added separately under its own key.
			for (int i = 0; i < 8; ++i)
			{
				groups.Set(DDomain.KEY(i), profile.GetFinalGroup(i));
			}
			groups.Set(DDomain.KEY(8), profile.GetFinalGroup(8));
			result.Set("groups", groups);
			// +投票数据
			result.Set("list", profile.GetVoteIndexArray());
			// 如果需要玩家的详情数据，就加上玩家的详细信息
			ZoneLegionCupMemberContainer members = self.Data.Members;
			// Ranks is rebuilt on every call so the member list reflects scores changed by settled
			// rounds.
			members.RefreshRank();
			if (args.QueryBoolean("member"))
			{
				Dictionary<int, DData> tempDict = new Dictionary<int, DData>();
				// Takes at most the first 16 entries of the rebuilt ranking, keyed by member No,
				// with the legion guid added to each figure.
				foreach (var m in members.Ranks.Take(16))
				{
					DData figure = Api.Legion.GetFigure(m.Guid);
					figure.Set("guid", m.Guid);
					tempDict[m.No] = figure;
				}
				result.Set("members", tempDict);
			}
			return result;
		}
		
		/// <summary>
		/// Returns the two sides of one bout, located by group and by the winner slot index of that
		/// bout.
		/// </summary>
		public static async ETTask<DData> CMD_G2CS_ZONELEGIONCUP_LOAD_MATCH(this ZoneLegionCupComponent self, DData args)
		{
			if (args.QueryLong("version", 0) != self.Timer.StartTime)
			{
				return ResponseUtil.CommonError("Data_Expired");
			}
			if (self.Data.IsEmpty)
			{
				return ResponseUtil.Success;
			}

			int group = args.QueryInt("group", 0);
			int index = args.QueryInt("index", 0);
			ZoneLegionCupProfile profile = self.Data.Profile;
			// The slot at index must hold a positive member number; an unknown group, an index
			// past the array or an empty slot all reply with an empty-message error.
			int[] array = profile.GetFinalGroup(group);
			if (array == null || array.Length <= index)
			{
				return ResponseUtil.CommonError("");
			}
			int guid = array[index];
			if (guid <= 0)
			{
				return ResponseUtil.CommonError("");
			}
			
			DData result = new DData(5);
			// 组合成种子
			result.Set("seed", BuildFinalSeed(self.Timer.StartTime, group, index));
			int index1 = 0, index2 = 0;
			// 第 1 轮
			if (group  < 8)
			{
				index1 = 0;	// p1
				index2 = 1;	// p2
			}
			else // 第 2~6 轮
			{
				(index1, index2) = GetMatchPlayers(index); // p1, p2
			}
			
			// A side without a member is left out of the reply entirely, so the client can see a
			// bye as missing list, role, legion and power keys.
			ZoneLegionCupMember member1 = self.Data.Members.GetMember(array[index1]);
			if(member1!=null)
			{
				// 队伍
				result.Set("list1", member1.TeamList);
				result.Set("role1", await ResolveSimple(member1.TeamList));
				result.Set("legion1", Api.Legion.GetFigure(member1.Guid));
				long power = 0;
				if (member1.Team != null)
				{
					foreach (var kv in member1.Team)
					{
						power += ((DData) kv.Value).QueryData("team")?.QueryLong("Power", 0) ?? 0;
					}
				}

				result.Set("power1", power);
			}
			ZoneLegionCupMember member2 = self.Data.Members.GetMember(array[index2]);
			if(member2!=null)
			{
				// 队伍
				result.Set("list2", member2.TeamList);
				result.Set("role2", await ResolveSimple(member2.TeamList));
				result.Set("legion2", Api.Legion.GetFigure(member2.Guid));
				long power = 0;
				if (member2.Team != null)
				{
					foreach (var kv in member2.Team)
					{
						power += ((DData) kv.Value).QueryData("team")?.QueryLong("Power", 0) ?? 0;
					}
				}
				result.Set("power2", power);
			}
			
			// The battle record and carried team state are attached only if Combat stored them
			// under this group and index.
			ZoneLegionCupBattleResult cache = self.Data.BattleResults.GetResult(group, index);
			if (cache != null)
			{
				result.Add("result", cache.ResultData);
				result.Add("cache", cache.CacheData);
			}
			return result;
		}
		
		/// <summary>
		/// Same bout lookup as the match loader, but returns one chosen role's benchmark team from
		/// each side: guid1 is read from side one's Team and guid2 from side two's.
		/// </summary>
		public static async ETTask<DData> CMD_G2CS_ZONELEGIONCUP_GET_TEAM(this ZoneLegionCupComponent self, DData args)
		{
			if (args.QueryLong("version", 0) != self.Timer.StartTime)
			{
				return ResponseUtil.CommonError("Data_Expired");
			}

			if (self.Data.IsEmpty)
			{
				return ResponseUtil.Success;
			}

			int group = args.QueryInt("group", 0);
			int index = args.QueryInt("index", 0);
			string guid1 = args.QueryString("guid1");
			string guid2 = args.QueryString("guid2");
			ZoneLegionCupProfile profile = self.Data.Profile;
			int[] array = profile.GetFinalGroup(group);
			if (array == null || array.Length <= index)
			{
				return ResponseUtil.CommonError("");
			}
			int guid = array[index];
			if (guid <= 0)
			{
				return ResponseUtil.CommonError("");
			}
			
			DData result = new DData(5);
			// 组合成种子
			result.Set("seed",  BuildFinalSeed(self.Timer.StartTime, group, index));
			int index1 = 0, index2 = 0;
			// 第 1 轮
			if (group  < 8)
			{
				index1 = 0;	// p1
				index2 = 1;	// p2
			}
			else // 第 2~6 轮
			{
				(index1, index2) = GetMatchPlayers(index); // p1, p2
			}
			
			// Both members are resolved before either is used; a missing member simply omits its
			// p1 or p2 key.
			ZoneLegionCupMember member1 = self.Data.Members.GetMember(array[index1]);
			ZoneLegionCupMember member2 = self.Data.Members.GetMember(array[index2]);
			if(member1!=null)
			{
				// 队伍
				result.Set("p1", member1.Team.QueryData(guid1));
			}
			
			if(member2!=null)
			{
				// 队伍
				result.Set("p2", member2.Team.QueryData(guid2));
			}
			
			return result;
		}
		
		/// <summary>
		/// Returns the champion summary that OnSeasonFinish wrote; before any season has produced a
		/// champion the guid is empty and only success is returned.
		/// </summary>
		public static async ETTask<DData> CMD_G2CS_ZONELEGIONCUP_LAST_CHAMPION(this ZoneLegionCupComponent self, DData args)
		{
			if (string.IsNullOrEmpty(self.Data.LastProfile.LastChampionGuid))
			{
				return ResponseUtil.Success;
			}

			DData data = new DData(4);
			// p1 is the number of seasons that produced a champion, p2 the champion's summed
			// power, p3 its consecutive titles and p4 the per-member summary.
			data.Set("p1", self.Data.LastProfile.LastChampionIndex);
			data.Set("p2", self.Data.LastProfile.LastChampionPower);
			data.Set("p3", self.Data.LastProfile.LastChampionWinTimes);
			data.Set("p4", self.Data.LastProfile.LastChampionMember);
			data.Set("legion", Api.Legion.GetFigure(self.Data.LastProfile.LastChampionGuid));

			return data;
		}

		/// <summary>
		/// Awake does nothing; all setup happens in Init and Ready.
		/// </summary>
		public static void Awake(this ZoneLegionCupComponent self)
		{

		}

		/// <summary>
		/// Every handler and timer step dereferences self.Data, so Init has to finish before Ready
		/// starts the timer or any request is handled.
		/// </summary>
		public static async ETTask Init(this ZoneLegionCupComponent self)
		{
			// 因为不会卸载，所以永久持有
			self.Data = await GameplayDomain.Create<ZoneLegionCup>();
		}

		/// <summary>
		/// Ready only schedules the timer; Reset calls CreateTimer again after wiping the season
		/// data.
		/// </summary>
		public static void Ready(this ZoneLegionCupComponent self)
		{
			self.CreateTimer();
		}
		
		/// <summary>
		/// Dispatches one timer tick by state: 1 starts the season, 11 runs the final race, 15
		/// finishes the season, and any other state is settled as a finished round only if IsDone
		/// accepts it.
		/// </summary>
		private static async ETTask OnTimer(this ZoneLegionCupComponent self, ChainTimer timer)
		{
			int state = self.Timer.State;
			switch (state)
			{
				case 1:
					// 开始赛季
					await self.OnSeasonBegin(timer);
					break;
				
				case 11:
					await self.OnFinalRace(timer);
					break;

				case 15:
					await self.OnSeasonFinish(timer);
					break;
				default:
					if (ZoneLegionCupState.IsDone(state))
						await self.OnRaceDone(timer);
					break;
			}
			// The state is written to the profile only after the handler returns, so a handler
			// that throws leaves the previous state recorded.
			self.Data.Profile.State = state;
		}

		/// <summary>
		/// Prefixes every log line with the season start so logs of overlapping seasons can be told
		/// apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void Trace(this ZoneLegionCupComponent self, string message)
		{
			Log.Info($"[ZoneLegionCup({self.Timer.StartTimeDesc})] {message}");
		}

		/// <summary>
		/// Wipes all five containers before loading, so nothing from the previous season survives
		/// into the new one.
		/// </summary>
		private static async ETTask OnSeasonBegin(this ZoneLegionCupComponent self, ChainTimer timer)
		{
			Trace(self, "开始新赛季");
			ZoneLegionCup data = self.Data;
			data.Profile.Clear();
			data.Members.Clear();
			data.VoteUsers.Clear();
			data.VoteMatches.Clear();
			data.BattleResults.Clear();
			// The profile version is stamped with the timer start time, the same value the loaders
			// compare request versions against.
			data.Profile.State = timer.State;
			data.Profile.Version = timer.StartTime;
			// Members are imported and LastNumber is counted from rank 1011 at the previous loop
			// time only while the zone is working; otherwise the season starts empty.
			if (Api.Zone.IsWorking())
			{
				await self.LoadFromMatch(timer.StartTime);
				data.Profile.LastNumber = await Api.Rank.CountAsync(1011, timer.PrevLoopsTime);
			}
			// SyncRemote checks the zone state again itself, so this call is a no-op when the zone
			// is not working.
			self.SyncRemote();
		}
		
		/// <summary>
		/// Settles the finished season: updates the champion summary from rank 1011, then sends the
		/// season's rank records to every game server and balances the rank.
		/// </summary>
		private static async ETTask OnSeasonFinish(this ZoneLegionCupComponent self, ChainTimer timer)
		{
			Trace(self, "开始赛季结算");
			if(!self.Data.IsEmpty)
			{
				// 最后胜利的队伍信息
				RankMember[] records = await Api.Rank.QueryMembersAsync(1011, 1, 1, timer.StartTime);
				if (records != null && records.Length > 0)
				{
					// Consecutive titles count up while the same legion keeps winning and restart
					// at 1 on a new champion; for example champions A, A, B give win times 1, 2,
					// 1.
					self.Data.LastProfile.LastChampionIndex++;
					if (records[0].Guid == self.Data.LastProfile.LastChampionGuid)
					{
						self.Data.LastProfile.LastChampionWinTimes++;
					}
					else
					{
						self.Data.LastProfile.LastChampionWinTimes = 1;
						self.Data.LastProfile.LastChampionGuid = records[0].Guid;
					}
					
					var member = self.Data.Members.GetMember(self.Data.LastProfile.LastChampionGuid);
					// The stored power is reset and recomputed from the champion's current
					// benchmark teams, summing "team.Power" with 0 for missing values.
					self.Data.LastProfile.LastChampionPower = 0;
					
					foreach (var kv in member.Team)
					{
						DData teamData = (DData) kv.Value;
						self.Data.LastProfile.LastChampionPower += (ulong)(teamData.QueryData("team")?.QueryLong("Power", 0) ?? 0);
					}

					if (self.Data.LastProfile.LastChampionMember == null)
					{
						self.Data.LastProfile.LastChampionMember = new DData();
					}
					
					// The summary is cleared so entries from the previous champion do not linger
					// in it.
					self.Data.LastProfile.LastChampionMember.Clear();
					
					
					// 队长信息
					int leaderTimes = member.MaxMemberWinTimes.QueryInt(member.LeaderGuid, 0);
					// The leader is listed with post 50 and its best per-bout win count, and vices
					// with post 40; recordMemberCount counts these entries.
					self.Data.LastProfile.LastChampionMember.Set(member.LeaderGuid, new DData("post", 50,
						 "name", await Api.Figure.GetNameAsync(member.LeaderGuid), 
						"icon",await Api.Figure.GetIconAsync(member.LeaderGuid),
						"times",leaderTimes));
					
					// 副将信息
					int recordMemberCount = 1;
					for (int i = 0; i < member.ViceList.Count; i++)
					{
						int viceTimes = member.MaxMemberWinTimes.QueryInt(member.ViceList[i], 0);
						self.Data.LastProfile.LastChampionMember.Set(member.ViceList[i], new DData("post", 40,
							"name", await Api.Figure.GetNameAsync(member.ViceList[i]), 
							"icon",await Api.Figure.GetIconAsync(member.ViceList[i]),
							"times",viceTimes));
						recordMemberCount++;
					}

					// 补充累计胜利最多的成员
					string moreWinGuid = string.Empty;
					int moreWin = 0;
					foreach (var kv in member.MaxMemberWinTimes)
					{
						if (!self.Data.LastProfile.LastChampionMember.ContainsKey(kv.Key) && (int) kv.Value > moreWin)
						{
							moreWin = (int) kv.Value;
							moreWinGuid = kv.Key;
						}
					}
					// 为了避免显示一个胜场为1的成员
					if (!string.IsNullOrEmpty(moreWinGuid) && moreWin > 1)
					{
						self.Data.LastProfile.LastChampionMember.Set(moreWinGuid, new DData("post", 0, "times", moreWin,
							"name", await Api.Figure.GetNameAsync(moreWinGuid), 
							"icon", await Api.Figure.GetIconAsync(moreWinGuid)));
						recordMemberCount++;
					}
					
					// 补充战力最强的成员
					if (recordMemberCount < member.TeamList.Count)
					{
						for(int i= recordMemberCount + 1; i<= 5; i++)
						{
							string powerGuid = string.Empty;
							long power = 0;
							// 将剩下还没记录的队员战力从大到小排序
							foreach (var kv in member.Team)
							{
								DData info = (DData) kv.Value;
								long m = info.QueryData("team")?.QueryLong("Power", 0) ?? 0;
								// Only members with a power above 0 can be chosen, so a pass that
								// finds none adds nothing and the loop moves on.
								if (!self.Data.LastProfile.LastChampionMember.ContainsKey(kv.Key) && m > power)
								{
									power = m;
									powerGuid = kv.Key;
								}
							}
							
							// 记录战力最强的队员信息
							if (!string.IsNullOrEmpty(powerGuid))
							{
								self.Data.LastProfile.LastChampionMember.Set(powerGuid, new DData("post", 0, 
									"name",await Api.Figure.GetNameAsync(powerGuid), 
									"icon",await Api.Figure.GetIconAsync(powerGuid)));
							}
						}
					}
					self.Data.LastProfile.LastChampionMember = self.Data.LastProfile.LastChampionMember;
				}

				// 从大到小取所有mongo数据库里的军团，发消息给各个组下机器进行刷新
				Trace(self, $"赛季结算点{timer.GetNodeTimeDesc()}开始结算{timer.StartTimeDesc}排行");
				
				// Queries the season's rank records with arguments 1 and 16 and hands them to
				// DoSeasonFinishBalance, which splits them by server.
				RankRecord[] datas = await Api.Rank.QueryRecordsAsync(1011, 1, 16, timer.StartTime);
				await self.DoSeasonFinishBalance(datas, timer.GetNodeTime());
				Trace(self, $"赛季结算点{timer.GetNodeTimeDesc()}完成结算{timer.StartTimeDesc}排行，共{datas?.Length ?? 0}个军团");
				
				
				// 将今日和昨日的数据保存到Mongo数据库，并把今日和昨日的排行榜数据设置为空，然后设置好ForwardDate值
				await Api.Rank.BalanceRankAsync(1011, timer.StartTime, timer.GetNodeTime());
			}
			Trace(self, "赛季结束");
		}
		
		/// <summary>
		/// Re-sends the season settlement for one dist: the dist's config supplies the app id, and
		/// only records whose guid maps to that app id are sent.
		/// </summary>
		public static async ETTask TrySeasonFinishBalance(this ZoneLegionCupComponent self, long rankDate, long time, int distId)
		{
			GameServerConfig config = GameServerConfigCategory.Instance.GetDist(distId);
			if (config == null)
			{
				Log.Error($"{nameof(ZoneLegionCupComponent)}.{nameof(TrySeasonFinishBalance)} not find dist({distId}).");
				return;
			}

			// rankDate selects which season's rank 1011 records are read, and time is passed
			// through unchanged as the settlement time.
			RankRecord[] datas = await Api.Rank.QueryRecordsAsync(1011, 1, 16, rankDate);
			await self.DoSeasonFinishBalance(datas, time, config.Id);
		}

		/// <summary>
		/// Groups the records by the app id encoded in each guid, with target 0 keeping every
		/// record, and then notifies all servers in parallel.
		/// </summary>
		private static async ETTask DoSeasonFinishBalance(this ZoneLegionCupComponent self,  RankRecord[] records, long time, int target = 0)
		{
			if (records == null)
				return;

			Dictionary<int, List<RankRecord>> dict = new Dictionary<int, List<RankRecord>>();
			foreach (RankRecord record in records)
			{
				AddRecordToDict(dict, record, target);
			}

			// When no record matched the target there is nothing to send, so no task is created.
			if (dict.Count <= 0)
			{
				return;
			}
			
			using MultiTask task = MultiTask.Create();
			foreach (var kv in dict)
			{
				task.Add(self.SendSeasonFinishBalanceAsync(kv.Key, kv.Value, time));
			}
			await task.Run();
		}

		/// <summary>
		/// Sends one server the records of its legions, together with each legion's best per-member
		/// win counts keyed by legion guid.
		/// </summary>
		private static async ETTask SendSeasonFinishBalanceAsync(this ZoneLegionCupComponent self, int appId, List<RankRecord> list, long time)
		{
			GameServerConfig config = GameServerConfigCategory.Instance.Get(appId);
			if (config == null)
			{
				Log.Error($"{nameof(ZoneLegionCupComponent)}.{nameof(SendSeasonFinishBalanceAsync)} not find dist({appId}).");
				return;
			}
			
			Trace(self, $"开始通知({config.DistId}/{config.Name})进行赛季结算，共{list.Count}支队伍");
			DData times = new DData();
			for (int i = 0; i < list.Count; i++)
			{
				var member = self.Data.Members.GetMember(list[i].Guid);
				
				// 额外记录成员最大连胜次数
				if (member.MaxMemberWinTimes?.Count > 0)
				{
					times.Add(list[i].Guid, member.MaxMemberWinTimes);
				}
			}

			DData args = new DData("list", list, "time", time, "times", times);
			DData result = await InnerCommand.Send(config.InnerIPPort, 13714, args);
			// The outcome is only logged; a failed server is not retried here.
			if (!ErrType.IsSuccess(result))
			{
				Trace(self, $"通知({config.DistId}/{config.Name})进行赛季结算失败：{result}");
			}
			else
			{
				Trace(self, $"通知({config.DistId}/{config.Name})进行赛季结算成功");
			}
		}

		/// <summary>
		/// Fights the two roles that the lane's slot array points to: slot 0 indexes member1's team
		/// list and slot 1 indexes member2's.
		/// </summary>
		private static async ETTask<DData> TryStartBattle(ZoneLegionCupMember member1, ZoneLegionCupMember member2, 
			int[] slotArr, long seed, DData cache1, DData cache2)
		{
			string leftGuid = member1.TeamList[slotArr[0]];
			string rightGuid = member2.TeamList[slotArr[1]];
			
			// 战斗服务器地址
			DData battle = await StartBattle(seed, member1.Team.QueryData(leftGuid), member2.Team.QueryData(rightGuid),
				member1.MemberWinTimes?.QueryInt(leftGuid, 0) ?? 0,
				member2.MemberWinTimes?.QueryInt(rightGuid, 0) ?? 0, cache1, cache2);

			bool isWin = battle.QueryBoolean("iswin", false);
			if (isWin)
			{
				member1.MemberWinTimes?.AddInt(leftGuid, 1);
			}
			else
			{
				member2.MemberWinTimes?.AddInt(rightGuid, 1);
			}

			return battle;
		}
		
		/// <summary>
		/// Asks the battle service for a result and returns its "logDb" part, which holds "iswin"
		/// and the "fill" statistics that Combat reads.
		/// </summary>
		private static async ETTask<DData> StartBattle(long seed, DData team1, DData team2, int team1WinTimes, int team2WinTimes, DData cache1, DData cache2)
		{
			// Two attempts: the first failure drops retry to 1 and loops; the second drops it to 0
			// and falls back to comparing power, as does any exception.
			int retry = 2;
			try
			{
				while (retry > 0)
				{
					DData data = new DData("seed", seed, "team", team1, "eteam", team2, "win1", team1WinTimes, "win2", team2WinTimes);
					if (cache1 != null)
					{
						// Carried team state from the role's previous win is sent only when it
						// exists.
						data.Set("teamcache", cache1);
					}

					if (cache2 != null)
					{
						data.Set("eteamcache", cache2);
					}

					DData result = await BattleHelper.QueryBattle(BattleType.LegionCup, data);
					if (result == null || !ErrType.IsSuccess(result))
					{
						if (--retry <= 0)
						{
							Log.Error(result?.ToString() ?? $"[ZoneLegionCup]战斗错误，无返回 : {data}");
							return ComparePower(team1, team2);
						}
					}
					else
					{
						return result.QueryData("logDb");
					}
				}
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
			return ComparePower(team1, team2);
		}
		
		/// <summary>
		/// Decides a bout without the battle service. A missing right team counts as a left win, a
		/// missing left team as a loss, and equal power as a left win.
		/// </summary>
		private static DData ComparePower(DData team1, DData team2)
		{
			if (team2 == null)
			{
				return new DData("iswin", true);
			}
			if (team1 == null)
			{
				return new DData("iswin", false);
			}
			long? power1 = team1.QueryData("team")?.QueryLong("Power", 0);
			long? power2 = team2.QueryData("team")?.QueryLong("Power", 0);
			// If neither side has a "team" entry both powers are null, and the lifted >=
			// comparison on two nulls is false, so side two wins.
			return new DData("iswin", power1 >= power2);
		}
		
		/// <summary>
		/// Returns the absolute difference of the two members' summed team power, with 0 when
		/// either total is 0 so such bouts are never picked as close matches.
		/// </summary>
		private static ulong CalcPowerDelta(this ZoneLegionCupMemberContainer self, int lhs, int rhs)
		{
			// 对战双方的编号
			ZoneLegionCupMember member1 = self.GetMember(lhs);
			ulong total1 = 0;
			if(member1 != null && member1.Team != null)
			{
				foreach (var kv in member1.Team)
				{
					DData teamData = (DData) kv.Value;
					total1 += (ulong)(teamData.QueryData("team")?.QueryLong("Power", 0) ?? 0);
				}
			}
			// 对战双方的编号
			ZoneLegionCupMember member2 = self.GetMember(rhs);
			ulong total2 = 0;
			if(member2 != null && member2.Team != null)
			{
				foreach (var kv in member2.Team)
				{
					DData teamData = (DData) kv.Value;
					total2 += (ulong)(teamData.QueryData("team")?.QueryLong("Power", 0) ?? 0);
				}
			}

			if (total1 == 0 || total2 == 0)
			{
				return 0;
			}
			
			ulong delta = total1 > total2 ? total1 - total2 : total2 - total1;
			// Equal non-zero totals still return 1, which keeps an even bout eligible; for example
			// 5000 against 5200 gives 200, and 3000 against 3000 gives 1.
			return delta > 0 ? delta : 1;
		}

		/// <summary>
		/// Single-attempt battle query that returns only the left side's win; a failed or missing
		/// reply is logged and counted as a left win.
		/// </summary>
		public static async ETTask<bool> StartBattle(DData args)
		{
			DData battle = await BattleHelper.QueryBattle(BattleType.LegionCup, args);
			if (battle == null || !ErrType.IsSuccess(battle))
			{
				Log.Error(battle?.ToString() ?? $"[ZoneLegionCup]战斗错误，无返回 : {args}");
				return true;
			}
			else
			{
				return battle.QueryData("logDb").QueryBoolean("iswin", false);
			}
		}

		/// <summary>
		/// Packs one vote match: the left legion as p1, p2 and p9, the right legion as p3, p4 and
		/// p10 only when it exists, the seed as p5, and p6 = 1 if lhs won, otherwise 2.
		/// </summary>
		private static DData BuildVoteMatch(ZoneLegionCupMemberContainer members, int lhs, int rhs, int winner, long seed)
		{
			DData d = rhs > 0 ? new DData(9) : new DData(7);
			var member = members.GetMember(lhs);
			d.Set("p1", member.Guid);
			d.Set("p2", member.Team);
			d.Set("p9", member.TeamList);
			if (rhs > 0)
			{
				member = members.GetMember(rhs);
				d.Set("p3", member.Guid);
				d.Set("p4", member.Team);
				d.Set("p10", member.TeamList);
			}
			d.Set("p5", seed);
			d.Set("p6", winner == lhs ? 1 : 2);
			// 为了方便后面的校验
			d.Set("ver", BattleMgr.FVersion);
			return d;
		}

		/// <summary>
		/// The group goes above bit 6 and the winner index into the low six bits, added to the
		/// season start. For example group 8, index 12 gives 8&lt;&lt;6|12 = 524, so the seed is
		/// time + 524.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static long BuildFinalSeed(long time, int group, int index)
		{
			return time + ((group << 6) | index);
		}

		/// <summary>
		/// The same group and index packing without the time, used as the per-bout seed stored in
		/// members' Opponent.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static int BuildFinalSeed(int group, int index)
		{
			return (group << 6) | index;
		}

		/// <summary>
		/// The opponent number goes above bit 12 and the seed into the low bits. For example target
		/// 5, seed 524 gives 20480|524 = 21004; DecodeOpponent shifts back to 5 and masks 21004
		/// &amp; 0x3FF back to 524.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static int EncodeOpponent(int target, int seed)
		{
			return (target << 12) | seed;
		}
		
		private static (int, int) DecodeOpponent(int value)
		{
			int target = value >> 12;
			int seed = value & 0x3FF;
			return (target, seed);
		}
		
		/// <summary>
		/// 刷新所有的晋级赛名单
		/// </summary>
		/// <param name="self"></param>
		/// <param name="begin"></param>
		/// <param name="num"></param>
		private static void RefreshFinalOpponent(this ZoneLegionCupComponent self, int begin, int num)
		{
			for (int i = 0; i < 8; ++i)
			{
				self.RefreshFinalOpponent(i, begin, num);
			}
		}
		
		/// <summary>
		/// 刷新半决赛名单
		/// </summary>
		/// <param name="self"></param>
		/// <param name="group"></param>
		/// <param name="begin"></param>
		/// <param name="num"></param>
		private static void RefreshFinalOpponent(this ZoneLegionCupComponent self, int group, int begin, int num)
		{
			int[] groupArray = self.Data.Profile.GetFinalGroup(group);
			if (groupArray == null)
			{
				return;
			}
			int end = begin + num;
			int index = begin + num;
			ZoneLegionCupMemberContainer members = self.Data.Members;
			for (int i = begin; i < end; i += 2)
			{
				int guid1 = groupArray[i];
				int guid2 = groupArray[i +1];
				int seed = BuildFinalSeed(group, index++);
				// An empty side (0) is skipped, but its partner is still given an Opponent whose
				// target part is 0.
				if (guid1 > 0)
				{
					ZoneLegionCupMember member1 = members.GetMember(guid1);
					member1.Opponent = EncodeOpponent(guid2, seed);
				}
				if (guid2 > 0)
				{
					ZoneLegionCupMember member2 = members.GetMember(guid2);
					member2.Opponent = EncodeOpponent(guid1, seed);
				}
			}
		}
		
		/// <summary>
		/// 清除所有的晋级赛名单
		/// </summary>
		/// <param name="self"></param>
		/// <param name="begin"></param>
		/// <param name="num"></param>
		private static void ClearFinalOpponent(this ZoneLegionCupComponent self, int begin, int num)
		{
			for (int i = 0; i < 8; ++i)
			{
				self.ClearFinalOpponent(i, begin, num);
			}
		}
		
		/// <summary>
		/// 清除对手名单
		/// </summary>
		/// <param name="self"></param>
		/// <param name="group"></param>
		/// <param name="begin"></param>
		/// <param name="num"></param>
		private static void ClearFinalOpponent(this ZoneLegionCupComponent self, int group, int begin, int num)
		{
			int[] groupArray = self.Data.Profile.GetFinalGroup(group);
			if (groupArray == null)
			{
				return;
			}
			int end = begin + num;
			ZoneLegionCupMemberContainer members = self.Data.Members;
			for (int i = begin; i < end; i += 2)
			{
				int guid1 = groupArray[i];
				int guid2 = groupArray[i +1];
				if (guid1 > 0)
				{
					ZoneLegionCupMember member1 = members.GetMember(guid1);
					member1.Opponent = 0;
				}
				if (guid2 > 0)
				{
					ZoneLegionCupMember member2 = members.GetMember(guid2);
					member2.Opponent = 0;
				}
			}
		}

		private static async ETTask OnFinalRace(this ZoneLegionCupComponent self, ChainTimer timer)
		{
			Trace(self, "开始晋级赛匹配");
			// Without members there is nothing to seed, and every bracket array stays null.
			if (self.Data.IsEmpty)
			{
				Trace(self, "参赛选手为0人");
				return;
			}
            // 开始时间
            long time = timer.StartTime;
            // 开始总决赛分组匹配
            // 用于小组赛的指法
            Trace(self, "进行小组赛分组匹配");
            ZoneLegionCupProfile profile = self.Data.Profile;
            ZoneLegionCupMemberContainer members = self.Data.Members;
            members.RefreshRank();
            List<ZoneLegionCupMember> ranks = members.Ranks;
            int count = ranks.Count;
            int indexArray = 0;
            // Each group array has three slots; SlotOrder decides which slot a member seeded in
            // this pass occupies, and the next pass moves to the next entry of SlotOrder.
            int slot = ZoneLegionCupConfig.SlotOrder[indexArray++];
            // The first eight ranked members each open one group alone; OnFinalRaceRank resets
            // their streak and adds 200 points before they are placed.
            for (int i = 0, c = System.Math.Min(8, count); i < c; ++i)
            {
	            int[] players = new int[3];
	            ZoneLegionCupMember member = ranks[i];
	            OnFinalRaceRank(member, time);
	            players[slot] = member.No;
	            profile.SetFinalGroup(i, players);
            }

            // Members ranked 9 to 16 are shuffled and dealt one per group into the next SlotOrder
            // slot. Take(8) keeps at most eight, so the outer loop makes one pass; with 12 members
            // groups 0 to 3 get a second player and groups 4 to 7 play a bye.
            if (count > 8)
            {
	            // 对剩下的排名再次打乱顺序
	            ranks = ranks.Skip(8).Take(8).ToList();
	            RandomX.I.Disorder(ranks);
	            for (int i = 0, c = ranks.Count; i < c;)
	            {
		            slot = ZoneLegionCupConfig.SlotOrder[indexArray++];
		            for (int j = 0; j < 8; ++j)
		            {
			            ZoneLegionCupMember member = ranks[i];
			            OnFinalRaceRank(member, time);
			            profile.SetFinalGroupSlot(j, slot, member.No);

			            if (++i >= c)
			            {
				            break;
			            }
		            }
	            }
            }

            // All Opponent values are cleared so the first-round pairs start from a clean state.
            foreach (ZoneLegionCupMember member in members.Values)
            {
	            member.Opponent = 0;
            }
            Trace(self, "更新小组赛第1轮对手信息");
            // Sets the opponents of the slot 0/1 pair in every preliminary group, with winner slot
            // 2 as the seed index.
            self.RefreshFinalOpponent(0,2);
			
            Trace(self, "同步晋级赛选手队伍数据");
            // Teams must be loaded before any bout, because Combat reads TeamList and Team and
            // treats a member without a team list as a forfeit.
            await self.LoadMembersTeam();

            // 开始晋级赛1~3轮的战斗
            Trace(self, "进行小组赛第1轮战斗");
            // Each preliminary group has one bout, whose winner is written to slot 2.
            for (int i = 0; i < 8; ++i)
            {
	            await self.DoFinalMatch(i, 0, 2, time);
            }
            // 挑出精彩对战
            self.SelectFinalVote(ZoneLegionCupConfig.GetFinalRound(1), 0, 2, time);

            // 接下来进入总决赛和决赛轮回
            Trace(self, "进行总决赛分组匹配及战斗");
            // The preliminary winners are read from slot 2 of each group; groups whose winner slot
            // is empty are left out.
            List<int> temp = new List<int>(8);
            for (int i = 0; i < 8; i++)
            {
	            int guid = profile.GetFinalGroupSlot(i, 2);
	            if(guid > 0)
		            temp.Add(guid);
            }
            // The winners are re-ranked, then the first four ranking positions and the rest are
            // shuffled separately, so their placement comes from FinalSlotOrder after the shuffle.
            members.RefreshRank(temp);
            ranks = members.Ranks;
            count = ranks.Count;
            if (count > 4)
            {
	            // 随机取得半决赛名单
	            RandomX.I.Disorder(ranks, 0, 4);
	            RandomX.I.Disorder(ranks, 4, count - 4);
            }
            else
            {
	            RandomX.I.Disorder(ranks, 0, count);
            }

            int groupIndex = 8;
            // Knockout layout: slots 0-7 hold four quarter-final pairs with winners in 8-11, 8-11
            // hold the semi-final pairs with winners in 12-13, 12-13 are the final with its winner
            // in 14, and 15-16 are the third-place bout with its winner in 17.
            int[] groupArray = new int[18];
            for (int i = 0; i < count; ++i)
            {
	            int index = ZoneLegionCupConfig.FinalSlotOrder[i];
	            groupArray[index] = ranks[i].No;
            }

            // 保存8进4的匹配
            profile.SetFinalGroup(groupIndex, groupArray);

            Trace(self, "进行4强赛战斗");
            // Fights the four quarter-final pairs and fills slots 8 to 11 with their winners.
            await self.DoFinalMatch(groupIndex, 0, 8, time);

            // 15强赛挑选
            self.SelectFinalVote2(ZoneLegionCupConfig.GetFinalRound(2), 0, 8, time);

            Trace(self, "进行半决赛战斗");
            // Semi-finals use slots 8 to 11 as the pairs and write their winners to 12 and 13.
            await self.DoFinalMatch(groupIndex, 8, 4, time);

            // 15强赛挑选
            self.SelectFinalVote2(ZoneLegionCupConfig.GetFinalRound(3), 8, 4, time);

            Trace(self, "进行季军赛战斗");
            // 季军赛(4强赛胜利者决8/9)
            groupArray[15] = (groupArray[8] == groupArray[12]) ? groupArray[9] : groupArray[8];
            groupArray[16] = (groupArray[10] == groupArray[13]) ? groupArray[11] : groupArray[10];
            await self.DoFinalMatch(groupIndex, 15, 2, time);
            // 15强赛挑选
            self.SelectFinalVote2(ZoneLegionCupConfig.GetFinalRound(4), 15, 2, time);

            Trace(self, "进行冠军赛战斗");
            // 冠军赛(16强淘汰赛胜利者决八8/9)
            await self.DoFinalMatch(groupIndex, 12, 2, time);

            // 15强赛挑选
            self.SelectFinalVote2(ZoneLegionCupConfig.GetFinalRound(5), 12, 2, time);
		}

		/// <summary>
		/// The preliminary round's vote match may come from any of groups 0 to 7.
		/// </summary>
		private static void SelectFinalVote(this ZoneLegionCupComponent self, int round, int begin, int num, long time)
		{
			self.SelectFinalVote(0, 7, round, begin, num, time);
		}
		
		// 只允许总决赛挑选
		private static void SelectFinalVote2(this ZoneLegionCupComponent self, int round, int begin, int num, long time)
		{
			self.SelectFinalVote(8, 8, round, begin, num, time);
		}

		/// <summary>
		/// Chooses one fought bout per round as the vote match and stores it under the round; it
		/// runs after the bouts, so the winner slot it reads is already filled.
		/// </summary>
		private static void SelectFinalVote(this ZoneLegionCupComponent self, int lower, int upper, int round, int begin, int num, long time)
		{
			ZoneLegionCupProfile profile = self.Data.Profile;
			ZoneLegionCupMemberContainer members = self.Data.Members;

			int p1 = 0, p2 = 0, w = 0;
			long seed = 0;
			int optValue = -1;
			// 最弱差距的数值
			ulong minData = ulong.MaxValue;

			for (int i = lower; i <= upper; ++i)
			{
				int[] array = profile.GetFinalGroup(i);
				if(array == null)
				{
					continue;
				}
				int end = begin + num;
				int index = begin + num;
				// The first pass keeps the complete pair with the smallest non-zero power gap; a
				// strict comparison keeps the earliest bout when gaps tie.
				for (int j = begin; j < end; j += 2)
				{
					int guid1 = array[j];
					int guid2 = array[j +1];
					if(guid1 == 0 || guid2 == 0)
					{
						index++;
						continue;
					}
					ulong data = members.CalcPowerDelta(guid1, guid2);
					if (data > 0 && data < minData)
					{
						minData = data;
						p1 = guid1;
						p2 = guid2;
						w = array[index];
						seed = BuildFinalSeed(time, i, index);
						optValue = ZoneLegionCupConfig.BuildVoteIndex(i, index);
					}
					index++;
				}
			}

			// When no pair qualified, a random score from 1 to 1000 is drawn per non-empty pair,
			// plus 1000 when both sides are present, so any full pair beats any bye and the
			// highest score wins.
			if (optValue < 0)
			{
				int maxValue = 0;
				for (int i = lower; i <= upper; ++i)
				{
					int[] array = profile.GetFinalGroup(i);
					if(array == null)
					{
						continue;
					}
					int end = begin + num;
					int index = begin + num;
					for (int j = begin; j < end; j += 2)
					{
						int guid1 = array[j];
						int guid2 = array[j +1];
						if(guid1 == 0 && guid2 == 0)
						{
							index++;
							continue;
						}
						int data01 = ETModel.RandomX.I.Next(1000) + 1;
						if (guid1 != 0 && guid2 != 0)
							data01 += 1000;
						if (data01 > maxValue)
						{
							maxValue = data01;
							// For a bye the present side is moved into p1, so BuildVoteMatch
							// always gets a real member as lhs.
							p1 = guid1 != 0 ? guid1 : guid2;
							p2 = guid1 != 0 ? guid2 : guid1;
							// 前面已经检测过队伍数量，不会出现0
							w = array[index];
							seed = BuildFinalSeed(time, i, index);
							optValue = ZoneLegionCupConfig.BuildVoteIndex(i, index);
						}
						index++;
					}
				}
			}

			// optValue stays -1 only when every pair in range was empty, and then nothing is
			// stored for the round.
			if (optValue >= 0)
			{
				DData vote = BuildVoteMatch(members, p1, p2, w, seed);
				// The vote index stores the encoded group and index so VOTE_MATCH can find this
				// bout's battle record.
				profile.SetVoteIndex(round, optValue);
				self.Data.VoteMatches.AddMatch(round, vote);
			}
		}
		
		/// <summary>
		/// Runs every pair in the range through Combat, which writes each winner into the winner
		/// slots that follow the range, and then stores the array back in the profile.
		/// </summary>
		private static async ETTask DoFinalMatch(this ZoneLegionCupComponent self, int group, 
			int begin, int num, long time)
		{
			ZoneLegionCupProfile profile = self.Data.Profile;
			int[] array = profile.GetFinalGroup(group);
			if(array == null)
			{
				return;
			}
			int end = begin + num;
			int index = begin + num;
			ZoneLegionCupMemberContainer members = self.Data.Members;
			for (int i = begin; i < end; i += 2)
			{
				int guid1 = array[i];
				int guid2 = array[i +1];
				// A pair with both sides empty still advances index, which keeps every later
				// winner slot aligned with its pair.
				if(guid1 == 0 && guid2 == 0)
				{
					index++;
					continue;
				}
				await self.Combat(members, guid1, guid2, array, group, index++, time);
			}
			profile.SetFinalGroup(group, array);
		}

		/// <summary>
		/// Decides one bout and writes the winner's number to result[index]. When member2 has no
		/// team list lhs advances without fighting, even if member1 also lacks one; when only
		/// member1 lacks it, rhs advances.
		/// </summary>
		private static async ETTask Combat(this ZoneLegionCupComponent self, ZoneLegionCupMemberContainer members, 
			int lhs, int rhs, int[] result, int group, int index, long time)
		{
            ZoneLegionCupMember member1 = members.GetMember(lhs);
            ZoneLegionCupMember member2 = members.GetMember(rhs);
            int guid = lhs;
            if (member2 == null || member2.TeamList == null)
            {
            	guid = lhs;
            }
            else if (member1 == null || member1.TeamList == null)
            {
	            guid = rhs;
            }
            else
            {
	            long seed = BuildFinalSeed(time, group, index);
                // The three slot arrays are three lanes, each holding [left team index, right team
                // index] with -1 for an empty side. A lane's winner keeps its place and meets the
                // next unused opponent, and the loser's side is set to -1.
                int[] slotArr1 = new int[] { -1, -1 };
                int[] slotArr2 = new int[] { -1, -1 };
                int[] slotArr3 = new int[] { -1, -1 };
                int index1 = 0, index2 = 0;
                // Win counts are reset per bout, so TryStartBattle's counts only cover this bout.
                member1.MemberWinTimes?.Clear();
				member2.MemberWinTimes?.Clear();
				DData battleResult = new DData();
				DData cacheData = new DData();
				int round = 0;
				bool isBattle1, isBattle2, isBattle3;
                do
                {
                	// SetSlotArr is called for the lanes in order and shares the two running
                	// indexes, so lanes are refilled from each team list in list order.
                	SetSlotArr(ref slotArr1, ref index1, member1.TeamList.Count, ref index2, member2.TeamList.Count);
                	SetSlotArr(ref slotArr2, ref index1, member1.TeamList.Count, ref index2, member2.TeamList.Count);
                	SetSlotArr(ref slotArr3, ref index1, member1.TeamList.Count, ref index2, member2.TeamList.Count);
                	isBattle1 = !(slotArr1[0] == -1 || slotArr1[1] == -1);
                	isBattle2 = !(slotArr2[0] == -1 || slotArr2[1] == -1);
                	isBattle3 = !(slotArr3[0] == -1 || slotArr3[1] == -1);
                	// 当前回合都轮空，对调
                	if (!isBattle1 && !isBattle2 && !isBattle3)
                	{
	                	if (slotArr1[0] != -1 && ExchangeSlot(ref slotArr1, ref slotArr1, ref slotArr2, ref slotArr3))
	                	{
		                	isBattle1 = true;
	                	}
	                	else if (slotArr2[0] != -1 && ExchangeSlot(ref slotArr2, ref slotArr1, ref slotArr2, ref slotArr3))
	                	{
		                	isBattle2 = true;
	                	}
	                	else if(slotArr3[0] != -1 && ExchangeSlot(ref slotArr3, ref slotArr1, ref slotArr2, ref slotArr3))
						{
							isBattle3 = true;
						}
                	}
                    
                    // Records each lane's slots before fighting under "round_lane_side" keys, for
                    // example "1_2_1" for round 1, lane 2, left side; a value of -1 marks an empty
                    // side.
                    battleResult.Set($"{round+1}_1_1", slotArr1[0]);
                    battleResult.Set($"{round+1}_1_2", slotArr1[1]);
                    battleResult.Set($"{round+1}_2_1", slotArr2[0]);
                    battleResult.Set($"{round + 1}_2_2", slotArr2[1]);
                    battleResult.Set($"{round + 1}_3_1", slotArr3[0]);
                    battleResult.Set($"{round + 1}_3_2", slotArr3[1]);

                    if (isBattle1)
                    {
                    	// Carried state is looked up under "role_round", which is where the
                    	// previous round stored a winner's state as round + 1, so only a role that
                    	// won the round before gets a cache.
                    	DData benchmark = await TryStartBattle(member1, member2, slotArr1, seed, 
                    		cacheData.QueryData($"{member1.TeamList[slotArr1[0]]}_{round}"),
                    		cacheData.QueryData($"{member2.TeamList[slotArr1[1]]}_{round}"));

                    	bool iswin = benchmark.QueryBoolean("iswin", false);
                    	DData stat = benchmark.QueryData("fill");
                    	// The winner's post-battle state comes from "fill": "teamcache" when the
                    	// left side won, "eteamcache" when the right side won.
                    	DData temp = iswin ? stat?.QueryData("teamcache") : benchmark.QueryData("fill")?.QueryData("eteamcache");
                    	string role = iswin ? member1.TeamList[slotArr1[0]] : member2.TeamList[slotArr1[1]];
						// 更新双方缓存数据
                    	cacheData.Set($"{role}_{round + 1}", temp);
                    	
                        if (iswin)
                        {
	                        slotArr1[1] = -1;
						}
                        else
                        {
	                        slotArr1[0] = -1;
						}
                        
                        // Each fought lane stores w = 1 for a left win and 2 for a right win, plus
                        // the battle's cost time, with 0 when no statistics came back.
                        battleResult.Set($"{round + 1}_1_w", iswin ? 1 : 2);
                        battleResult.Set($"{round + 1}_1_ct", stat?.QueryFloat("CostTime", 0) ?? 0);
					}
					
                    if (isBattle2)
                    {
                    	DData benchmark = await TryStartBattle(member1, member2, slotArr2, seed,
                    		cacheData.QueryData($"{member1.TeamList[slotArr2[0]]}_{round}"),
                    		cacheData.QueryData($"{member2.TeamList[slotArr2[1]]}_{round}"));

                    	bool iswin = benchmark.QueryBoolean("iswin", false);
                    	DData stat = benchmark.QueryData("fill");
                    	DData temp = iswin ? stat?.QueryData("teamcache") : benchmark.QueryData("fill")?.QueryData("eteamcache");
                    	string role = iswin ? member1.TeamList[slotArr2[0]] : member2.TeamList[slotArr2[1]];
                    	// 更新双方缓存数据
                    	cacheData.Set($"{role}_{round + 1}", temp);
                        if (iswin)
                        {
	                        slotArr2[1] = -1;
						}
                        else
                        {
	                        slotArr2[0] = -1;
						}
                        
                        battleResult.Set($"{round + 1}_2_w", iswin ? 1 : 2);
                        battleResult.Set($"{round + 1}_2_ct", stat?.QueryFloat("CostTime", 0) ?? 0);
					}

                    if (isBattle3)
                    {
                    	DData benchmark = await TryStartBattle(member1, member2, slotArr3, seed,
                    		cacheData.QueryData($"{member1.TeamList[slotArr3[0]]}_{round}"),
                    		cacheData.QueryData($"{member2.TeamList[slotArr3[1]]}_{round}"));

                    	bool iswin = benchmark.QueryBoolean("iswin", false);
                    	DData stat = benchmark.QueryData("fill");
                    	DData temp = iswin ? stat?.QueryData("teamcache") : benchmark.QueryData("fill")?.QueryData("eteamcache");
                    	string role = iswin ? member1.TeamList[slotArr3[0]] : member2.TeamList[slotArr3[1]];
                    	// 更新双方缓存数据
                    	cacheData.Set($"{role}_{round + 1}", temp);
						if (iswin)
						{
	                        slotArr3[1] = -1;
						}
                        else
                        {
	                        slotArr3[0] = -1;
						}
                        battleResult.Set($"{round + 1}_3_w", iswin ? 1 : 2);
                        battleResult.Set($"{round + 1}_3_ct", stat?.QueryFloat("CostTime", 0) ?? 0);
					}

                    // The loop ends on the first round in which no lane could fight, even after
                    // the exchange step.
                    round++;
                } while (isBattle1 || isBattle2 || isBattle3);

                // The left side wins when any lane still holds a left player once no more battles
                // are possible; otherwise the right side wins.
                if (slotArr1[0] != -1 || slotArr2[0] != -1 || slotArr3[0] != -1)
                {
	                guid = lhs;
                }
                else
                {
	                guid = rhs;
                }
                // "end" holds the number of rounds, including the final round in which nothing was
                // fought.
                battleResult.Set("end", round);
                self.Data.BattleResults.AddResult(group, index, 
                	new DData("p1", battleResult, "p2", cacheData));
            }

            // Written for byes as well, so the winner slot is always filled for a pair with at
            // least one side.
            result[index] = guid;
            // 保证战斗只统计胜利次数
            if (member1 != null && member1.MemberWinTimes != null)
            {
	            // MaxMemberWinTimes keeps, per role, the highest win count that role reached in
	            // any single bout this season.
	            foreach (var kv in member1.MemberWinTimes)
	            {
		            int num = member1.MaxMemberWinTimes.QueryInt(kv.Key, 0);
		            if ((int) kv.Value > num)
		            {
			            member1.MaxMemberWinTimes.SetInt(kv.Key, (int) kv.Value);
		            }
	            }
            }

            if (member2 != null && member2.MemberWinTimes != null)
            {
	            foreach (var kv in member2.MemberWinTimes)
	            {
		            int num = member2.MaxMemberWinTimes.QueryInt(kv.Key, 0);
		            if ((int) kv.Value > num)
		            {
			            member2.MaxMemberWinTimes.SetInt(kv.Key, (int) kv.Value);
		            }
	            }
            }
		}
		
		/// <summary>
		/// Settles a finished final round: updates scores and streaks in rank 1011, moves the
		/// Opponent values on to the next round, then pays vote rewards.
		/// </summary>
		private static async ETTask OnRaceDone(this ZoneLegionCupComponent self, ChainTimer timer)
		{
			if (self.Data.IsEmpty)
			{
				return;
			}

			long time = timer.StartTime;
			int round = ZoneLegionCupState.GetRound(timer.State);
			ZoneLegionCupMemberContainer members = self.Data.Members;
			int finalRound = ZoneLegionCupState.GetFinalRound(timer.State);
			Trace(self, $"晋级赛第{finalRound}轮已结束，结算积分");
			// Final round 1 settles each preliminary group's single pair; a final round of 0 or
			// below enters this branch but settles nothing.
			if(finalRound <= 1)
			{
				for (int i = 0; i < 8; ++i)
				{
					int[] list1 = self.Data.Profile.GetFinalGroup(i);
					if (finalRound == 1)
					{
						ProcessMatchResult(members, round, list1, i, 0, 2, time);
						Trace(self, $"更新总决赛第1轮对手信息");
						self.ClearFinalOpponent(i, 0, 2);
						self.RefreshFinalOpponent(8, 0, 8);
					}
				}
			}
			else
			{
				int group = 8;
				int[] list1 = self.Data.Profile.GetFinalGroup(group);
				// Winners earn 50 + their current streak + a bonus: 100 for quarter-finals, 200
				// for semi-finals, 300 for the final, and none in the third-place bout. For
				// example a semi-final winner on a streak of 1 gains 50 + 1 + 200 = 251.
				switch (finalRound)
				{
					case 2:
						ProcessMatchResult(members, round, list1, group, 0, 8, time, 100);
						Trace(self, $"更新总决赛第2轮对手信息");
						self.ClearFinalOpponent(group, 0, 8);
						self.RefreshFinalOpponent(group, 8, 4);
						break;
					case 3:
					{
						ProcessMatchResult(members, round, list1, group, 8, 4, time, 200);
						Trace(self, $"更新总决赛第3轮对手信息");
						self.ClearFinalOpponent(group, 8, 4);
						self.RefreshFinalOpponent(group, 12, 2);
						// After the semi-finals both the final pair and the third-place pair get
						// their opponents.
						self.RefreshFinalOpponent(group, 15, 2);
						break;
					}
					case 4:
					{
						// 总决赛
						ProcessMatchResult(members, round, list1, group, 12, 2, time, 300);
						// 季军赛结算
						ProcessMatchResult(members, round, list1, group, 15, 2, time);
						self.ClearFinalOpponent(group, 12, 2);
						self.ClearFinalOpponent(group, 15, 2);
						break;
					}
				}
			}
			
			// Rewards are paid only if the round had a vote match; voters whose chosen side equals
			// the match winner get the win amount, others the lose amount, and a non-positive
			// amount sends nothing.
			ZoneLegionCupMatch match = self.Data.VoteMatches.GetMatch(round);
			if(match != null)
			{
				ZoneLegionCupVoteUsers voteUsers = self.Data.VoteUsers;
				if(voteUsers.Count > 0)
				{
					int winRole = match.Winner;
					using (MultiTask task = MultiTask.Create())
					{
						foreach (string guid in voteUsers.Keys)
						{
							(int voteRole, int voteNum) = voteUsers.GetVote(guid);
							// 胜利奖
							int reward = (voteRole == winRole) ? ZoneLegionCupConfig.GetWinVoteCoin(voteNum) : ZoneLegionCupConfig.GetLoseVoteCoin(voteNum);
							if (reward > 0)
							{
								task.Add(self.SendVoteResult(guid, time, round, reward));
							}
						}
						// All reward mails of the round are sent in parallel and awaited together.
						await task.Run();
					}
				}
			}
			
			// Votes are cleared after every settled round, with or without a vote match, so a vote
			// never carries into the next round.
			self.Data.VoteUsers.Clear();
		}
		
		/// <summary>
		/// Maps a knockout winner slot to the first slot of its pair, for example 12 to 8 and 17 to
		/// 15; any other index throws from the dictionary lookup.
		/// </summary>
		private static (int, int) GetMatchPlayers(int index)
		{
			int group = s_PlayerIndex[index];
			return (group, group + 1);
		}

		/// <summary>
		/// Builds the short vote-list entry: the winner side and both legions' figures.
		/// </summary>
		internal static async ETTask<DData> ResolveMatch(ZoneLegionCupMatch match)
		{
			DData result = new DData(3);
			result.Set("win", match.Winner);
			result.Set("legion1", Api.Legion.GetFigure(match.Guid1));
			result.Set("legion2", Api.Legion.GetFigure(match.Guid2));
			return result;
		}

		/// <summary>
		/// Returns null for an empty guid or a missing figure; otherwise it gives name, icon,
		/// frame, level and dist keyed with the guid.
		/// </summary>
		private static async ETTask<DData> ResolveFigure(string guid)
		{
			if (string.IsNullOrEmpty(guid))
			{
				return null;
			}
			string roleId = guid;
			DData figure = await Api.Figure.GetAsync(guid);
			return BuildFigure(roleId, figure);
		}

		private static DData BuildFigure(string guid, DData figure)
		{
			if (figure == null)
			{
				return null;
			}
			return new DData("guid", guid, "name", figure.Query("n"), "icon", figure.Query("ic"),
				"frame", figure.Query("hf"), "level", figure.Query("lv"),
				"dist", figure.Query("dist"));
		}

		/// <summary>
		/// Tells game servers the season version, member count and LastNumber; a positive dist goes
		/// to that dist only, and otherwise every dist gets it.
		/// </summary>
		public static void SyncRemote(this ZoneLegionCupComponent self, int dist = 0)
		{
			if(!Api.Zone.IsWorking())
			{
				return;
			}
			DData args = new DData("version", self.Timer.StartTime,
				"num", self.Data.Members.Count,
				"last", self.Data.Profile.LastNumber);
			if (dist > 0)
			{
				Api.Zone.PostDist(dist, 13702, args);
			}
			else
			{
				Api.Zone.PostDists(13702, args);
			}
			
		}
		
		/// <summary>
		/// 发送投注结果邮件
		/// </summary>
		/// <param name="self"></param>
		/// <param name="role"></param>
		/// <returns></returns>
		public static async ETTask SendVoteResult(this ZoneLegionCupComponent self, string role, long time, int round, int num)
		{
			DData data = new DData("role", role, "num", num, "round", round, "time", time);
			DData result = await Api.Zone.SendRole(role, 13706, data);
			if (!ErrType.IsSuccess(result))
			{
				Log.Warning($"[ZoneLegionCup:{nameof(SendVoteResult)}] fail({result}) with args: {data}");
			}
		}
		
		/// <summary>
		/// 从排行榜导入数据
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static async ETTask LoadFromMatch(this ZoneLegionCupComponent self, long date)
		{
			RankRecord[] records = await Api.Rank.QueryRecordsAsync(1006, 1, 
				16, date);
			// During review nothing is imported, so the season runs with no members.
			if (records != null && !App.IsInReview)
			{
				ZoneLegionCupMemberContainer matches = self.Data.Members;
				foreach (RankRecord record in records)
				{
					matches.AddMember(record.Guid, record.Rank, 1000);
				}
				
				// RefreshMembers runs before the insert loop, and that loop stops at the first
				// null entry of Members.
				matches.RefreshMembers();

				foreach (ZoneLegionCupMember member in matches.Members)
				{
					if (member == null)
					{
						break;
					}
					Api.Rank.TryInsert(1011, member.Guid, member.GetRankScore(), date);
				}
			}
			Trace(self, $"加载参赛选手，共{self.Data.Members.Count}人");
		}


		/// <summary>
		/// Loads every member's teams in parallel and waits for all of them.
		/// </summary>
		public static async ETTask LoadMembersTeam(this ZoneLegionCupComponent self)
		{
			ZoneLegionCupMemberContainer members = self.Data.Members;
			if(members.Count > 0)
			{
				using MultiTask task = MultiTask.Create();
				foreach (ZoneLegionCupMember member in members.Values)
				{
					task.Add(self.LoadMemberTeam(member));
				}
				await task.Run();
			}
		}
		
		/// <summary>
		/// Rebuilds the member's team list, benchmark teams, leader, vices and both win counters
		/// from the legion's dist reply.
		/// </summary>
		public static async ETTask LoadMemberTeam(this ZoneLegionCupComponent self, ZoneLegionCupMember member)
		{
			// 从对应队长处取得队伍数据
			DData req = new DData("guid", member.Guid);
			DData teamResult = await Api.Legion.SendZoneDist(member.Guid, 13713, req);
			if (!ErrType.IsSuccess(teamResult))
			{
				// A legion with no team list reads as one with an empty list (no leader).
				Log.Error("军团争霸"+member.Guid+"不存在");
				teamResult = new DData();
			}

			member.TeamList = new List<string>();
			CollectionHelper.Copy(member.TeamList, teamResult.QueryStringList("list", false));
			member.Team = new DData();
			// Benchmark teams are fetched one role at a time; a role without one stays in TeamList
			// but has no entry in Team, and Combat then fights it with a null team.
			for (int i = 0; i < member.TeamList.Count; ++i)
			{
				string guid = member.TeamList[i];
				DData good = await Api.Player.GetTeamAsync(guid, TeamType.Benchmark);
				if (good != null)
				{
					member.Team.Add(guid, good);
				}
			}
			
			member.LeaderGuid = teamResult.QueryString("leader");
			member.ViceList = teamResult.QueryStringList("vice", false);
			
			// Both counters start empty, so best win counts only cover bouts fought after this
			// load.
			member.MemberWinTimes = new DData();
			member.MaxMemberWinTimes = new DData();
		}
		
		/// <summary>
		/// 设置投票
		/// </summary>
		/// <param name="guid"></param>
		/// <param name="target">0 or 1 or 2, 0 - 取消投票</param>
		/// <returns></returns>
		public static void SetVote(this ZoneLegionCupComponent self, string guid, int target, int num)
		{
			self.Data.VoteUsers.SetVote(guid, target, num);
		}

		/// <summary>
		/// 军团列表分数计算下标
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static long GetRankScore(this ZoneLegionCupMember self)
		{
			// Score occupies the bits above 10 and 16 - No the low bits, so score decides first
			// and a lower No breaks ties; for example Score 1200, No 3 gives 1200 * 1024 + 13 =
			// 1228813.
			return (self.Score << 10) + (16 - self.No);
		}
		
		/// <summary>
		/// 设置投票索引
		/// </summary>
		/// <param name="self"></param>
		/// <param name="value"></param>
		public static void SetVoteIndex(this ZoneLegionCupProfile self, int round, int value)
		{
			// The array is created with five entries when absent, and round is 1-based, so a fresh
			// array accepts rounds 1 to 5.
			int[] array = self.GetIntArray("p6");
			if (array == null)
			{
				array = new int[5];
			}
			array[round -1] = value;
			self.Set("p6", array);
		}
		
		/// <summary>
		/// 获得总决赛匹配列表日志
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static int[] GetVoteIndexArray(this ZoneLegionCupProfile self)
		{
			return self.GetIntArray("p6");
		}
		
		/// <summary>
		/// Rebuilds Ranks from every member and sorts it with SortQ on the rank score.
		/// </summary>
		public static void RefreshRank(this ZoneLegionCupMemberContainer self)
		{
			self.Ranks.Clear();
			foreach (ZoneLegionCupMember member in self.Values)
			{
				self.Ranks.Add(member);
			}
			self.Ranks.SortQ(m => (ulong)m.GetRankScore());
		}
		
		/// <summary>
		/// Like RefreshRank but limited to the given member numbers; numbers that match no member
		/// are skipped.
		/// </summary>
		public static void RefreshRank(this ZoneLegionCupMemberContainer self, List<int> members)
		{
			self.Ranks.Clear();
			foreach (int member in members)
			{
				var m = self.GetMember(member);
				if(m != null)
					self.Ranks.Add(m);
			}
			self.Ranks.SortQ(m => (ulong)m.GetRankScore());
		}

		/// <summary>
		/// Clears the whole season: it clears the p20 log records of the rank 1006 legions, drops
		/// this season's rank 1011, empties all containers, notifies every dist and creates a new
		/// timer.
		/// </summary>
		public static async ETTask Reset(this ZoneLegionCupComponent self)
		{
			self.Data.Profile.Version = 0;
			RankRecord[] records = await Api.Rank.QueryRecordsAsync(1006, 1,
				16, self.Timer.StartTime);
			if (records != null)
			{
				foreach (RankRecord record in records)
				{
					Api.LogRecord.Clear("p20", record.Guid);
				}
			}
			Api.Rank.Drop(1011, self.Timer.StartTime);
			self.Data.Profile.Clear();
			self.Data.Members.Clear();
			self.Data.VoteUsers.Clear();
			self.Data.VoteMatches.Clear();
			self.Data.BattleResults.Clear();
			Api.Zone.PostDists(13711, DData.Empty);
			self.CreateTimer();
			Log.EventRed("军团争霸重置数据完成");
		}

		/// <summary>
		/// Logs the knockout bracket as one line per pair in the form (left:right-&gt;winner),
		/// indented by stage.
		/// </summary>
		public static void PrintFinal(this ZoneLegionCupComponent self)
		{
			void Build(StringBuilder builder, ZoneLegionCupMemberContainer container, int[] array, int begin, int num, int indent)
			{
				if (array == null)
				{
					builder.AppendLine("  暂未开始");
					return;
				}
				int end = begin + num;
				int index = begin + num;
				for (int i = begin; i < end; i += 2)
				{
					// The winner slot is read before the empty-pair check, so index stays aligned
					// with its pair even when the pair is skipped.
					int winner = array[index++];
					ZoneLegionCupMember member1 = container.GetMember(array[i]);
					ZoneLegionCupMember member2 = container.GetMember(array[i + 1]);
					if (member1 == null && member2 == null)
					{
						continue;
					}
					string name1 = member1 == null ? "空" : $"[{member1.No}]{member1.Guid}";
					string name2 = member2 == null ? "空" : $"[{member2.No}]{member2.Guid}";
					for (int j = 0; j < indent; ++j)
					{
						builder.Append("  ");
					}
					builder.AppendLine($"({name1}:{name2}->{(winner == array[i] ? name1 : name2)})");
				}
			}

			ZoneLegionCupProfile profile = self.Data.Profile;
			ZoneLegionCupMemberContainer members = self.Data.Members;
			StringBuilder text = new StringBuilder();
			text.AppendLine($"当前赛季{self.Timer.StartTimeDesc}");
			text.AppendLine("总决赛比赛结果：");
			int group = 8;
			Build(text, members, profile.GetFinalGroup(group), 0, 8, 1);
			Build(text, members, profile.GetFinalGroup(group), 8, 4, 2);
			Build(text, members, profile.GetFinalGroup(group), 12, 2, 3);
			Build(text, members, profile.GetFinalGroup(group), 15, 2, 3);
			Log.Info(text.ToString());
		}
		
		/// <summary>
		/// Winner slot to first player slot of its pair in the 18-slot knockout array; slots 15 and
		/// 16, which feed winner slot 17, are the third-place pair.
		/// </summary>
		private static Dictionary<int, int> s_PlayerIndex = new Dictionary<int, int>
		{
			{ 8, 0 },
			{ 9, 2 },
			{ 10, 4 },
			{ 11, 6 },
			{ 12, 8 },
			{ 13, 10 },
			{ 14, 12 },
			{ 17, 15 },
		};

		/// <summary>
		/// Files a record under the app id encoded in its guid; a positive target keeps only
		/// records of that app id.
		/// </summary>
		internal static void AddRecordToDict(Dictionary<int, List<RankRecord>> result, RankRecord record, int target)
		{
			int appId = RadixHelper.AppId(record.Guid);
			if (target > 0 && target != appId)
			{
				return;
			}
			CollectionHelper.Add(result, appId, record);
		}

		/// <summary>
		/// Entering the final race resets the streak, adds 200 points and re-inserts the member
		/// into rank 1011.
		/// </summary>
		internal static void OnFinalRaceRank(ZoneLegionCupMember member, long time)
		{
			member.WinTimes = 0;
			member.Score += 200;
			Api.Rank.TryInsert(1011, member.Guid, member.GetRankScore(), time);
		}

		/// <summary>
		/// Fills one lane. An empty lane gets a new pair only when both teams still have players,
		/// so a fresh lone player is never placed; a lane with a survivor gets an opponent on its
		/// empty side if one is left. With teams of 3 and 2 the first round gives [0,0], [1,1] and
		/// leaves lane 3 empty.
		/// </summary>
		internal static void SetSlotArr(ref int[] slotArr, ref int indexLeft, int listCountLeft, 
			ref int indexRight, int listCountRight)
		{
			// 两个空位
			if (slotArr[0] == -1 && slotArr[1] == -1)
			{
				if (indexLeft < listCountLeft && indexRight < listCountRight)
				{
					slotArr[0] = indexLeft++;
					slotArr[1] = indexRight++;
				}
			}
			else
			{
				if (slotArr[0] == -1 && indexLeft < listCountLeft)
				{
					slotArr[0] = indexLeft++;
				}

				if (slotArr[1] == -1 && indexRight < listCountRight)
				{
					slotArr[1] = indexRight++;
				}
			}
		}

		/// <summary>
		/// Moves the right-side player of the first lane that has one into slotArr and empties that
		/// lane's right side; it returns false when no lane has a right-side player.
		/// </summary>
		internal static bool ExchangeSlot(ref int[] slotArr, ref int[] slotArr1, ref int[] slotArr2, ref int[] slotArr3)
		{
			if (slotArr1[1] != -1)
			{
				slotArr[1] = slotArr1[1];
				slotArr1[1] = -1;
				return true;
			}

			if (slotArr2[1] != -1)
			{
				slotArr[1] = slotArr2[1];
				slotArr2[1] = -1;
				return true;
			}

			if (slotArr3[1] != -1)
			{
				slotArr[1] = slotArr3[1];
				slotArr3[1] = -1;
				return true;
			}

			return false;
		}
		
		// 处理比赛的结果
		internal static void ProcessMatchResult(ZoneLegionCupMemberContainer members, int round, int[] array, 
			int group, int begin, int num, long time, int extraWinScore = 0)
		{
			if (array == null)
			{
				return;
			}

			int end = begin + num;
			int index = begin + num;
			for (int i = begin; i < end; i += 2)
			{
				int guid1 = array[i];
				int guid2 = array[i +1];
				if(guid1 == 0 && guid2 == 0)
				{
					index++;
					continue;
				}
				int seed = array[index];
				ZoneLegionCupMember member1 = members.GetMember(guid1);
				ZoneLegionCupMember member2 = members.GetMember(guid2);
				ProcessOneMatchResult(member1, guid1 == seed, time, extraWinScore);
				ProcessOneMatchResult(member2, guid2 == seed, time, extraWinScore);
				index++;
			}
		}

		// 处理战轮结果
		internal static int ProcessOneMatchResult(ZoneLegionCupMember member, bool isWin,
			long time, int extraWinScore = 0)
		{
			if (member == null)
			{
				return 0;
			}
			int score = 0;
			if (isWin)
			{
				score = 50 + member.WinTimes + extraWinScore;
				member.Score += score;
				member.WinTimes++;
			}
			else
			{
				score = 1;
				member.Score -=  score;
				member.WinTimes = 0;
			}
			// 重新设置排名
			Api.Rank.TryInsert(1011, member.Guid, member.GetRankScore(), time);
			return score;
		}
	}
}
