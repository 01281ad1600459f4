/*
 * Extension methods that keep a role's own legion record (LegionInfo) and its entry in the shared
 * zone legion in step. Joining or quitting changes the stored legion Guid. LoadLegion then reads
 * the zone legion, refreshes the caller's member entry from the role's figure, and pushes the data
 * and log version to the client. UpdateDaily and UpdateWeekly reset counters and settle weekly aid
 * rewards by mail. Both cooldowns compare stored timestamps with DateMgr.Game.Now, so QuitTime and
 * AidChatTime use that clock's unit.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public static class LegionInfoExtension
	{
		/// <summary>
		/// Clears aid data kept from an earlier legion and stores the new Guid before reloading,
		/// because LoadLegionAsync reads that Guid.
		/// </summary>
		public static void OnJoin(this LegionInfo self, string legion)
		{
			self.Guid = legion;
			self.AidInfo = null;
			self.Domain.LoadLegion();
		}

		/// <summary>
		/// Only acts when the quit names the legion currently stored, so a quit for any other Guid
		/// changes nothing. The aid entry comes from the payload, and QuitTime is what
		/// InJoinCooling and GetJoinCountdown measure against.
		/// </summary>
		public static void OnQuit(this LegionInfo self, string legion, long time, DData payload, bool punish = true)
		{
			if (self.Guid == legion)
			{
				self.Guid = null;
				self.AidInfo = payload.QueryData("aid");
				self.LegionBossDamage = 0; //离开军团退还已经冲锋的伤害
				self.LegionBossDifficulty = 0;
				self.Domain.SendMessage(1004, ResponseUtil.Null);

				if (punish)
				{//惩罚一个小时内不能重新加入军团
					self.QuitTime = time;
				}
			}
		}

		#region Query
		/// <summary>
		/// Power is taken from the figure's MaxPower, and each field is written only when it
		/// differs.
		/// </summary>
		private static void SyncLoginMember(FigureInfo figure, LegionMember member)
		{
			if (member.LastOfflineTime != figure.LastOfflineTime)
			{
				member.LastOfflineTime = figure.LastOfflineTime;
			}
			if (member.LastOnlineTime != figure.LastOnlineTime)
			{
				member.LastOnlineTime = figure.LastOnlineTime;
			}
			if (member.Power != figure.MaxPower)
			{
				member.Power = figure.MaxPower;
			}
			if (member.PvpPower != figure.PvpPower)
			{
				member.PvpPower = figure.PvpPower;
			}
			if (member.Frame != figure.Frame)
			{
				member.Frame = figure.Frame;
			}
		}
		#endregion

		#region Message
		/// <summary>
		/// 加载军团
		/// </summary>
		/// <param name="self"></param>
		public static void LoadLegion(this Role self)
		{
			self.LoadLegionAsync().Coroutine();
		}

		/// <summary>
		/// Replies go in a fixed order: 1001 first, then 1005 with the log version only when the
		/// role is a member. The master round trip (7233, answered by 508) comes last and only for
		/// a member of a non-master legion. If the legion no longer lists this role, 1001 carries
		/// uid set to null and no data.
		/// </summary>
		private static async ETVoid LoadLegionAsync(this Role self)
		{
			string uid = self.Legion.Guid;
			if (string.IsNullOrEmpty(uid))
			{//无军团向客户端发送无军团消息
				self.SendMessage(1001, new DData("uid", uid));
			}
			else
			{//获取军团信息并发送
				DData data = new DData(2);
				data.Set("uid", uid);

				Legion legion = null; DData version = null; LegionMember member = null;
				if (!string.IsNullOrEmpty(uid))
				{
					Legion load = await LegionSystem.GetZoneLegionAsync(SingleComponent<LegionComponent>.Instance, uid);
					legion = load;
					if (legion != null)
					{
						member = legion.GetMember(self.Guid);
						if (member != null)
						{
							SyncLoginMember(self.Figure, member);
							data.Set("data", legion.ExportToDbase(self));
							version = new DData("version", legion.GetLogRecordVersion());
						}
						else
						{
							data.Set("uid", null);
						}
					}
				}
				self.SendMessage(1001, data);
				if (version != null)
				{
					self.SendMessage(1005, version);
				}
				if (member != null && !legion.IsMaster)
				{//请求云端进行AI更新
					DData ai = await legion.SendMaster(7233);
					if (ErrType.IsSuccess(ai))
					{//需要同步数据才同步到客户端
						self.SendMessage(508, ai);
					}
				}
			}
		}

		/// <summary>
		/// Uses the synchronous GetZoneLegion, so nothing is sent when the legion is not already
		/// available. ExportToUpdate's changes go out as 1002 only to a role that is still a
		/// member.
		/// </summary>
		public static void SyncLegion(this Role self)
		{
			Legion zoneLegion = LegionSystem.GetZoneLegion(SingleComponent<LegionComponent>.Instance, self.Legion.Guid);
			if (zoneLegion != null)
			{
				LegionMember member = zoneLegion.GetMember(self.Guid);
				if (member != null)
				{
					DData update = zoneLegion.ExportToUpdate();
					if (update != null)
					{//如果军团成员权限低于军团长，则更新时不发送公告
						string key = "a";
						// Example: a member with Post 30 gets the update without key a, while Post
						// 40 or higher keeps it. If dropping a leaves the update empty, nothing is
						// sent.
						if (update.ContainsKey(key) && member.Post < 40)
						{
							update.Remove(key);
						}
						if (update.Count > 0)
						{
							self.SendMessage(1002, update);
						}
					}
				}
			}
		}

		private static string Mail_LegionWeeklyAidTitle = Mail.Localize(nameof(Mail_LegionWeeklyAidTitle));
		private static string Mail_LegionWeeklyAidContent = Mail.Localize(nameof(Mail_LegionWeeklyAidContent));
		/// <summary>
		/// Every tier whose Times is reached and whose Id is not yet claimed adds its bonuses to
		/// one mail dated to the start of the day. Example: with tiers at 5 and 10, WeeklyAidTimes
		/// 7 and tier 5 unclaimed, only tier 5 pays. Claims up to MaxId and the weekly count are
		/// reset even when nothing was mailed.
		/// </summary>
		public static void RefreshAidAchieve(this LegionInfo self)
		{//刷新互助领取
			List<BonusInfo> bonus = new List<BonusInfo>();
			foreach (var item in LegionAidAchieveConfigCategory.Instance.Values)
			{
				if (self.WeeklyAidTimes >= item.Times && !self.CheckAidAchieve(item.Id))
				{
					bonus.AddRange(item.GetBonusInfos());
				}
			}
			if (bonus.Count > 0)
			{
				int periodStart = DateMgr.Game.GetDayStartTime();
				MailComponentSystem.Post(Mail.Personal.Create(Mail_LegionWeeklyAidTitle, Mail_LegionWeeklyAidContent).SetAttach(bonus, "军团互助").SetSendTime(periodStart), self.Domain.Guid);
			}
			self.ResetAidAchieve(LegionAidAchieveConfigCategory.Instance.MaxId);
			self.WeeklyAidTimes = 0;
		}

		/// <summary>
		/// Returns without change when not joined, when the legion cannot be loaded, or when the
		/// role is not a member. Otherwise it replaces the member's RedPacketData with a fresh
		/// snapshot.
		/// </summary>
		public static async ETTask SyncRedPacketData(this LegionInfo self)
		{
			if (!self.Domain.Legion.IsJoin)
			{
				return;
			}
			Legion zoneLegion = await LegionSystem.GetZoneLegionAsync(SingleComponent<LegionComponent>.Instance, self.Guid);
			if (zoneLegion == null)
			{
				return;
			}
			LegionMember member = zoneLegion.GetMember(self.Domain.Guid);
			if (member == null)
			{
				return;
			}
			DData redPacketData = self.GetSyncRedPacketData();
			member.RedPacketData = redPacketData;
		}

		public static void UpdateDaily(this LegionInfo self)
		{
			self.RefreshDonate();
			self.RefreshLegionBoss();
			self.FreeAidTimes = 0;
			self.DiamondAidTimes = 0;
			self.WildRoarItems = null;
			self.WildRoarRewardStage = 0;
			self.WildRoarPlayerScoreD = 0;
			self.DailyRedPacketCount = 0;
			self.DailyRedPacketDiamond = 0;
			self.DailyShopBargain = false;
			self.DailyShopBuy = false;
			self.ResetWildRoarShop();
		}

		public static void UpdateWeekly(this LegionInfo self)
		{
			self.RefreshAidAchieve();
		}

		/// <summary>
		/// 是否处于加入冷却
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static bool InJoinCooling(this LegionInfo self)
		{
			// Example: QuitTime 1000 and Now 3000 give a window ending at 4600, so this is true
			// and GetJoinCountdown returns 1600.
			return DateMgr.Game.Now < self.QuitTime + 3600;
		}

		/// <summary>
		/// 获取剩余加入冷却
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static long GetJoinCountdown(this LegionInfo self)
		{
			return self.QuitTime + 3600 - DateMgr.Game.Now;
		}

		/// <summary>
		/// 刷新捐献
		/// </summary>
		/// <param name="self"></param>
		public static void RefreshDonate(this LegionInfo self)
		{
			self.ResetDonateTimes(LegionDonateCostConfigCategory.Instance.MaxId);
		}

		/// <summary>
		/// 刷新军团副本进度
		/// </summary>
		/// <param name="self"></param>
		public static void RefreshLegionBoss(this LegionInfo self)
		{
			self.LegionBossTimes = 0;
			self.LegionBossBuyTimes = 0;
		}
		#endregion

		/// <summary>
		/// 是否处于聊天冷却
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static bool IsAidChatCooling(this LegionInfo self)
		{
			// Same rule as the join cooldown with a 300 window: an AidChatTime of 1000 keeps
			// cooling while Now is below 1300.
			return DateMgr.Game.Now < self.AidChatTime + 300;
		}

		/// <summary>
		/// 获取剩余聊天冷却
		/// </summary>
		/// <param name="self"></param>
		/// <returns></returns>
		public static long GetAidChatCountdown(this LegionInfo self)
		{
			return self.AidChatTime + 300 - DateMgr.Game.Now;
		}

		/// <summary>
		/// 重置荒野商人商品
		/// </summary>
		/// <param name="self"></param>
		public static void ResetWildRoarShop(this LegionInfo self)
		{
			self.ResetWildRoarShop(WildRoarItemConfigCategory.Instance.MaxId);
		}

		/// <summary>
		/// 获取最新数据更新
		/// </summary>
		/// <param name="self"></param>
		public static DData GetSyncRedPacketData(this LegionInfo self)
		{
			// Maps each task Id (as a string) to a value. Daily tasks report their recorded times
			// when above zero. Other tasks report 1 only when none are recorded and the progress
			// for Record/Args has reached Times. Tasks meeting neither rule are left out, so the
			// result can be empty.
			LegionRedPacketTaskConfig[] cfgs = LegionRedPacketTaskConfigCategory.Instance.GetValues();
			DData syncData = new DData();
			foreach (var item in cfgs)
			{
				int times = self.GetRedPackTaskTimes(item.Id);
				if (item.IsDaily)
				{//日常
					if (times > 0)
					{//需要更新 次数
						syncData.Set(item.Id.ToString(), times);
					}
				}
				else
				{
					if (times <= 0)
					{//未完成
						int prog = self.Domain.GetTaskProg(item.Record, item.Args);
						if (prog >= item.Times)
						{//已完成
							syncData.Set(item.Id.ToString(), 1);
						}
					}
				}
			}
			return syncData;
		}
	}
}
