/*
 * Extension methods for one lode: reward collection, daily reset, collection counts and costs,
 * level-up checks, hero slots and the addition heroes give. Per-lode settings come from
 * LodesConfigCategory by ID, and per-level settings from that config's category by Level.
 * ReceiveBonus scales every level bonus by GetAdditionAll, so the heroes in the slots change the
 * payout. FreeReceiveCount, PayReceiveCount and LockHeros hold the daily state that OnDaily
 * clears.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public static class LodeEnsExtension
	{

		/// <summary>
		/// Each amount is multiplied by 1 plus the total addition as Fix64, and its int_value is
		/// multiplied by count. Example: Amount 100 with addition 0.25 gives 125, and count 2 gives
		/// 250. During the theme welcome-back period the same amount is granted again with magic
		/// type 3.
		/// </summary>
		public static void ReceiveBonus(this LodeEns self, int count = 1, int magicType = 0)
		{
			var tor = self.GetLodeConfig(self.Level).GetBonusInfos();
			foreach (var item in tor)
			{
				Fix64 amount = (Fix64)(item.Amount * (1f + self.GetAdditionAll()));
				self.Domain.GiveBonus(item.Type, item.ClassId, amount.int_value * count, "矿脉领取", magicType);
				if (self.Domain.Player.IsInThemeWelcomeBack())
				{
					self.Domain.GiveBonus(item.Type, item.ClassId, amount.int_value * count, "矿脉领取", 3); //门票模式下额外添加
				}
			}
		}
		/// <summary>
		/// The fresh empty LockHeros means CheckHeroLock and GetleaveUnusedUnits no longer exclude
		/// heroes locked the day before.
		/// </summary>
		public static void OnDaily(this LodeEns self)
		{
			self.FreeReceiveCount = 0;
			self.PayReceiveCount = 0;
			self.LockHeros = new List<long>();
		}


		public static bool IsMax(this LodeEns self)
		{
			return self.GetLodesCategory().MaxLevel <= self.Level;
		}

		/// <summary>
		/// 获取钻石领取消耗
		/// </summary>
		/// <returns></returns>
		public static int GetPayCost(this LodeEns self)
		{
			return self.GetPayCost(self.PayReceiveCount);
		}

		/// <summary>
		/// 获取钻石领取消耗
		/// </summary>
		/// <param name="payIndex">第几次领取:从0开始</param>
		/// <returns></returns>
		public static int GetPayCost(this LodeEns self, int payIndex)
		{
			// An index past the end of Diamonds reuses its last entry. Example: {10, 20, 50} gives
			// 20 for index 1 and 50 for index 5.
			var cfg = LodesConfigCategory.Instance.Get(self.ID);
			if (cfg.Diamonds.Length > payIndex)
			{
				return cfg.Diamonds[payIndex];
			}
			return cfg.Diamonds[cfg.Diamonds.Length - 1];
		}

		/// <summary>
		/// 获取可免费领取次数
		/// </summary>
		public static int GetFreeCount(this LodeEns self)
		{
			// The config's Free plus any month-card bonus, minus today's free collections, floored
			// at 0. Example: Free 3 with a month card gives 5, and after 4 collections 1 remains.
			var cfg = LodesConfigCategory.Instance.Get(self.ID);
			return Mathf.Max(0, self.Domain.Player.GetLodeFreeCount(cfg.Free) - self.FreeReceiveCount);
		}

		/// <summary>
		/// 获取可付费领取次数
		/// </summary>
		public static int GetPayCount(this LodeEns self)
		{
			return Mathf.Max(0, self.GetMaxPayCount() - self.PayReceiveCount);
		}

		/// <summary>
		/// 有免费
		/// </summary>
		public static bool CheckFreeAmount(this LodeEns self)
		{
			return self.GetFreeCount() > 0;
		}

		/// <summary>
		/// 有可领取次数
		/// </summary>
		public static bool CheckAmount(this LodeEns self)
		{
			if (self.GetFreeCount() <= 0 && self.GetPayCount() <= 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns false at max level. Otherwise the next level's UpgradeType decides, and any type
		/// other than PlayerLevel or MaxPower passes. msg is left empty.
		/// </summary>
		public static bool CheckChallenge(this LodeEns self, out string msg)
		{
			msg = string.Empty;
			var flag = self.Level < self.GetLodesCategory().MaxLevel;
			if (!flag)
			{
				return flag;
			}
			var upgradeCfg = self.GetLodeConfig(self.Level + 1);
			switch (upgradeCfg.UpgradeType)
			{
				case LodeCondType.PlayerLevel:
					flag = self.Domain.Level >= upgradeCfg.UpgradeValue;
					break;
				case LodeCondType.MaxPower:
					flag = self.Domain.MaxPower >= upgradeCfg.UpgradeValue;
					break;
			}
			return flag;
		}




		#region 获取配置
		public static LodesConfig GetConfig(this LodeEns self)
		{
			return LodesConfigCategory.Instance.Get(self.ID);
		}
		public static LodeConfig GetLodeConfig(this LodeEns self, int level)
		{
			return self.GetLodesCategory().Get(level);
		}
		public static LodeConfigCategory GetLodesCategory(this LodeEns self)
		{
			return LodesConfigCategory.Instance.Get(self.ID).GetCategory();
		}

		public static int GetMaxPayCount(this LodeEns self)
		{
			return self.Domain.GetLodePayCount(self.GetConfig());
		}

		public static int GetCfgMaxPayCount(this LodeEns self)
		{
			var cfg = self.GetConfig();
			int maxPay = cfg.Pay;

			#region 奇遇触发 (最大领取次数)
			maxPay += AdventureConfigCategory.Instance.GetFinalAttr("LodePayCount");
			#endregion

			return maxPay;
		}
		public static long GetEntryHero(this LodeEns self, int index)
		{
			// A null lode, no heroes or an index past the array all give 0, which
			// GetEntryHeroIndex reads as an empty slot.
			if (self != null && self.EntryHero != null && self.EntryHero.Length > index)
			{
				return self.EntryHero[index];
			}
			return 0;
		}
		public static bool IsEntryHero(this LodeEns self, long iid)
		{
			if (self != null && self.EntryHero != null && self.EntryHero.Length != 0)
			{
				for (int i = 0; i < self.EntryHero.Length; i++)
				{
					if (self.EntryHero[i] == iid)
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// 英雄选空位解锁检查
		/// </summary>
		/// <param name="self"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public static bool GetEntryHeroUnlcck(this LodeEns self, int index)
		{
			// Each lode ID has its own level table in CommonConfig, and slot index opens once
			// Level reaches that entry. Indexes past the table and IDs outside 1 to 5 stay locked.
			switch (self.ID)
			{
				case 1:
					if (CommonConfig.LodesGoldUnlocks.Length <= index)
					{
						return false;
					}
					return self.Level >= CommonConfig.LodesGoldUnlocks[index];
				case 2:
					if (CommonConfig.LodesUnitExpUnlocks.Length <= index)
					{
						return false;
					}
					return self.Level >= CommonConfig.LodesUnitExpUnlocks[index];
				case 5:
					if (CommonConfig.LodesSourceUnlocks.Length <= index)
					{
						return false;
					}
					return self.Level >= CommonConfig.LodesSourceUnlocks[index];
				case 4:
					if (CommonConfig.LodesHeroDustUnlocks.Length <= index)
					{
						return false;
					}
					return self.Level >= CommonConfig.LodesHeroDustUnlocks[index];
				case 3:
					if (CommonConfig.LodesEmblemCoinUnlocks.Length <= index)
					{
						return false;
					}
					return self.Level >= CommonConfig.LodesEmblemCoinUnlocks[index];
			}
			return false;
		}

		/// <summary>
		/// 获取第一个可派遣的索引
		/// </summary>
		/// <returns></returns>
		public static bool GetEntryHeroIndex(this LodeEns self, out int outIndex)
		{
			outIndex = -1;
			// Only slots 0 to 2 are checked, and the first one that is both unlocked and empty
			// wins.
			for (int i = 0; i < 3; i++)
			{
				if (self.GetEntryHeroUnlcck(i) && self.GetEntryHero(i) == 0)
				{
					outIndex = i;
					return true;
				}
			}
			return false;
		}

		public static float GetAdditionAll(this LodeEns self)
		{
			return self.GetAdditionHero() + self.GetAdditionPrivilege() + self.GetAdditionFestival();
		}
		public static float GetAdditionHero(this LodeEns self)
		{
			// Sums each entered hero's addition by unit id and quality, then adds a combination
			// bonus looked up by the list of those qualities when one is configured. Heroes whose
			// unit is not found count toward neither.
			float addition = 0f;
			var quality = new List<int>();
			if (self.EntryHero != null && self.EntryHero.Length != 0)
			{
				for (int i = 0; i < self.EntryHero.Length; i++)
				{
					var unit = self.Domain.GetUnit(self.EntryHero[i]);
					if (unit != null)
					{
						quality.Add(unit.Quality);
						addition += LodeHeroAdditionConfigCategory.Instance.GetAdditionByHero(unit.UnitId, (Quality)unit.Quality);
					}
				}
			}
			var cfg = LodeAdditionConfigCategory.Instance.GetConfig(quality);
			if (cfg != null)
			{
				addition += cfg.Addition;
			}
			return addition;
		}
		public static float GetAdditionPrivilege(this LodeEns self)
		{
			float empty = 0;
			return empty;
		}
		public static float GetAdditionFestival(this LodeEns self)
		{
			float empty = 0;
			return empty;
		}

		/// <summary>
		/// Needs a free slot and at least one hero unused elsewhere. Passing self.ID keeps this
		/// lode's own heroes among the candidates.
		/// </summary>
		public static bool GetCanEntryHero(this LodeEns self, Player player)
		{
			int outIndex;
			if (!self.GetEntryHeroIndex(out outIndex))
			{
				return false;
			}
			var leaveFormero = player.Lodes.GetleaveUnusedUnits(self.ID, null);
			if (leaveFormero != null && leaveFormero.Count > 0)
			{
				return true;
			}
			return false;
		}

		public static int GetLodeFreeCount(this Player player, int num)
		{
			if (player.IsInMonthCard())
			{
				num += 2;
			}
			return num;
		}
		#endregion
	}
}
