/*
 * Extension methods for several theme entities. Wish themes track chosen bonuses as bits in
 * SelectBonus. IceSnowHouse rolls three daily diamond tasks. Group-VIP checks feed boss damage,
 * the PaperKite shield and survey privilege bonuses. Surprise themes draw weighted props, and
 * RallyRush and RallyMatch keep bets, arena stars and weaken counts in keyed arrays. The region
 * survey stores exactly six tasks in SurveyTaskEntries, keyed by region id string, with
 * SurveySequence as the highest issued instance id and SurveyRefresh as per-day refresh state;
 * GetSurveyTasks validates every read, and the saving methods go through SaveSurveyTasks and
 * refuse once SurveyClosed is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		/// <summary>
		/// A bonus counts as locked only when its config (IceSnowWishConfig or HalloweenWishConfig)
		/// has HasLock and its bit in SelectBonus is still clear; any other config type, or a
		/// config without a lock, reports unlocked.
		/// </summary>
		public static bool CheckBonusLock(this IceSnowWish self, int id)
		{
			bool flag = false;
			ThemeConfig obj = self.GetCategory().Get(id);
			IceSnowWishConfig iceSnowWishConfig = obj as IceSnowWishConfig;
			if (iceSnowWishConfig == null)
			{
				HalloweenWishConfig halloweenWishConfig = obj as HalloweenWishConfig;
				if (halloweenWishConfig != null)
				{
					flag = halloweenWishConfig.HasLock;
				}
			}
			else
			{
				flag = iceSnowWishConfig.HasLock;
			}
			if (!flag)
			{
				return false;
			}
			// Selecting a locked bonus sets its bit, so a set bit means the lock is lifted for
			// today.
			return !BitsHelper.CheckBit(self.SelectBonus, id);
		}
		public static bool CheckBonusSelect(this IceSnowWish self, int id)
		{
			return BitsHelper.CheckBit(self.SelectBonus, id);
		}
		public static void SetBonusSelect(this IceSnowWish self, int id, bool flag)
		{
			// SelectBonus is copied to a local because a property cannot be passed by ref, then
			// written back after SetBit.
			int bitVal = self.SelectBonus;
			BitsHelper.SetBit(ref bitVal, id, flag);
			self.SelectBonus = bitVal;
		}
		/// <summary>
		/// Allows one selection, or two once the role's daily Active reaches 100; e.g. Active 120
		/// gives 2.
		/// </summary>
		public static int GetSelectBonusCount(this IceSnowWish self)
		{
			int init = 1;
			if (((IRoleEntity)self).Domain.Daily.Active >= 100)
			{
				init++;
			}
			return init;
		}
		/// <summary>
		/// Counts configs without a lock whose bit is set, so bits on locked entries are not
		/// counted here; configs of other types add nothing.
		/// </summary>
		public static int GetSelectedCount(this IceSnowWish self)
		{
			int num = 0;
			var configs = self.GetConfigs();
			foreach (var kvp in configs)
			{
				ThemeConfig obj = kvp.Value;
				IceSnowWishConfig iceSnowWishConfig = obj as IceSnowWishConfig;
				if (iceSnowWishConfig == null)
				{
					HalloweenWishConfig halloweenWishConfig = obj as HalloweenWishConfig;
					if (halloweenWishConfig != null)
					{
						num += ((halloweenWishConfig.HasLock || !BitsHelper.CheckBit(self.SelectBonus, kvp.Key)) ? 0 : 1);
					}
				}
				else
				{
					num += ((iceSnowWishConfig.HasLock || !BitsHelper.CheckBit(self.SelectBonus, kvp.Key)) ? 0 : 1);
				}
			}
			return num;
		}
		/// <summary>
		/// Clearing every bit re-locks all locked bonuses and brings GetSelectedCount back to 0.
		/// </summary>
		private static void ResetDaily(this IceSnowWish self)
		{
			self.SelectBonus = 0;
		}
		/// <summary>
		/// Resets the stored progress of task id to 0 through the shared Theme.TaskProgValue store.
		/// </summary>
		public static void ClearDiamondTasskProg(this IceSnowHouse self, int id)
		{
			Theme.TaskProgValue.Set(self, id, 0);
		}
		/// <summary>
		/// Returns (slot, newId). Slot is the DiamondTaskFlag slot (1 to 3) that holds id, or 0 if
		/// none does. newId is drawn from GetTasks(0) with weight 1 for tasks in no slot and 0 for
		/// tasks already present. Example: slots hold 5, 7, 9 and id is 7, so slot is 2 and the
		/// draw skips 5, 7 and 9.
		/// </summary>
		public static (int, int) GetRandomTask(this IceSnowHouse self, int id)
		{
			int t = 0;
			List<int> list = new List<int>();
			for (int i = 1; i <= 3; i++)
			{
				int num = IceSnowHouse.DiamondTaskFlag.Get(self, i);
				list.Add(num);
				if (num == id)
				{
					// If id sits in more than one slot, the last matching slot wins.
					t = i;
				}
			}
			List<ThemeTaskConfig> tasks = self.GetTaskCategory().GetTasks(0);
			return (t, RandomX.I.Select(tasks, (ThemeTaskConfig v, int w) => (!list.Contains(v.Id)) ? 1 : 0).Id);
		}
		/// <summary>
		/// The slots are cleared before rerolling, and each roll reads the slots already refilled
		/// in this loop, so each new task is weighted against the ones just chosen.
		/// </summary>
		private static void OnDaily(this IceSnowHouse self)
		{
			IceSnowHouse.DiamondTaskFlag.Clear(self, 3);
			for (int i = 1; i <= 3; i++)
			{
				// GetRandomTask is called with 0 because only the drawn id (Item2) is used here.
				IceSnowHouse.DiamondTaskFlag.Set(self, i, self.GetRandomTask(0).Item2);
			}
			// Daily task progress and bonus flags are reset after the new tasks are in place.
			self.ResetDailyTask();
			self.ClearTaskBonused();
		}
		/// <summary>
		/// True only when vip is non-null and IsVip, both configs exist, both share a GroupId, and
		/// both themes are currently opening.
		/// </summary>
		public static bool HasActiveGroupVip(this Theme self, Theme vip)
		{
			if (self == null || vip == null || !vip.IsVip)
			{
				return false;
			}
			var selfConfig = self.GetConfig();
			var vipConfig = vip.GetConfig();
			return selfConfig != null
				&& vipConfig != null
				&& selfConfig.GroupId == vipConfig.GroupId
				&& self.IsOpening()
				&& vip.IsOpening();
		}
		/// <summary>
		/// Returns the key of the first failed check, or null when a festival VIP claim may
		/// proceed.
		/// </summary>
		public static string CheckFestivalVipClaim(this Theme self)
		{
			// && binds tighter than ||, so this reads as (neither SpringOutingVip nor
			// FireworksVip) or not opening.
			if ((!(self is SpringOutingVip)) && (!(self is FireworksVip)) || !self.IsOpening()) {
				return "Activity_Over";
			}
			if (!self.IsVip) {
				return "FireworksVip_NotActivated";
			}
			// ProgValue is the pool that AccumulateVipDailyReward fills; an empty pool cannot be
			// claimed.
			if (self.ProgValue <= 0) {
				return "Theme_IceSnow_Vip_Empty";
			}
			return null;
		}
		/// <summary>
		/// Scans the boss's config group for the VIP theme id that matches the boss and returns the
		/// first positive damage from the overload below. Missing domain, config or group gives
		/// zero.
		/// </summary>
		public static Fix64 GetThemeBossVipDamage(this ThemeBoss self)
		{
			if (self == null || ((IRoleEntity)self).Domain == null)
			{
				return Fix64.zero;
			}
			var selfConfig = self.GetConfig();
			
			var group = selfConfig?.Group;
			if (group == null)
			{
				return Fix64.zero;
			}
			
			// A boss with ThemeId 261 looks for ThemeId 259; every other boss looks for 226.
			int vipThemeId = selfConfig.ThemeId == 261 ? 259 : 226;
			foreach(ThemesConfig config in group.GetValues())
			{
				if (config.ThemeId != vipThemeId)
				{
					continue;
				}
				// GetTheme may find no theme; the overload then returns zero through
				// HasActiveGroupVip's null check.
				var theme = ((IRoleEntity)self).Domain.GetTheme(config.Id);
				var damage = self.GetThemeBossVipDamage(theme);
				if (damage > Fix64.zero)
				{
					return damage;
				}
			}
			return Fix64.zero;
		}
		/// <summary>
		/// Needs an active VIP in the same group. For a 261 boss, the VIP's ThemeId must be 259 to
		/// yield FireworksVipBossDamage; for any other boss, the VIP must be an AnniversaryVip to
		/// yield AnniversaryVipBossDamage.
		/// </summary>
		public static Fix64 GetThemeBossVipDamage(this ThemeBoss self, Theme vip)
		{
			if (!self.HasActiveGroupVip(vip))
			{
				return Fix64.zero;
			}
			var selfConfig = self.GetConfig();
			
			if (selfConfig.ThemeId == 261)
			{
				if (vip.GetConfig().ThemeId != 259)
				{
					return Fix64.zero;
				}
				return CommonConfig.FireworksVipBossDamage;
			}
			if (!(vip is AnniversaryVip))
			{
				return Fix64.zero;
			}
			return CommonConfig.AnniversaryVipBossDamage;
		}
		/// <summary>
		/// Groups whose main ThemeId is 252 never grant the shield. Otherwise the shield follows
		/// IsVip of the role's type-140 theme, and is false when that theme is absent.
		/// </summary>
		public static bool HasPaperKiteVipShield(this PaperKite self)
		{
			if (self.GetConfig().Group.Main.ThemeId == 252)
			{
				return false;
			}
			return ((IRoleEntity)self).Domain.GetThemeByType(140)?.IsVip ?? false;
		}
		/// <summary>
		/// Adds the amount of the first bonus of config (0, 0) in the theme's category to
		/// ProgValue. Nothing is added when the config or the category is missing.
		/// </summary>
		private static void AccumulateVipDailyReward(this Theme self)
		{
			ThemeConfigCategory themeConfigCategory = self.GetConfig()?.GetCategory2<ThemeConfigCategory>();
			
			ThemeConfigCategory themeConfigCategory2 = themeConfigCategory;
			if (themeConfigCategory2 != null)
			{
				ThemeConfig t = themeConfigCategory2.GetConfig(0, 0);
				self.ProgValue += t.GetFirstBonus().Amount;
			}
		}
		/// <summary>
		/// Runs count independent trials; a Next(100) result at or below the config's Rate is a
		/// hit. The hit count n then picks n props by weight from pool No. Returns an empty
		/// BonusInfos when unlockKind has no config or nothing hits.
		/// </summary>
		public static BonusInfos GetSurpriseBonus(this IceSnowSurprise self, int unlockKind, int count)
		{
			BonusInfos bonusInfos = BonusInfos.Create();
			IceSnowSurpriseConfigCategory iceSnowSurpriseConfigCategory = self.GetCategory() as IceSnowSurpriseConfigCategory;
			IceSnowSurpriseConfig iceSnowSurpriseConfig = iceSnowSurpriseConfigCategory?.GetGameConfig(unlockKind);
			
			IceSnowSurpriseConfig iceSnowSurpriseConfig2 = iceSnowSurpriseConfig;
			if (iceSnowSurpriseConfig2 == null)
			{
				return bonusInfos;
			}
			int num = 0;
			for (int i = 0; i < count; i++)
			{
				if (RandomX.I.Next(100) <= iceSnowSurpriseConfig2.Rate)
				{
					num++;
				}
			}
			if (num > 0)
			{
				IceSnowSurprisePropConfigCategory iceSnowSurprisePropConfigCategory = self.GetConfig().GetCategory2<IceSnowSurprisePropConfigCategory>();
				List<ThemeDrawPropConfig> configs = iceSnowSurprisePropConfigCategory.GetConfigs(iceSnowSurpriseConfig2.No);
				List<int> weights = iceSnowSurprisePropConfigCategory.GetWeights(iceSnowSurpriseConfig2.No);
				// SelectMulti returns prop index to times picked. Example: n = 3 might give {0: 2,
				// 2: 1}, so configs[0].Num is granted twice and configs[2].Num once.
				Dictionary<int, int> dictionary = RandomX.I.SelectMulti(weights, num);
				foreach (KeyValuePair<int, int> kvp in dictionary)
				{
					// kvp.Key indexes configs, so GetConfigs and GetWeights for the same No must
					// list props in the same order.
					ThemeDrawPropConfig cfg = configs[kvp.Key];
					bonusInfos.AddToClass(cfg.ItemId, kvp.Value * cfg.Num, 0L);
				}
			}
			return bonusInfos;
		}
		/// <summary>
		/// Same hit-then-weighted-draw algorithm as the IceSnowSurprise overload, using the
		/// SpringOuting config categories.
		/// </summary>
		public static BonusInfos GetSurpriseBonus(this SpringOutingSurprise self, int unlockKind, int count)
		{
			BonusInfos bonusInfos = BonusInfos.Create();
			SpringOutingSurpriseConfigCategory springOutingSurpriseConfigCategory = self.GetCategory() as SpringOutingSurpriseConfigCategory;
			SpringOutingSurpriseConfig springOutingSurpriseConfig = springOutingSurpriseConfigCategory?.GetGameConfig(unlockKind);
			
			SpringOutingSurpriseConfig springOutingSurpriseConfig2 = springOutingSurpriseConfig;
			if (springOutingSurpriseConfig2 == null)
			{
				return bonusInfos;
			}
			int num = 0;
			for (int i = 0; i < count; i++)
			{
				if (RandomX.I.Next(100) <= springOutingSurpriseConfig2.Rate)
				{
					num++;
				}
			}
			if (num > 0)
			{
				SpringOutingSurprisePropConfigCategory springOutingSurprisePropConfigCategory = self.GetConfig().GetCategory2<SpringOutingSurprisePropConfigCategory>();
				List<ThemeDrawPropConfig> configs = springOutingSurprisePropConfigCategory.GetConfigs(springOutingSurpriseConfig2.No);
				List<int> weights = springOutingSurprisePropConfigCategory.GetWeights(springOutingSurpriseConfig2.No);
				Dictionary<int, int> dictionary = RandomX.I.SelectMulti(weights, num);
				foreach (KeyValuePair<int, int> kvp in dictionary)
				{
					ThemeDrawPropConfig cfg = configs[kvp.Key];
					bonusInfos.AddToClass(cfg.ItemId, kvp.Value * cfg.Num, 0L);
				}
			}
			return bonusInfos;
		}
		/// <summary>
		/// Locked only for a SpringOutingWishConfig with HasLock whose bit in SelectBonus is clear.
		/// </summary>
		public static bool CheckBonusLock(this SpringOutingWish self, int id)
		{
			ThemeConfig obj = self.GetCategory().Get(id);
			return obj is SpringOutingWishConfig && (obj as SpringOutingWishConfig).HasLock && !BitsHelper.CheckBit(self.SelectBonus, id);
		}
		public static bool CheckBonusSelect(this SpringOutingWish self, int id)
		{
			return BitsHelper.CheckBit(self.SelectBonus, id);
		}
		public static void SetBonusSelect(this SpringOutingWish self, int id, bool flag)
		{
			int bitVal = self.SelectBonus;
			BitsHelper.SetBit(ref bitVal, id, flag);
			self.SelectBonus = bitVal;
		}
		public static int GetSelectBonusCount(this SpringOutingWish self)
		{
			int init = 1;
			if (((IRoleEntity)self).Domain.Daily.Active >= 100)
			{
				init++;
			}
			return init;
		}
		/// <summary>
		/// Counts unlocked SpringOutingWishConfig entries whose bit is set, as the IceSnowWish
		/// version does.
		/// </summary>
		public static int GetSelectedCount(this SpringOutingWish self)
		{
			int num = 0;
			var configs = self.GetConfigs();
			foreach (var kvp in configs)
			{
				if (kvp.Value is SpringOutingWishConfig)
				{
					SpringOutingWishConfig springOutingWishConfig = kvp.Value as SpringOutingWishConfig;
					num += ((springOutingWishConfig.HasLock || !BitsHelper.CheckBit(self.SelectBonus, kvp.Key)) ? 0 : 1);
				}
			}
			return num;
		}
		private static void ResetDaily(this SpringOutingWish self)
		{
			self.SelectBonus = 0;
		}
		/// <summary>
		/// Three base attempts plus purchased ones; BuyTimes 2 gives 5.
		/// </summary>
		public static int GetMaxTimes(this PaperKite self)
		{
			return 3 + self.BuyTimes;
		}
		/// <summary>
		/// Joining closes 10800 before EndTime; e.g. EndTime 50000 gives 39200.
		/// </summary>
		public static long GetJoinLimitTime(this PaperKite self)
		{
			return self.EndTime - 10800L;
		}
		/// <summary>
		/// Maps the pool config id to its progress source: 104 join count, 105 daily score, 106
		/// total score; any other id reports 0.
		/// </summary>
		private static int GetTaskProgValue(this PaperKite self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
		{
			return config.Id switch
			{
				104 => self.JoinTimes, 
				105 => self.DailyScore, 
				106 => self.TotalScore, 
				_ => 0, 
			};
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static bool HasBetCoin(this RallyRush self)
		{
			// Normal and senior bets both count; either one positive is enough.
			return (self.BetCoin + self.SeniorBetCoin) > 0;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetTotalBetCoin(this RallyRush self)
		{
			return (self.BetCoin + self.SeniorBetCoin);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static void SetBetting(this RallyRush self, int round, int value)
		{
			// Bettings is an array field on RallyRush indexed by round.
			RallyRush.Bettings.Set(self, round, value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetBetting(this RallyRush self, int round)
		{
			return RallyRush.Bettings.Get(self, round);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetTotalBetting(this RallyRush self)
		{
			// Delegates to GetNonZeroCount over the same 30 slots that ClearBetting clears.
			return RallyRush.Bettings.GetNonZeroCount(self, 30);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static void ClearBetting(this RallyRush self)
		{
			RallyRush.Bettings.Clear(self, 30);
		}
		/// <summary>
		/// Sums the arena values of ranks 1 through 7 of one round; CheckRoundUnlock reads this for
		/// the previous round.
		/// </summary>
		public static int GetMatchRoundStar(this RallyMatch self, int round)
		{
			int total = 0;
			for (int rank = 1; rank <= 7; rank++)
			{
				total += self.GetArena(round, rank);
			}
			return total;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static void AddWeaken(this RallyMatch self, int round, int rank, int amount = 1)
		{
			int key = GetArenaKey(round, rank);
			RallyMatch.Weaken.Add(self, key, amount);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetWeaken(this RallyMatch self, int round, int rank)
		{
			int key = GetArenaKey(round, rank);
			return RallyMatch.Weaken.Get(self, key);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static void ClearWeaken(this RallyMatch self, int rank)
		{
			RallyMatch.Weaken.Clear(self, RallyMatchChapterConfigCategory.Instance.MaxId);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetArenaKey(int round, int rank)
		{
			return (round * 100) + rank;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static void SetArena(this RallyMatch self, int round, int rank, int value)
		{
			int oldValue = self.GetArena(round, rank);
			
			if (value > oldValue)
			{
				int key = GetArenaKey(round, rank);
				RallyMatch.Arena.Set(self, key, value);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetArena(this RallyMatch self, int round, int rank)
		{
			int key = GetArenaKey(round, rank);
			return RallyMatch.Arena.Get(self, key);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetChallengeCost(this RallyMatch self)
		{
			if (self.JoinTimes >= CommonConfig.RallyMatchCost.Length)
			{
				return CommonConfig.RallyMatchCost[CommonConfig.RallyMatchCost.Length - 1];
			}
			return CommonConfig.RallyMatchCost[self.JoinTimes];
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static int GetWeakenCost(this RallyMatch self, int amount = 0)
		{
			if (amount == 0)
			{
				amount = self.GetInt("wt", 0);
			}
			if (amount >= CommonConfig.RallyMatchCard.Length)
			{
				return CommonConfig.RallyMatchCard[CommonConfig.RallyMatchCard.Length - 1];
			}
			return CommonConfig.RallyMatchCard[amount];
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static bool CheckRoundUnlock(this RallyMatch self, int round)
		{
			int star = self.GetMatchRoundStar(round - 1);
			var category = self.GetConfig().GetCategory();
			RallyMatchConfig cfg = category.Get(round) as RallyMatchConfig;
			bool dayLimit = DateMgr.Game.Now >= (self.StartTime + (cfg.Day * 86400));
			return dayLimit && cfg.Star <= star;
		}
		
		/// <summary>
		/// Every RallyMatch other than RallySingleMatch counts as a cross match.
		/// </summary>
		public static bool IsCrossMatch(this RallyMatch self)
		{
			return self is not RallySingleMatch;
		}
		/// <summary>
		/// Returns the distinct hero iids held by tasks with HoldsAssignments. Returns an empty
		/// array once closed, and null when the stored tasks fail validation.
		/// </summary>
		public static long[] GetSurveyAssignedHeroes(this ThemeRegionSurvey self)
		{
			if (self.SurveyClosed) { return Array.Empty<long>(); }
			HashSet<long> iids = new HashSet<long>();
			var tasks = self.GetSurveyTasks();
			if (tasks == null) { return null; }
			foreach (var task in tasks)
			{
				if (task.HoldsAssignments) { foreach (var iid in task.HeroIids) { iids.Add(iid); } }
			}
			long[] values = new long[iids.Count];
			iids.CopyTo(values);
			return values;
		}
		/// <summary>
		/// Non-positive iids are never assigned. A null listing counts as assigned, so unreadable
		/// save data blocks the hero.
		/// </summary>
		public static bool IsSurveyHeroAssigned(this ThemeRegionSurvey self, long iid)
		{
			if (iid <= 0) { return false; }
			long[] iids = self.GetSurveyAssignedHeroes();
			return iids == null || Array.IndexOf(iids, iid) >= 0;
		}
		/// <summary>
		/// Like the hero check, unreadable task data reports the shape as assigned.
		/// </summary>
		public static bool IsSurveyShapeAssigned(this ThemeRegionSurvey self, int shapeId)
		{
			if (shapeId <= 0 || self.SurveyClosed) { return false; }
			var tasks = self.GetSurveyTasks();
			if (tasks == null) { return true; }
			foreach (var task in tasks)
			{
				if (task.HoldsAssignments && task.ShapeId == shapeId) { return true; } 
			}
			return false;
		}
		/// <summary>
		/// Returns an empty array when nothing is stored and the survey is closed or was never
		/// started (sequence 0, no refresh state). Otherwise every entry must parse, sit under its
		/// own RegionId string, and have a distinct InstanceId, with exactly six entries; any break
		/// logs and returns null. The sorted copy is new on each call, so callers may edit it
		/// before saving.
		/// </summary>
		public static RegionSurveyTaskData[] GetSurveyTasks(this ThemeRegionSurvey self)
		{
			DData value = self.SurveyTaskEntries;
			if (value == null && (self.SurveyClosed || self.SurveySequence == 0 && self.SurveyRefresh == null)) { return Array.Empty<RegionSurveyTaskData>(); }
			if (value == null || value.Count != 6) { Log.Error("区域调查存档必须包含六个区域。"); return null; }
			var tasks = new List<RegionSurveyTaskData>(6);
			HashSet<long> instanceIds = new HashSet<long>();
			foreach (var entry in value)
			{
				var task = RegionSurveyTaskData.FromData(entry.Value as DData);
				if (task == null) { return null; }
				if (entry.Key != task.RegionId.ToString() || !instanceIds.Add(task.InstanceId)) { Log.Error("区域调查存档区域或实例重复。"); return null; }
				tasks.Add(task);
			}
			tasks.Sort((left, right) => left.RegionId.CompareTo(right.RegionId));
			return tasks.ToArray();
		}
		public static RegionSurveyTaskData GetSurveyTask(this ThemeRegionSurvey self, int regionId)
		{
			var tasks = self.GetSurveyTasks();
			if (tasks == null) { return null; }
			foreach (var task in tasks) { if (task.RegionId == regionId) { return task; } }
			return null;
		}
		/// <summary>
		/// One more than the largest of SurveySequence and every stored InstanceId; sequence 12
		/// with a highest task of 14 gives 15. Returns 0 on unreadable data or at long.MaxValue,
		/// and callers treat 0 as failure.
		/// </summary>
		public static long GetNextSurveyInstanceId(this ThemeRegionSurvey self)
		{
			long value = self.SurveySequence;
			var tasks = self.GetSurveyTasks();
			if (tasks == null) { return 0; }
			foreach (var task in tasks) { value = Math.Max(value, task.InstanceId); }
			if (value == long.MaxValue) { Log.Error("区域调查任务实例编号溢出。"); return 0; }
			return value + 1;
		}
		/// <summary>
		/// Entries and sequence are replaced together, only after BuildSurveyTasks accepts all six
		/// tasks.
		/// </summary>
		public static bool SaveSurveyTasks(this ThemeRegionSurvey self, RegionSurveyTaskData[] tasks)
		{
			if (!self.EnsureSurveyOpen()) { return false; }
			DData value = self.BuildSurveyTasks(tasks, out long sequence);
			if (value == null) { return false; }
			self.SurveyTaskEntries = value;
			self.SurveySequence = sequence;
			return true;
		}
		/// <summary>
		/// Rejects a count other than six, null tasks, duplicate instances and duplicate regions.
		/// The sequence becomes the maximum of the old value and every instance id, so it never
		/// decreases.
		/// </summary>
		private static DData BuildSurveyTasks(this ThemeRegionSurvey self, RegionSurveyTaskData[] tasks, out long sequence)
		{
			sequence = self.SurveySequence;
			if (tasks == null || tasks.Length != 6) { Log.Error("区域调查必须一次保存六个区域。"); return null; }
			DData value = new DData(6);
			HashSet<long> instanceIds = new HashSet<long>();
			foreach (var task in tasks)
			{
				if (task == null || !instanceIds.Add(task.InstanceId)) { Log.Error("区域调查任务为空或实例重复。"); return null; }
				string key = task.RegionId.ToString();
				if (value.ContainsKey(key)) { Log.Error("区域调查区域 ID 不能重复。"); return null; }
				value.SetData(key, task.ToData());
				sequence = Math.Max(sequence, task.InstanceId);
			}
			return value;
		}
		/// <summary>
		/// Optimistic replace: the stored task for the region must still carry expectedInstanceId.
		/// A task with that same id updates in place; a task with a new id must be at or above the
		/// next id. Example: stored 14, next 15, so a task with 13 is rejected.
		/// </summary>
		public static bool SaveSurveyTask(this ThemeRegionSurvey self, RegionSurveyTaskData task, long expectedInstanceId)
		{
			if (task == null) { Log.Error("区域调查参数无效：task"); return false; }
			var tasks = self.GetSurveyTasks();
			if (tasks == null) { return false; }
			for (int i = 0; i < tasks.Length; i++)
			{
				if (tasks[i].RegionId != task.RegionId) { continue; }
				if (tasks[i].InstanceId != expectedInstanceId) { Log.Error("区域调查任务实例已过期。"); return false; }
				if (task.InstanceId != expectedInstanceId && task.InstanceId < self.GetNextSurveyInstanceId()) { Log.Error("区域调查刷新不能复用旧实例编号。"); return false; }
				tasks[i] = task;
				return self.SaveSurveyTasks(tasks);
			}
			Log.Error("区域调查区域不存在。");
			return false;
		}
		/// <summary>
		/// Stored state is adjusted with ForDay(today). Without stored state, a fresh record starts
		/// at the latest of today and every task's GenerationDay, so the day never falls behind
		/// generated tasks. A non-positive today is rejected.
		/// </summary>
		public static RegionSurveyRefreshData GetSurveyRefresh(this ThemeRegionSurvey self, int today)
		{
			if (today <= 0) { Log.Error("区域调查参数无效：today"); return null; }
			DData value = self.SurveyRefresh;
			if (value != null)
			{
				RegionSurveyRefreshData stored = RegionSurveyRefreshData.FromData(value);
				return stored?.ForDay(today);
			}
			var tasks = self.GetSurveyTasks();
			if (tasks == null) { return null; }
			foreach (var task in tasks) { today = Math.Max(today, task.GenerationDay); }
			return RegionSurveyRefreshData.Create(today, 0, 0);
		}
		/// <summary>
		/// Requires six distinct positive region ids and a generator. Each region keeps its current
		/// task unless it has none or NeedsDailyReplacement(day); new tasks get consecutive
		/// instance ids starting at the next id and must pass ValidateSurveyCandidate. Once tasks
		/// exist, the region set cannot change.
		/// </summary>
		public static bool EnsureSurveyDay(this ThemeRegionSurvey self, int today, int[] regionIds, Func<int, long, int, RegionSurveyTaskData> generate)
		{
			if (!self.EnsureSurveyOpen()) { return false; }
			if (regionIds == null || regionIds.Length != 6 || generate == null) { Log.Error("调查每日生成需要六区配置和生成器。"); return false; }
			HashSet<int> regions = new HashSet<int>(regionIds);
			if (regions.Count != 6 || regions.Contains(0)) { Log.Error("调查区域 ID 必须是六个不同的正数。"); return false; }
			foreach (int regionId in regionIds) { if (regionId < 0) { Log.Error("区域调查参数无效：regionIds"); return false; } }
			var refresh = self.GetSurveyRefresh(today);
			if (refresh == null) { return false; }
			int day = refresh.Day;
			var tasks = self.GetSurveyTasks();
			if (tasks == null) { return false; }
			DData storedRefresh = self.SurveyRefresh;
			// A missing or older stored refresh day forces a write, so the new day is saved even
			// when no task is replaced.
			bool changed = storedRefresh == null || RegionSurveyRefreshData.FromData(storedRefresh).Day < day;
			var generated = new RegionSurveyTaskData[6];
			long nextInstanceId = self.GetNextSurveyInstanceId();
			if (nextInstanceId <= 0) { return false; }
			for (int i = 0; i < regionIds.Length; i++)
			{
				var current = tasks.FirstOrDefault(value => value.RegionId == regionIds[i]);
				if (tasks.Length != 0 && current == null) { Log.Error("活动期间不能直接更换调查区域集合。"); return false; }
				if (current == null || current.NeedsDailyReplacement(day))
				{
					if (nextInstanceId == long.MaxValue) { Log.Error("区域调查任务实例编号溢出。"); return false; }
					generated[i] = generate(regionIds[i], nextInstanceId, day);
					if (!ValidateSurveyCandidate(generated[i], regionIds[i], nextInstanceId, day)) { return false; }
					nextInstanceId++;
					changed = true;
				}
				else { generated[i] = current; }
			}
			// Nothing is written when every task is kept and the day is unchanged.
			if (!changed) { return true; }
			DData storedDay = refresh.ToData();
			// Tasks are saved before the refresh state, so a failed save leaves SurveyRefresh
			// untouched.
			if (!self.SaveSurveyTasks(generated)) { return false; }
			self.SurveyRefresh = storedDay;
			return true;
		}
		/// <summary>
		/// Replaces one Pending task for a paid or free refresh. The price from the refresh state
		/// must match expectedPrice, with negative meaning unavailable. The replacement must be
		/// Pending, carry the next instance id and the current day, and the stored task must still
		/// be expectedInstanceId.
		/// </summary>
		public static bool CommitSurveyRefresh(this ThemeRegionSurvey self, RegionSurveyTaskData replacement, long expectedInstanceId, int today, int expectedPrice, int freeLimit, int[] prices)
		{
			if (!self.EnsureSurveyOpen()) { return false; }
			if (replacement == null) { Log.Error("区域调查参数无效：replacement"); return false; }
			RegionSurveyRefreshData refresh = self.GetSurveyRefresh(today);
			if (refresh == null) { return false; }
			int price = refresh.GetPrice(freeLimit, prices);
			if (price < 0) { return false; }
			if (price != expectedPrice) { Log.Error("调查刷新价格已变化。"); return false; }
			long nextInstanceId = self.GetNextSurveyInstanceId();
			if (nextInstanceId <= 0 || !ValidateSurveyCandidate(replacement, replacement.RegionId, nextInstanceId, refresh.Day)) { return false; }
			var tasks = self.GetSurveyTasks();
			if (tasks == null) { return false; }
			for (int i = 0; i < tasks.Length; i++)
			{
				if (tasks[i].RegionId != replacement.RegionId) { continue; }
				if (tasks[i].InstanceId != expectedInstanceId || tasks[i].StoredState != RegionSurveyTaskState.Pending) { Log.Error("调查任务已变化或不能刷新。"); return false; }
				tasks[i] = replacement;
				// Use consumes one refresh; its result is stored only after the tasks save
				// succeeds.
				var refreshValue = refresh.Use(freeLimit, prices);
				if (refreshValue == null) { return false; }
				DData storedRefresh = refreshValue.ToData();
				if (!self.SaveSurveyTasks(tasks)) { return false; }
				self.SurveyRefresh = storedRefresh;
				return true;
			}
			Log.Error("区域调查区域不存在。");
			return false;
		}
		/// <summary>
		/// Closing is one-way: afterwards reads return empty results and the saving methods refuse.
		/// </summary>
		public static void MarkSurveyClosed(this ThemeRegionSurvey self)
		{
			if (self.SurveyClosed) { return; }
			self.SurveyClosed = true;
		}
		/// <summary>
		/// A generated task must match the requested region, instance id and day, and start
		/// Pending.
		/// </summary>
		private static bool ValidateSurveyCandidate(RegionSurveyTaskData task, int region, long instance, int day)
		{
			if (task == null || task.RegionId != region || task.InstanceId != instance || task.GenerationDay != day || task.StoredState != RegionSurveyTaskState.Pending) { Log.Error("调查生成器返回了错误的任务实例。"); return false; }
			return true;
		}
		private static bool EnsureSurveyOpen(this ThemeRegionSurvey self)
		{
			if (self.SurveyClosed) { Log.Error("区域调查活动已关闭。"); return false; }
			return true;
		}
		/// <summary>
		/// Returns 1000 when the group's main ThemeId is not 252. Otherwise returns 2000 if the
		/// group holds an active VIP theme with ThemeId 259, and 0 if not; a null self gives 0.
		/// </summary>
		public static int GetRegionSurveyPrivilegeBonus(this ThemeRegionSurvey self)
		{
			if (self == null) { return 0; }
			var group = self.GetConfig().Group;
			if (group.Main.ThemeId != 252) { return 1000; }
			foreach (ThemesConfig config in group.GetValues())
			{
				if (config.ThemeId != 259 || !self.HasActiveGroupVip(((IRoleEntity)self).Domain.GetTheme(config.Id))) { continue; }
				return 2000;
			}
			return 0;
		}
		/// <summary>
		/// Uses 1000 as the privilege bonus, the same value GetRegionSurveyPrivilegeBonus returns
		/// outside 252 groups.
		/// </summary>
		public static RegionSurveyRewardSnapshot CalculateRegionSurveyReward(int[] itemIds, long[] baseAmounts, int[] heroBonuses, int shapeBonus, int clueBonus)
		{
			return ThemeExtension.CalculateRegionSurveyReward(itemIds, baseAmounts, heroBonuses, shapeBonus, clueBonus, 1000);
		}
		public static RegionSurveyRewardSnapshot CalculateRegionSurveyReward(int[] itemIds, long[] baseAmounts, int[] heroBonuses, int shapeBonus, int clueBonus, int privilegeBonus)
		{
			// Always passes 30000 and Nearest rounding to the snapshot calculation.
			return RegionSurveyRewardSnapshot.Calculate(itemIds, baseAmounts, heroBonuses, shapeBonus, clueBonus, privilegeBonus, 30000, RegionSurveyRoundMode.Nearest);
		}
		/// <summary>
		/// The game clock's day start, as the int used for today and GenerationDay in the survey
		/// methods.
		/// </summary>
		public static int GetRegionSurveyDay()
		{
			return DateMgr.Game.GetDayStartTime();
		}
	}
}
