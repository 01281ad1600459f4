/*
 * Settles time-based output for assignment themes. It picks the type's group config, computes a
 * product rate from it, and asks a TimeFactory built from the stored balance time and value how
 * much has accrued up to the game clock. Any positive amount is added to ProgValue, and the
 * factory's new time and value are written back so the next call starts where this one stopped.
 * MarketDisplay goes through its own overload, which ends in the same product-based path.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		#region 特征

		/// <summary>
		/// Chooses the config table by runtime type; any other ThemeAssign gets default.
		/// </summary>
		public static ThemeAssignCategory GetGroupCategory(this ThemeAssign self)
		{
			switch (self)
			{
				case CarnivalDisplay _:
					return CarnivalDisplayConfigCategory.Instance.GetGroup(self.ID);
				case RallyAssign _:
					return RallyAssignConfigCategory.Instance.GetGroup(self.ID);
				case MarketDisplay _:
					return MarketDisplayConfigCategory.Instance.GetGroup(self.ID);
				case YummyDisplay _:
					return YummyDisplayConfigCategory.Instance.GetGroup(self.ID);
			}
			return default;
		}

		public static int GetProduct(this ThemeAssign self)
		{
			return ThemeAssignConfig.CalcProduct(self.Domain, self.GetGroupCategory(), self.Normal, self.Thrones);
		}

		public static bool Balance(this ThemeAssign self, bool update = true)
		{
			if (self is MarketDisplay marketDisplay)
			{
				return marketDisplay.Balance(update);
			}
			return self.Balance(self.GetProduct(), update);
		}
		public static bool Balance(this MarketDisplay self, bool update = true)
		{
			return self.Balance(self.GetProduct(), update);
		}

		public static bool Balance(this ThemeAssign self, int product, bool update = true)
		{
			// Exceptions from config lookup or balancing are logged and reported as false.
			try
			{
				int num = self.DoBalance(product, update);
				if (num > 0)
				{
					self.ProgValue += num;
					return true;
				}
			}
			catch (System.Exception e)
			{
				Log.Error(e);
			}
			return false;
		}

		private static int DoBalance(this ThemeAssign self, int product, bool update)
		{
			int now = DateMgr.Game.Now;
			TimeFactory timeFactory = new TimeFactory(self.BalanceValue, self.BalanceTime, true);
			if (now < timeFactory.Time)
			{
				if (update)
				{
					self.BalanceTime = System.Math.Max(self.BalanceTime, now);
				}
				return 0;
			}
			const int carnivalAssignProductsPerMin = 60;
			int num;
			if (product <= 0)
			{
				num = timeFactory.Balance(carnivalAssignProductsPerMin, 0, 0, now);
			}
			else
			{
				num = timeFactory.Balance(carnivalAssignProductsPerMin, carnivalAssignProductsPerMin, DateMgr.OneDaySec, now);
				// Integer division keeps only whole 60-unit blocks before scaling, e.g. 150
				// accrued with product 5 gives 150/60=2, then 2*5=10.
				num = num / carnivalAssignProductsPerMin * product;
			}
			if (update)
			{
				if (num > 0)
				{
					self.BalanceTime = timeFactory.Time;
					self.BalanceValue = timeFactory.Value;
				}
				else if (timeFactory.Time != self.BalanceTime)
				{
					self.BalanceTime = timeFactory.Time;
				}
			}
			return num;
		}

		#endregion
	}
}
