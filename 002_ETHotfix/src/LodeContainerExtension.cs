/*
 * Extension methods over a player's lode entries (LodeEns), keyed by lode id. TryUnlockLode
 * creates an entry once its configured condition is met, and UpdateDaily forwards the daily reset
 * to every entry. The hero queries scan all entries, so a hero entered or locked in one lode is
 * not offered for another.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public static class LodeContainerExtension
	{
		/// <summary>
		/// Does nothing until unlock 1 is set. Existing or Disable lodes are skipped, and an Unlock
		/// type missing from the switch never unlocks. Example: PlayerLevel with UnlockValue 30
		/// adds the lode once Domain.Level reaches 30.
		/// </summary>
		public static void TryUnlockLode(this LodeContainer self)
		{
			if (!self.Domain.IsUnlock(1))
				return;
			var tor = LodesConfigCategory.Instance.Values as IEnumerable<LodesConfig>;
			foreach (var item in tor)
			{
				if (self.Get(item.Id) != null || item.Disable)
				{
					continue;
				}

				switch (item.Unlock)
				{
					case LodeCondType.PlayerLevel://通行证等级
						if (self.Domain.Level >= item.UnlockValue)
						{
							self.AddLode(item.Id);
						}
						break;
					case LodeCondType.MaxPower://主角评分
						if (self.Domain.MaxPower >= item.UnlockValue)
						{
							self.AddLode(item.Id);
						}
						break;
					case LodeCondType.CheckLv://关卡
						if (self.Domain.TotalCheckLevel >= item.UnlockValue)
						{
							self.AddLode(item.Id);
						}
						break;
					case LodeCondType.Unlock://解锁（其他功能解锁）
						if (self.Domain.IsUnlock(item.UnlockValue))
						{
							self.AddLode(item.Id);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Ignores ids absent from config; otherwise the entry is stored under the id's string form
		/// with empty data.
		/// </summary>
		public static void AddLode(this LodeContainer self, int lodeId)
		{
			var cfg = LodesConfigCategory.Instance.Get(lodeId);
			if (cfg != null)
			{
				self.New(lodeId.ToString(), new DData());
				DA.LogMineUnlock(self.Domain, lodeId);
			}
		}

		/// <summary>
		/// 检查矿脉是否锁定状态
		/// </summary>
		/// <param name="self"></param>
		/// <param name="lode"></param>
		/// <returns></returns>
		public static bool CheckLock(this LodeContainer self, int lode)
		{
			// A lode counts as locked exactly when TryUnlockLode or AddLode has not created its
			// entry.
			return self.Get(lode) == null;
		}

		public static void UpdateDaily(this LodeContainer self)
		{
			foreach (LodeEns ens in self.Values)
			{
				ens.OnDaily();
			}
		}

		/// <summary>
		/// True if the hero sits in the lock list of any lode other than the one whose ID equals
		/// exclude.
		/// </summary>
		public static bool CheckHeroLock(this LodeContainer self, long iid, int exclude)
		{
			foreach (LodeEns ens in self.Values)
			{
				if (ens.LockHeros != null)
				{
					for (int i = 0; i < ens.LockHeros.Count; i++)
					{
						if (ens.LockHeros[i] == iid && exclude != ens.ID)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		public static bool CheckHeroSettle(this LodeContainer self, long iid)
		{
			foreach (LodeEns ens in self.Values)
			{
				if (ens.IsEntryHero(iid))
				{
					return true;
				}
			}
			return false;
		}
		public static LodeEns GetHeroInLodeEns(this LodeContainer self, long iid)
		{
			foreach (LodeEns ens in self.Values)
			{
				if (ens.IsEntryHero(iid))
				{
					return ens;
				}
			}
			return null;
		}
		/// <summary>
		/// 获取未使用的英雄 权重最高的3个英雄
		/// </summary>
		/// <param name="self"></param>
		/// <param name="excludeId">排除的矿脉ID</param>
		/// <param name="excludeHeros">排除的英雄</param>
		/// <returns></returns>
		public static List<UnitEns> GetleaveUnusedUnits(this LodeContainer self, int excludeId, long[] excludeHeros)
		{
			// Starts from every hero unit, then removes heroes entered or locked in other lodes
			// and any in excludeHeros. The lode named by excludeId keeps its own heroes eligible.
			List<UnitEns> empty = new List<UnitEns>();
			foreach (UnitEns item in self.Domain.UnitContainer.Values) //获取所有英雄
			{
				if (item.IsHero())
				{
					empty.Add(item);
				}
			}
			foreach (LodeEns ens in self.Values) // 排除已派遣的英雄
			{
				if (ens.EntryHero != null && ens.EntryHero.Length != 0 && ens.ID != excludeId)
				{
					foreach (long entry in ens.EntryHero)
					{
						empty.Remove(self.Domain.UnitContainer.GetUnit(entry));
					}
				}
				if (ens.LockHeros != null && ens.LockHeros.Count > 0 && ens.ID != excludeId)
				{
					foreach (long entry in ens.LockHeros)
					{
						empty.Remove(self.Domain.UnitContainer.GetUnit(entry));
					}
				}
			}
			if (excludeHeros != null && excludeHeros.Length != 0)
			{
				foreach (long lock_ in excludeHeros)
				{
					empty.Remove(self.Domain.UnitContainer.GetUnit(lock_));
				}
			}
			// The sort key is the hero's addition scaled by 1000, so 0.25 becomes 250. The first
			// three after SortQ are returned, or fewer if fewer remain.
			empty.SortQ(delegate (UnitEns a)
			{
				ulong outByte = 0uL;
				SortHelper.SetSortValueBits(ref outByte, 0, 10, (int)(LodeHeroAdditionConfigCategory.Instance.GetAdditionByHero(a.UnitId, (Quality)a.Quality) * 1000f));
				return outByte;
			});
			List<UnitEns> units = new List<UnitEns>();
			for (int i = 0; i < ((empty.Count < 3) ? empty.Count : 3); i++)
			{
				units.Add(empty[i]);
			}
			return units;
		}

		/// <summary>
		/// True when at least one lode still has free collections left.
		/// </summary>
		public static bool CanFreeReceive(this LodeContainer self)
		{
			int num = 0;
			foreach (LodeEns ens in self.Values)
			{
				num += ens.GetFreeCount();
			}
			return num > 0;
		}
	}
}
