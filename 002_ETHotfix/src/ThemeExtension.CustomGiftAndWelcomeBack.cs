/*
 * Extension methods over theme objects. They cover custom gift slots stored in a DData under
 * "no_index" keys, level and id helpers, and the welcome-back cycle. That cycle is driven by
 * OnDailyUpdateWelcomeBack: while today's day start is within 86400 * 10 of StartupTime, it only
 * advances per-day flags. Otherwise WelcomeBackOver closes the old cycle, mailing unclaimed sign
 * rewards, and WelcomeBackEnter tries to open a new one from the role's last offline time.
 * StartupTime and DownTime are the state these methods share; WelcomeBackOver zeroes StartupTime
 * and acts only when it was nonzero.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		/// <summary>
		/// Finds the chapter after the current ProgValue. If hero-prepare groups exist for this
		/// theme, returns HolyItemLv from the group entry at that chapter's No. Returns -1 when
		/// there is no next chapter, no groups or no entry.
		/// </summary>
		public static int GetThemeHeroHolyItemLv(this Theme self)
		{
			var config = self.GetConfig();
			var chapterCategory = config.GetCategory2<ThemeChapterConfigCategory>();
			var nextConfig = chapterCategory.GetNextConfig(self.ProgValue);
			if(nextConfig != null && ThemeHeroPrepareConfigCategory.Instance.CheckGroups(self))
			{
				var groups = ThemeHeroPrepareConfigCategory.Instance.GetGroups(self);
				var prepareConfig = groups[nextConfig.No];
				if(prepareConfig != null)
				{
					return prepareConfig.HolyItemLv;
				}
			}
			return -1;
		}

		public static bool IsGroupMutex(this ThemeChainGift self)
		{
			var config = self.GetConfig();
			return config.Mutex;
		}

		/// <summary>
		/// Each configured bonus is cloned before its ClassId is rewritten. A bonus with ClassId 1
		/// is replaced by the piece id of the selected unit.
		/// </summary>
		public static List<BonusInfo> GetHeroBoostBonus(this ThemeHeroBoostGift self, int id)
		{
			var ret = new List<BonusInfo>();
			var bonuses = self.GetCategory().Get(id).GetBonusInfos();
			foreach(var bonus in bonuses)
			{
				var result = bonus.Clone();
				if(result.ClassId == 1)
				{
					result.ClassId = SingleComponent<ItemHelper>.Instance.GetUnitPieceID(self.SelectUnit);
				}
				ret.Add(result);
			}
			return ret;
		}

		/// <summary>
		/// Reads the pool id stored under "no_index" (no 3, index 2 reads "3_2"), using 0 when
		/// SelectCustom is null. Returns that pool's first bonus, or null when the lookup yields no
		/// pool.
		/// </summary>
		public static BonusInfo GetCustomBonus(this ThemeCustomGift self, int no, int index)
		{
			int poolId = self.SelectCustom?.QueryInt($"{no}_{index}") ?? 0;
			var pool = ThemeGiftCustomPoolConfigCategory.Instance.Get(poolId);
			return pool?.GetFirstBonus();
		}

		public static ThemeGiftCustomPoolConfig GetCustomPool(this ThemeCustomGift self, int no, int index)
		{
			// Index 0 or below returns null without any lookup.
			if(index <= 0)
				return null;
			return ThemeGiftCustomPoolConfigCategory.Instance.Get(self.GetCustom(no, index));
		}

		/// <summary>
		/// True only when every slot 1..Custom.Length of gift no holds a positive pool id. A config
		/// with no Custom array has no slots and so counts as filled.
		/// </summary>
		public static bool CheckFillCustom(this ThemeCustomGift self, int no)
		{
			var config = self.GetConfig(no);
			int count = config.Custom?.Length ?? 0;
			for(int i = 1; i <= count; ++i)
			{
				if(self.GetCustom(no, i) <= 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Validates a flat list of (slot index, pool id) pairs: [2, 15, 1, 7] checks pool 15 for
		/// slot 2 and pool 7 for slot 1. Each index must lie in 1..Custom.Length. The pool must
		/// exist, match the slot's type Custom[index - 1], be within the player's level and be
		/// unlocked when it has an UnlockKind. Returns null when valid, otherwise an error key.
		/// </summary>
		public static string CheckSetCustom(this ThemeCustomGift self, int no, IList<int> list, Player player)
		{
			if(list == null || list.Count == 0)
			{
				return "Data_Error";
			}
			var config = self.GetConfig(no);
			if(config == null || config.Custom == null || config.Custom.Length == 0)
			{
				return "Data_Error";
			}
			int count = config.Custom?.Length ?? 0;
			for(int i = 0; i < list.Count; i += 2)
			{
				int index = list[i];
				int into = list[i + 1];
				if(index <= 0 || index > count)
				{
					return "Data_Error";
				}
				var pool = ThemeGiftCustomPoolConfigCategory.Instance.Get(into);
				if(pool == null || pool.Type != config.Custom[index - 1]
					|| player.Level < pool.LevelLimit || (pool.UnlockKind != 0 && !player.IsUnlock(pool.UnlockKind)))
				{
					return "Data_Error";
				}
			}
			return null;
		}

		/// <summary>
		/// Shared reader for "no_index" keys; 0 means an empty slot or no SelectCustom at all.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		static int GetCustom(this ThemeCustomGift self, int no, int index) => self.SelectCustom?.QueryInt($"{no}_{index}") ?? 0;

		/// <summary>
		/// Creates the DData on first write, then stores value under the same "no_index" key that
		/// GetCustom reads.
		/// </summary>
		public static void SetCustom(this ThemeCustomGift self, int no, int index, int value)
		{
			if(self.SelectCustom == null)
			{
				self.SelectCustom = new DData();
			}
			self.SelectCustom.SetInt($"{no}_{index}", value);
			self.SelectCustom = self.SelectCustom;
		}

		/// <summary>
		/// Level is the index of the first threshold in LimitedPassShopExp that ProgValue has not
		/// reached. For thresholds [10, 30, 60], ProgValue 25 gives 1, and 60 or more gives the
		/// last index, 2.
		/// </summary>
		public static int GetThemeLevel(this ThemeLimitedPassShop self)
		{
			int maxLevel = CommonConfig.LimitedPassShopExp.Length - 1;
			for(int i = 0; i < CommonConfig.LimitedPassShopExp.Length; ++i)
			{
				if(self.ProgValue < CommonConfig.LimitedPassShopExp[i])
				{
					return i;
				}
			}
			return maxLevel;
		}

		/// <summary>
		/// The title is localized once at type initialization; the content stays a key and is
		/// localized each time a mail is built.
		/// </summary>
		static string Mail_ThemeWelcomeBackSignTitle = Mail.Localize("Mail_ThemeWelcomeBackSignTitle");
		static string Mail_ThemeWelcomeBackSignContent = "Mail_ThemeWelcomeBackSignContent";

		/// <summary>
		/// WelcomeBackOver must run before WelcomeBackEnter. Enter writes a new StartupTime and
		/// clears claim flags, and running Over afterwards would zero that StartupTime again.
		/// </summary>
		public static void OnDailyUpdateWelcomeBack(this ThemeWelcomeBackBase theme)
		{
			if(theme.IsInStartupState())
			{
				theme.WelcomeBackDaily();
			}
			else
			{
				theme.WelcomeBackOver();
				theme.WelcomeBackEnter();
			}
		}

		/// <summary>
		/// day is 1-based: 172800 after a StartupTime at a day start gives 172800 / 86400 + 1 = 3.
		/// Sign and daily themes set that day's login flag; charged themes reset claim flag 0.
		/// </summary>
		public static void WelcomeBackDaily(this ThemeWelcomeBackBase theme)
		{
			int day = (int)((DateMgr.Game.GetDayStartTime() - theme.StartupTime) / 86400) + 1;
			if(theme is ThemeWelcomeBackSign sign)
			{
				ThemeWelcomeBackSign.LogInFlag.Set(sign, day);
			}
			else if(theme is ThemeWelcomeBackCharged charged)
			{
				charged.SetBonused(0, false);
			}
			else if(theme is ThemeWelcomeBackDaily daily)
			{
				ThemeWelcomeBackDaily.LogInFlag.Set(daily, day);
			}
		}

		/// <summary>
		/// Guarded by a nonzero StartupTime, so it acts once per cycle. For a sign theme it claims
		/// every day 1..10 that was logged in but not yet claimed and sums their bonuses per
		/// ClassId. It then posts the sums as one personal mail to the role; other kinds only have
		/// StartupTime cleared.
		/// </summary>
		public static void WelcomeBackOver(this ThemeWelcomeBackBase theme)
		{
			if(theme.StartupTime != 0)
			{
				theme.StartupTime = 0;
				if(theme is ThemeWelcomeBackSign sign)
				{
					var bonusInfos = new Dictionary<int, int>();
					for(int i = 1; i <= 10; ++i)
					{
						if(!sign.IsBonused(i) && ThemeWelcomeBackSign.LogInFlag.Check(sign, i))
						{
							sign.SetBonused(i, true);
							var config = sign.GetConfig(i);
							if(config != null)
							{
								var bonus = config.GetBonusInfos();
								if(bonus != null)
								{
									foreach(var b in bonus)
									{
										// TryGetValue leaves amount at 0 for a new ClassId, so two
										// days of 100 for the same ClassId become one entry of
										// 200.
										bonusInfos.TryGetValue(b.ClassId, out var amount);
										bonusInfos[b.ClassId] = amount + b.Amount;
									}
								}
							}
						}
					}
					if(bonusInfos.Count > 0)
					{
						var attach = new List<BonusInfo>();
						foreach(var attr in bonusInfos)
						{
							attach.Add(BonusInfo.Build(attr.Key, attr.Value, 0));
						}
						MailComponentSystem.Post(Mail.Personal.Create(Mail_ThemeWelcomeBackSignTitle, Mail.Localize(Mail_ThemeWelcomeBackSignContent))
							.SetAttach(attach, "回归活动")
							.SetSendTime(DateMgr.Game.Now),
							theme.Domain.Guid);
					}
				}
			}
		}

		/// <summary>
		/// Starts a cycle only when the role has a recorded offline time and is level 60 or more.
		/// The last offline day start must be at least 86400 * 10 before today's. The offline time
		/// must also be newer than DownTime, so one absence cannot start two cycles.
		/// </summary>
		public static void WelcomeBackEnter(this ThemeWelcomeBackBase theme)
		{
			if(theme.Domain.Figure.LastOfflineTime <= 0L)
				return;
			if(theme.Domain.Level < 60)
				return;
			if(DateMgr.Game.GetDayStartTime(theme.Domain.Figure.LastOfflineTime) + 86400 * 10 <= DateMgr.Game.GetDayStartTime()
				&& theme.Domain.Figure.LastOfflineTime > theme.DownTime)
			{
				theme.StartupTime = (long)DateMgr.Game.GetDayStartTime();
				theme.DownTime = theme.Domain.Figure.LastOfflineTime;
				if(theme is ThemeWelcomeBackOnlyGift
					|| theme is ThemeWelcomeBackShop
					|| theme is ThemeWelcomeBackGift)
				{
					// Gift and shop kinds reset progress to 0 for every config id in their
					// category.
					var config = theme.GetConfig();
					var groups = config?.GetCategory();
					if(groups != null)
					{
						foreach(var t in groups.Values)
						{
							theme.ProgFragValue.Set(theme, t.Id, 0);
						}
					}
				}
				if(theme is ThemeWelcomeBack welcomeBack)
				{
					welcomeBack.ClearBonused();
				}
				else if(theme is ThemeWelcomeBackSign welcomeBackSign)
				{
					welcomeBackSign.ClearBonused();
					// The day 1 login flag is cleared and then set, marking the entry day.
					ThemeWelcomeBackSign.LogInFlag.Clear(welcomeBackSign, 1);
					ThemeWelcomeBackSign.LogInFlag.Set(welcomeBackSign, 1);
				}
				else if(theme is ThemeWelcomeBackCharged charged)
				{
					charged.ProgValue = 0;
					charged.ClearBonused();
				}
				else if(theme is ThemeWelcomeBackDaily daily)
				{
					// The daily kind keeps the role's battle chapter and level as of entry. Its
					// daily bonus is computed from this snapshot, not from live progress.
					daily.BattleChapter = theme.Domain.Profile.BattleChapter;
					daily.BattleLevel = theme.Domain.Profile.BattleLevel;
					ThemeWelcomeBackDaily.LogInFlag.Clear(daily, 1);
					ThemeWelcomeBackDaily.LogInFlag.Set(daily, 1);
					daily.ClearBonused();
				}
			}
		}

		/// <summary>
		/// True while today's day start is below StartupTime + 86400 * 10; the long literal makes
		/// the product 64-bit.
		/// </summary>
		public static bool IsInStartupState(this ThemeWelcomeBackBase theme)
		{
			return theme.StartupTime + 86400 * 10L > DateMgr.Game.GetDayStartTime();
		}

		/// <summary>
		/// The order of checks decides which error is reported: no active cycle, then already
		/// claimed, then day not finished. null means the reward can be claimed.
		/// </summary>
		public static string CheckSignReward(this ThemeWelcomeBackSign theme, int day)
		{
			if(!theme.IsInStartupState())
			{
				return "NoWelcomeBack";
			}
			if(theme.IsBonused(day))
			{
				return "Activity_Bonused";
			}
			if(!theme.IsFinish(day))
			{
				return "Data_Error";
			}
			return null;
		}

		public static bool IsInThemeWelcomeBack(this Player player)
		{
			var theme = player.Role.GetThemeWelcomeBackMain();
			// False when the role has no main welcome-back theme.
			return theme != null && (theme as ThemeWelcomeBackBase).IsInStartupState();
		}

		/// <summary>
		/// Walks every enabled explore group that has a config at the snapshot chapter and level
		/// with Type 1, 2 or 3. For each, it adds 1440 times the role-adjusted per-explore value as
		/// item 1001, 1003 or 1012 respectively. The positive test uses the raw product, so configs
		/// with zero output add nothing.
		/// </summary>
		public static List<BonusInfo> GetWelcomeBackDailyBonusOneDay(this ThemeWelcomeBackDaily theme)
		{
			var bonus = new List<BonusInfo>();
			var groups = ExploreConfigCategory.Instance.GetGroups();
			int duration = 1440;
			foreach(var group in groups)
			{
				if(!group.Disable)
				{
					var config = group.GetConfig(theme.BattleChapter, theme.BattleLevel);
					if(config != null)
					{
						if(config.Type == 1
							|| config.Type == 2
							|| config.Type == 3)
						{
							var product = config.GetProduct(theme.BattleChapter, theme.BattleLevel);
							var speed = duration * product;
							if(speed > 0)
							{
								speed = duration * GetOnceExploreValue(theme.Domain, config, product);
								switch(config.Type)
								{
									case 1:
										bonus.Add(BonusInfo.Build(1001, speed));
										break;
									case 2:
										bonus.Add(BonusInfo.Build(1003, speed));
										break;
									case 3:
										bonus.Add(BonusInfo.Build(1012, speed));
										break;
								}
							}
						}
					}
				}
			}
			return bonus;
		}

		/// <summary>
		/// Multiplies the one-day bonus by the number of days 1..today that were logged in but not
		/// claimed. Logins on days 1 and 3, with day 1 claimed, give times 1. With times 0 every
		/// Amount becomes 0, but the list is still returned.
		/// </summary>
		public static List<BonusInfo> GetWelcomeBackDailyBonus(this ThemeWelcomeBackDaily theme)
		{
			var bonus = theme.GetWelcomeBackDailyBonusOneDay();

			int day = (int)((DateMgr.Game.GetDayStartTime() - theme.StartupTime) / 86400) + 1;
			int times = 0;
			for(int i = 1; i <= day; ++i)
			{
				if(!theme.IsBonused(i) && ThemeWelcomeBackDaily.LogInFlag.Check(theme, i))
				{
					times++;
				}
			}
			foreach(var info in bonus)
			{
				info.Amount *= times;
			}
			return bonus;
		}

		/// <summary>
		/// Packs level and no as level * 1000 + no; GetVipGroup and GetVipNo split it back, so
		/// 12034 gives group 12 and no 34, while no stays within 0..999.
		/// </summary>
		public static int GetLevelVipNo(this ThemeLevelVip self, int level, int no)
		{
			return level * 1000 + no;
		}

		public static int GetVipGroup(this ThemeLevelVip self, int no)
		{
			return no / 1000;
		}

		public static int GetVipNo(this ThemeLevelVip self, int no)
		{
			return no % 1000;
		}

		public static bool IsGroupVip(this Theme self, int themeNo)
		{
			return BitsHelper.CheckBit(self.GroupVip, themeNo);
		}

		/// <summary>
		/// Combines theme id and camp as themeId * 10 + camp, so theme 7, camp 2 gives 72.
		/// </summary>
		public static int GetAnniversaryGameRankSubType(int themeId, int camp)
		{
			return themeId * 10 + camp;
		}

		public static int GetMaxTimes(this MidAutumnStack self)
		{
			// One base attempt plus each bought one.
			return 1 + self.BuyTimes;
		}

		/// <summary>
		/// Zeroes all daily counters, ProgValue included.
		/// </summary>
		private static void ResetDaily(this MidAutumnStack self)
		{
			self.JoinTimes = 0;
			self.BuyTimes = 0;
			self.DailyScore = 0;
			self.ProgValue = 0;
		}

		/// <summary>
		/// Only task pool 88 reports progress, taken from JoinTimes; every other pool reports 0.
		/// </summary>
		private static int GetTaskProgValue(this MidAutumnStack self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
		{
			if(config.Id != 88)
			{
				return 0;
			}
			return self.JoinTimes;
		}

		/// <summary>
		/// Dispatches on explore Type to GetExploreOnceGold, GetExploreOnceExp or
		/// GetExploreOnceUnitExp; any other type returns value unchanged.
		/// </summary>
		internal static int GetOnceExploreValue(Role role, ExploreConfig config, int value)
		{
			switch(config.Type)
			{
				case 1:
					return RoleExtension.GetExploreOnceGold(role, value);
				case 2:
					return RoleExtension.GetExploreOnceExp(role, value);
				case 3:
					return RoleExtension.GetExploreOnceUnitExp(role, value);
				default:
					return value;
			}
		}
	}
}
