/*
 * Pre-checks for the wish draw activity: choosing the wished hero, drawing once or ten times, and
 * claiming rewards for draw-count milestones. ProgValue serves as the chosen wish, since draws
 * look it up in the same hero config that validates the wish.
 */
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        public static string CheckSetWishDraw(this ThemeComponent self, Role role, Theme theme, int wish)
        {
            if (theme == null || theme.IsExpired())
            {
                return "Activity_Over";
            }

            // The wish must be a hero configured for this theme.
            if (!WishDrawHeroConfigCategory.Instance.Exists(theme.ID, wish))
            {
                return "Data_Error";
            }

            return null;
        }

        public static string CheckWishDraw(this ThemeComponent self, Role role, ThemeWishDraw theme, int times)
        {
            if (theme == null || theme.IsExpired())
            {
                return "Activity_Over";
            }

            switch (times)
            {
                case 1:
                case 10:
                    // A draw needs a valid current wish that has a prop pool, and space in the
                    // hero bag.
                    if (!WishDrawHeroConfigCategory.Instance.Exists(theme.ID, theme.ProgValue))
                    {
                        return "Data_Error";
                    }
                    if (WishDrawPropConfigCategory.Instance.GetPool(theme.ID, theme.ProgValue) == null)
                    {
                        return "Data_Error";
                    }
                    if (role.UnitContainer.GetHerosCount() >= role.GetHeroBagLimit())
                    {
                        return "Unit_HeroBagFull";
                    }
                    // The cost rules match hero draws: a single draw while FreeDraw is false skips
                    // the cost check. An item shortage falls back to 270 diamonds per draw, but
                    // only while times is within GetLeftDrawTimes.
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

        public static string CheckGetWishDrawTimesReward(this ThemeComponent self, Role role, Theme theme, int times)
        {
            if (theme == null || theme.IsExpired())
            {
                return "Activity_Over";
            }
            // times names a milestone that must exist for this theme, and the theme's config must
            // be of the WishDraw type. A claimed milestone is reported before an unfinished one.
            if (!WishDrawTimesConfigCategory.Instance.Exists(theme.ID, times))
            {
                return "Data_Error";
            }
            var config = theme.GetConfig();
            if (config.ThemeId != (int)ThemeType.WishDraw)
            {
                return "Data_Error";
            }
            if (theme.IsBonused(times))
            {
                return "Activity_Bonused";
            }
            if (!theme.IsFinish(times))
            {
                return "Activity_NotFinish";
            }
            return null;
        }
    }
}
