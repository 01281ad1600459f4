/*
 * Wraps a CarnivalCard's packed per-index stores (card values, finish flags, daily and total card
 * counts) in extension calls. It also adds the small rules for matching, level progress, attempt
 * limits, auto-challenge unlock and the join deadline.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		#region 特征

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void SetCardValue(this CarnivalCard self, int index, int card)
		{
			CarnivalCard.CardValue.Set(self, index, card);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int GetCardValue(this CarnivalCard self, int index)
		{
			return CarnivalCard.CardValue.Get(self, index);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void SetCardFinish(this CarnivalCard self, int index)
		{
			CarnivalCard.CardFlag.Set(self, index, true);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsCardFinish(this CarnivalCard self, int index)
		{
			return CarnivalCard.CardFlag.Check(self, index);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int GetCardTotalFinish(this CarnivalCard self, int num)
		{
			return CarnivalCard.CardFlag.TotalTrue(self, num);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsBalanced(this CarnivalCard self)
		{
			return self.Level <= 0;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsTimeout(this CarnivalCard self)
		{
			return self.OverTime < DateMgr.Game.Now;
		}
		public static bool IsMatch(this CarnivalCard self, int lhs, int rhs)
		{
			// Indices of zero or below never match, so an unchosen slot cannot pair with anything.
			if (lhs <= 0 ||
				rhs <= 0)
			{
				return false;
			}
			return self.GetCardValue(lhs) == self.GetCardValue(rhs);
		}

		public static int GetNextLevel(this CarnivalCard self)
		{
			// A result of zero or below from FirstUnBonus maps to level 3, e.g. 0 gives 3.
			int num = self.FirstUnBonus(-1);
			if (num <= 0)
			{
				return 3;
			}
			return num;
		}

		public static int GetMaxTimes(this CarnivalCard self)
		{
			// Three base attempts plus each bought one; BuyTimes is zeroed by the daily reset.
			return 3 + self.BuyTimes;
		}

		public static bool IsAutoChallengeUnlocked(this CarnivalCard self)
		{
			// A null card counts as locked; otherwise the next level must be 3 and that level must
			// have been joined at least three times.
			if (self == null)
			{
				return false;
			}
			if (self.GetNextLevel() != 3)
			{
				return false;
			}
			if (self.MaxLevelJoinTimes < 3)
			{
				return false;
			}
			return true;
		}

		public static long GetJoinLimitTime(this CarnivalCard self)
		{
			// Joining closes 10800 before EndTime, in the same units as EndTime.
			return self.EndTime - 10800L;
		}

		#endregion

		#region 扩展

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void AddDailyCardNum(this CarnivalCard self, int type, int value)
		{
			// Types are stored one key higher, so type 0 lives at key 1; the getters use the same
			// shift.
			CarnivalCard.DailyCardNum.Add(self, type + 1, value);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int GetDailyCardNum(this CarnivalCard self, int type)
		{
			return CarnivalCard.DailyCardNum.Get(self, type + 1);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void ClearDailyCardNum(this CarnivalCard self)
		{
			CarnivalCard.DailyCardNum.Clear(self);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void AddTotalCardNum(this CarnivalCard self, int type, int value)
		{
			CarnivalCard.TotalCardNum.Add(self, type + 1, value);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int GetTotalCardNum(this CarnivalCard self, int type)
		{
			return CarnivalCard.TotalCardNum.Get(self, type + 1);
		}
		#endregion
	}
}
