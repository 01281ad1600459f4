/*
 * Runs the daily rollover for every theme in a container and holds per-type reset helpers plus
 * time, unlock and sweep checks for several events. UpdateDaily calls OnDaily on each theme, which
 * switches on the runtime type and clears that type's daily counters, task bonus flags or fragment
 * values; the domain's week card is balanced after all themes. A separate client-only switch
 * covers further mini-game types. Most per-type resets share one pattern: zero BuyTimes, JoinTimes
 * and DailyScore, then clear bonus flags over the task id range from GetBounds(0).
 */
using System.Diagnostics;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		public static void UpdateDaily(this ThemeContainer self)
		{
			foreach (Theme theme in self.Values)
			{
				theme.OnDaily();
			}
			// Runs once after all themes, not once per theme.
			self.Domain.BalanceWeekCard();
		}

		#region Daily
		/// <summary>
		/// Because of the Conditional attribute, calls to this method are dropped at compile time
		/// unless UNITY_CLIENT is defined.
		/// </summary>
		[Conditional("UNITY_CLIENT")]
		private static void OnDailyClient(this Theme self)
		{
			switch(self)
			{
				case ThemeDailyCharged _:
					self.ProgValue = 0;
					self.ClearBonused();
					break;

				case ThemeGiftDailyTask _:
					self.ProgValue = 0;
					self.ClearTaskBonused();
					break;

				case ThemeTask _:
					self.ResetDailyTask();
					break;

				case CarnivalCard card:
					card.ResetDaily();
					break;

				case RallyRush rush:
					rush.ResetDaily();
					break;

				case YummyFlappy flappy:
					flappy.ResetDaily();
					break;

				case ValentineQuestion valentineQuestion:
					valentineQuestion.ResetDaily();
					break;

				case MidAutumnStack midAutumnStack:
					midAutumnStack.ResetDaily();
					break;

				case ThemeGroupTask groupTask:
					groupTask.ResetDaily();
					break;

				case YummySynthesis yummySynthesis:
					yummySynthesis.ResetDaily();
					break;

				case DodgeBall dodgeBall:
					dodgeBall.ResetDaily();
					break;

				case RedPacketRain _:
					self.ProgValue = 0;
					break;

				case BubbleDragon bubbleDragon:
					bubbleDragon.ResetDaily();
					break;

				case ThemeJumpMapGame jumpMapGame:
					jumpMapGame.ResetDaily();
					break;

				case ThemeMergeBigWatermelon mergeBigWatermelon:
					mergeBigWatermelon.ResetDaily();
					break;

				case Goldfish goldfish:
					goldfish.ResetGoldfishDaily();
					break;

				case PaperKite kite:
					kite.ResetDaily();
					break;

				default:
					break;
			}
		}

		private static void OnDaily(this Theme self)
		{
			switch (self)
			{
				case ThemeRegionSurvey survey:
					if (survey.IsOpening() &&
						!survey.SurveyClosed)
					{
						survey.EnsureRegionSurvey();
					}
					break;

				case ThemeMain _:
					if (self.IsOpening())
					{
						GiftPackComponentSystem.TryPushActiveDate(SingleComponent<GiftPackComponent>.Instance, self.Domain, self, self.ID, self.StartTime, self.EndTime, self.GetConfig().Duration);
					}
					break;

				case ThemeDailyCharged _:
					break;

				case ThemeDaysCharged _:
					// The day counter advances only when the current day's target was met; the
					// day's progress and bonus flag 0 are then cleared.
					if (IsFinish(self, self.ProgValue2))
					{
						self.ProgValue2++;
					}
					self.ProgValue = 0;
					self.SetBonused(0, false);
					break;

				case ThemeCharged _:
					self.SetBonused(0, false);
					break;

				case ThemeHeroDraw heroDraw:
					heroDraw.OnDaily();
					break;

				case ThemeWheel _:
					// self is typed Theme here, so this binds to the config-based
					// ResetDaily(Theme), not a type-specific overload.
					self.ResetDaily();
					break;

				case ThemeShop _:
				case ThemeGift _:
					self.ResetDaily();
					break;

				case ThemeDailyGift _:
					self.IsVip = false;
					self.IsBuyVip = false;
					self.ResetDaily();
					break;

				case ThemeHeroPlay heroPlay:
					heroPlay.OnDaily();
					break;

				case ThemeRank _:
					self.ProgValue = 0;
					break;

				case ThemeTohnoTower _:
					self.ProgValue = 0;
					self.ProgValue2 = 0;
					break;

				case ThemeBoss boss:
					boss.BattleUse = 0;
					boss.BattleBuy = 0;
					break;

				case MarketDraw market:
					var category = market.GetCategory().Values;
					// Every config entry's exchange flag is set back to 0.
					foreach (var config in category)
					{
						MarketDraw.ExchangeFlag.Set(market, config.No, 0);
					}
					break;

				case Rift _:
					self.ResetDailyTask();
					break;

				case IceSnowHouse iceSnowHouse:
					iceSnowHouse.OnDaily();
					break;

				case IceSnowVip _:
				case FireworksVip _:
					self.AccumulateVipDailyReward();
					break;

				case RedPacketRain _:
					self.ProgValue = 0;
					break;

				case BossRelayBattle bossRelayBattle:
					bossRelayBattle.ResetDaily();
					break;

				case ThemeLuckyCode luckyCode:
					luckyCode.ResetDaily();
					break;
				case ThemeNewSpringSign sign:
					sign.ResetDaily();
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Zeroes ProgFragValue only for configs marked Reset == 1 with a nonzero No; a null config
		/// set does nothing.
		/// </summary>
		private static void ResetDaily(this Theme self)
		{
			var category = self.GetConfigs();
			if (category != null)
			{
				foreach (var config in category.Values)
				{
					if (config.Reset == 1 && 
						config.No != 0)
					{
						self.ProgFragValue.Set(self, config.No, 0);
					}
				}
			}
		}

		/// <summary>
		/// Clears bonus flags for tasks with Reset == 1 and zeroes their progress: tasks with a
		/// DataKey keep progress in the theme's int store under that key, the rest in TaskProgValue
		/// by task id.
		/// </summary>
		public static void ResetDailyTask(this Theme self)
		{
			var category = self.GetTasks();
			if (category != null)
			{
				foreach (var taskConfig in category.Values)
				{
					if (taskConfig.Reset == 1)
					{
						self.SetTaskBonused(taskConfig.Id, false);
						var task = taskConfig.Task;
						if (!string.IsNullOrEmpty(task.DataKey))
						{
							self.SetInt(task.DataKey, 0);
						}
						else
						{
							Theme.TaskProgValue.Set(self, taskConfig.Id, 0);
						}
					}
				}
			}
		}
		/// <summary>
		/// Zeroes ProgValue and clears bonus flags over the inclusive id range from GetBounds(0).
		/// </summary>
		private static void ResetStepTask(this Theme self)
		{
			self.ProgValue = 0;
			var category = self.GetTaskCategory();
			var (startId, endId) = category.GetBounds(0);
			for (int taskId = startId, end = endId; taskId <= end; taskId++)
			{
				self.SetTaskBonused(taskId, false);
			}
		}
		private static void ResetDaily(this ThemeGroupTask self)
		{
			// Themes flagged NoResetGroupTask keep their task state across days.
			if (self.NoResetGroupTask)
			{
				return;
			}
			self.ResetStepTask();
		}
		private static void ResetDaily(this RallyRush self)
		{
			// The daily bet coin starts again at 6, and betting state is cleared along with the
			// counters.
			self.BetCoin = 6;
			self.ProgValue = 0;
			self.DailyTimes = 0;
			self.ClearBetting();
			var category = self.GetTaskCategory();
			var (startId, endId) = category.GetBounds(0);
			for (int taskId = startId, end = endId; taskId <= end; taskId++)
			{
				self.SetTaskBonused(taskId, false);
			}
		}

		private static void ResetDaily(this RallyMatch self)
		{
			self.ProgValue2 = 0;
			self.ProgValue3 = 0;
			var category = self.GetTaskCategory();
			var (startId, endId) = category.GetBounds(0);
			for (int taskId = startId, end = endId; taskId <= end; taskId++)
			{
				self.SetTaskBonused(taskId, false);
			}
		}

		private static void ResetDaily(this CarnivalCard self)
		{
			self.BuyTimes = 0;
			self.JoinTimes = 0;
			self.DailyScore = 0;
			self.ClearDailyCardNum();
			var category = self.GetTaskCategory();
			var (startId, endId) = category.GetBounds(0);
			for (int taskId = startId, end = endId; taskId <= end; taskId++)
			{
				self.SetTaskBonused(taskId, false);
			}
		}
		private static void ResetDaily(this YummyFlappy self)
		{
			self.BuyTimes = 0;
			self.JoinTimes = 0;
			self.DailyScore = 0;
			var category = self.GetTaskCategory();
			var (startId, endId) = category.GetBounds(0);
			for (int taskId = startId, end = endId; taskId <= end; taskId++)
			{
				self.SetTaskBonused(taskId, false);
			}
		}

		/// <summary>
		/// Ends a dungeon step: the reached level is kept in LastLevel before ProgValue2 restarts
		/// at 1.
		/// </summary>
		private static void ResetStep(this CarnivalDungeon self)
		{
			self.LastLevel = self.ProgValue2;
			self.ProgValue2 = 1;
			// With damage recorded, ProgValue grows by the degree GetNextDegree returns and is
			// clamped to 0..9, e.g. 8 plus 3 gives 9; MaxDamage is zeroed only after this use.
			if (self.MaxDamage > 0)
			{
				var category = self.GetCategory();
				var level = (category as CarnivalDungeonConfigCategory).GetNextDegree(self.MaxDamage);
				self.ProgValue += level;
				self.ProgValue = Mathf.Clamp(self.ProgValue, 0, 9);
			}
			self.MaxDamage = 0;
			self.ClearBonused();
		}
		private static void ResetDaily(this DodgeBall self)
		{
			self.BuyTimes = 0;
			self.JoinTimes = 0;
			self.DailyScore = 0;
			var category = self.GetTaskCategory();
			var (startId, endId) = category.GetBounds(0);
			for (int taskId = startId, end = endId; taskId <= end; taskId++)
			{
				self.SetTaskBonused(taskId, false);
			}
		}
		public static void ResetDaily(this BossRelayBattle self)
		{
			self.JoinTimes = 0;
			self.BuyTimes = 0;
		}
		public static void ResetDaily(this ThemeLuckyCode self)
		{
			// Progress is re-seeded from the profile's LastActive, then task bonuses and codes up
			// to the max task id are cleared.
			self.ProgValue = self.Domain.Profile.LastActive;
			self.ClearTaskBonused();
			self.ClearCode(self.GetMaxTaskId());
		}
		private static void ResetDaily(this IceSnowDraw self)
		{
			self.ProgValue = 0;
			self.ProgValue2 = 0;
		}
		private static void ResetDaily(this HalloweenDraw self)
		{
			self.ProgValue = 0;
			self.ResetStepTask();
		}

		private static void ResetDaily(this SpringOutingDraw self)
		{
			self.ProgValue = 0;
			self.ProgValue2 = 0;
		}

		private static void ResetDaily(this ValentineQuestion self)
		{
			self.BuyTimes = 0;
			self.JoinTimes = 0;
			self.DailyScore = 0;
			self.ProgValue = 0;
			self.ProgValue2 = 0;
		}
		private static void ResetDaily(this ThemeNewSpringSign sign)
		{
			// IsAdd is cleared every day; the new day is signed at once only if the theme is open
			// and the player is connected, and a missing domain or player counts as not connected.
			sign.IsAdd = false;
			if (sign.IsOpening()&&sign.Domain?.Player?.IsConnected == true)
			{
				sign.OnSign();
			}
		}
		public static void OnSign(this ThemeNewSpringSign sign)
		{
			// Marks the flag for the number of whole days since the start day, e.g. two day-starts
			// later gives index 2; a negative count, before the start day, sets nothing.
			var dayStart = DateMgr.Game.GetDayStartTime();
			var dayStartStart = DateMgr.Game.GetDayStartTime(sign.StartTime);
			var diff = (dayStart - dayStartStart) / DateMgr.OneDaySec;
			if (diff >= 0)
			{
				ThemeNewSpringSign.DailyValue.Set(sign, diff, true);
			}
		}

		private static void ResetDaily(this PaperKite self)
		{
			self.BuyTimes = 0;
			self.JoinTimes = 0;
			self.DailyScore = 0;
			var category = self.GetTaskCategory();
			var (startId, endId) = category.GetBounds(0);
			for (int taskId = startId, end = endId; taskId <= end; taskId++)
			{
				self.SetTaskBonused(taskId, false);
			}
		}
		public static void ResetGoldfishDaily(this Goldfish self)
		{
			self.BuyTimes = 0;
			self.JoinTimes = 0;
			self.DailyScore = 0;
			var category = self.GetTaskCategory();
			var (startId, endId) = category.GetBounds(0);
			for (int taskId = startId, end = endId; taskId <= end; taskId++)
			{
				self.SetTaskBonused(taskId, false);
			}
		}
		public static bool GetKuroshioJoyDailyValue(this ThemeKuroshioJoy self, int index)
		{
			return ThemeKuroshioJoy.DailyValue.Check(self, index);
		}
		public static bool GetKuroshioDailyValue(this ThemeKuroshio self, int index)
		{
			return ThemeKuroshio.DailyValue.Check(self, index);
		}
		#endregion

		#region 缓存
		public static int GetRiftStepLevel(this Rift self)
		{
			// Base level for the current Step, raised to ProgValue when that is higher.
			var value = CommonConfig.RiftStartLevel[self.Step];
			value = System.Math.Max(value, self.ProgValue);
			return value;
		}
		public static bool CheckGiftInBattleTime(this Theme self)
		{
			long now = DateMgr.Game.Now;
			// True only while the game clock is more than 10800 before the next step time.
			var time = self.GetNextStepTime() - 10800L;
			return now < time;
		}
		public static bool CheckTowerCompetitionInTime(this Theme self)
		{
			long now = DateMgr.Game.Now;
			var time = self.GetNextStepTime() - 10800L;
			return now < time;
		}
		public static bool CheckTowerCompetitionInNextTime(this Theme self)
		{
			long now = DateMgr.Game.Now;
			var closeTime = self.GetNextStepTime();
			var time = closeTime - 10800L;
			// True inside the final 10800 before the step closes, and only while Step is below 2.
			return now >= time && now < closeTime && self.Step < 2;
		}

		public static int GetMaxTimes(this YummyFlappy self)
		{
			return 3 + self.BuyTimes;
		}

		public static long GetJoinLimitTime(this YummyFlappy self)
		{
			return self.EndTime - 10800L;
		}
		public static bool CheckTohnoTowerUnlock(this Theme self, int no)
		{
			var config = self.GetConfig(no);
			if (config == null)
			{
				return false;
			}
			// Locked when no config exists; otherwise unlocks once Cond whole days have passed
			// since StartTime, e.g. Cond 2 needs 2 * OneDaySec elapsed.
			return DateMgr.Game.Now - self.StartTime >= config.Cond * DateMgr.OneDaySec;
		}

		public static int GetTohnoTowerFlagValue(this Theme self, int no)
		{
			return ThemeTohnoTower.StarFlagValue.Get(self, no);
		}

		public static void SetTohnoTowerFlagValue(this Theme self, int no, int flagValue)
		{
			ThemeTohnoTower.StarFlagValue.Set(self, no, flagValue);
		}

		/// <summary>
		/// Returns an error key for the first failed check, or null when a sweep may go ahead.
		/// </summary>
		public static string CheckTohnoTowerSweep(this Theme self, int no)
		{
			// Needs at least three set star bits for this stage.
			var allCount = BitsHelper.GetBitsCount(self.GetTohnoTowerFlagValue(no), true);
			if (allCount < 3)
			{
				return "Theme_TohnoTower_NoFullStar";
			}
			// ProgValue counts sweeps and is zeroed by the daily reset; at 10 no more are allowed,
			// and the count also indexes the diamond cost table.
			if (self.ProgValue >= 10)
			{
				return "Theme_TohnoTower_NoCount";
			}
			var cost = CommonConfig.ThemeTohnoTowerCost[self.ProgValue];
			if (!self.Domain.CheckDiamond(cost))
			{
				return "NotEnough_Diamond";
			}
			return null;
		}

		public static int GetMaxTimes(this YummySynthesis self)
		{
			return 3 + self.BuyTimes;
		}

		private static int GetTaskProgValue(this YummySynthesis self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
		{
			// Maps task pool ids to progress: 60 is join count, 61 the sum of the three daily
			// scores, 62 the sum of the three total scores; any other id reports 0.
			switch (config.Id)
			{
				case 60:
					return self.JoinTimes;

				case 61:
					return self.DailyScore1 + self.DailyScore2 + self.DailyScore3;

				case 62:
					return self.TotalScore1 + self.TotalScore2 + self.TotalScore3;

				default:
					return 0;
			}
		}

		public static long GetJoinLimitTime(this YummySynthesis self)
		{
			return self.EndTime - 10800L;
		}
		#endregion
	}
}
