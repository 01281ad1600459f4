/*
 * Pre-checks for hero draws, hero chapter battles and their quick repeat, and rank thumbs on
 * activity themes. Each returns null when allowed, string.Empty for an invalid request, or an
 * error key.
 */
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeComponentSystem
	{
		public static string CheckHeroDraw(this ThemeComponent self, Role role, ThemeHeroDraw theme, int times)
		{
			if (theme == null || theme.IsExpired())
			{
				return "Activity_Over";
			}

			// Only 1 or 10 draws are accepted, and both need room in the hero bag. A single draw
			// while FreeDraw is false passes without a cost check. Otherwise a shortage of the
			// draw item falls back to 270 diamonds per draw, 2700 for ten, but only when times
			// does not exceed GetLeftDrawTimes; beyond that the item error is returned.
			switch (times)
			{
				case 1:
				case 10:
					if (role.UnitContainer.GetHerosCount() >= role.GetHeroBagLimit())
					{
						return "Unit_HeroBagFull";
					}

					if (times == 1 && !theme.FreeDraw)
					{
						break;
					}

					var config = theme.GetConfig();
					var error = role.CheckCostX(config.GetItem(), times);
					if (error != null)
					{
						if (times > theme.GetLeftDrawTimes())
						{
							return error;
						}

						int diamond = times * 270;
						if (!role.CheckDiamond(diamond))
						{
							return "NotEnough_Diamond";
						}
					}
					break;
				default:
					return string.Empty;
			}

			return null;
		}

		public static string CheckHeroBattle(this ThemeComponent self, Role role, ThemeHeroPlay theme, int no)
		{
			if (theme == null || theme.IsExpired())
			{
				return "Activity_Over";
			}

			var config = theme.GetConfig();
			var category = config.GetCategory2<ThemeChapterConfigCategory>();
			var tmpConfig = category.GetConfig(no);
			if (tmpConfig == null)
			{
				return string.Empty;
			}

			var team = role.GetTeam(TeamType.HeroPlay);
			if (team == null || team.GetGuardCount() <= 0)
			{
				return "Team_Cant_Empty";
			}

			// 当前关卡大于进度关卡
			if (theme.ProgValue < no)
			{
				var nextConfig = category.GetNextConfig(theme.ProgValue);
				if (nextConfig != tmpConfig)
				{
					return string.Empty;
				}

				int delay = category.GetUnlockDelay(tmpConfig.Chapter);
				if (delay > 0 && DateMgr.Game.Now < theme.StartTime + delay)
				{
					return string.Empty;
				}
			}
			else if (!tmpConfig.Repeat)
			{
				return "Activity_NoRepeatChapter";
			}

			int money = config.GetCostItem();
			if (money > 0)
			{
				return role.CheckCostX(money, 1);
			}

			return null;
		}

		public static string CheckQuickHeroBattle(this ThemeComponent self, Role role, ThemeHeroPlay theme, int no, int times)
		{
			if (theme == null || theme.IsExpired())
			{
				return "Activity_Over";
			}

			// Quick battle covers only chapters at or below progress and charges times units of
			// the cost item.
			if (times <= 0 || no > theme.ProgValue)
			{
				return string.Empty;
			}

			var config = theme.GetConfig();
			var category = config.GetCategory2<ThemeChapterConfigCategory>();
			var tmpConfig = category.GetConfig(no);
			if (tmpConfig == null)
			{
				return string.Empty;
			}

			if (!tmpConfig.Repeat)
			{
				return "Activity_NoRepeatChapter";
			}

			int money = config.GetCostItem();
			if (money > 0)
			{
				return role.CheckCostX(money, times);
			}

			return null;
		}

        public static string CheckRankThumb(this ThemeComponent self, Role role, Theme theme)
        {
            if (theme == null || theme.IsExpired())
            {
                return "Activity_Over";
            }

            // Any progress means the thumb has already been given.
            if (theme.ProgValue > 0)
            {
                return "Rank_Worshiped_Players";
            }

            return null;
        }
    }
}
